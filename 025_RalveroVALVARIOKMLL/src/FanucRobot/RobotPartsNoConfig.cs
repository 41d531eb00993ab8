/*
 * Holds the settings that tell RobotDevice whether and where to read a parts number from robot
 * registers, plus a table of up to 30 register-value to parts-number pairs. Settings and table are
 * persisted through IniFlow, and Validate normalises them. The two Check methods report rule
 * violations without changing anything. The table can be replaced from, or exported to, UTF-8 CSV
 * bytes. RobotRegisterTypeMixin supplies display names for the register type.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using Ralvero.Common.Data;
using Ralvero.VALVARIO.KMLib;
using Microsoft.VisualBasic;

namespace Ralvero.VALVARIO.KMLL.FanucRobot
{
	/// <summary>
	/// 部品設定クラス
	/// </summary>
	[System.ComponentModel.TypeConverter(typeof(Ralvero.Common.UI.CommentPropertyConverter))]
    public class RobotPartsNoConfig : ConfigBase
    {
        public const string PartsNoRegisterSwitchComment = "DEKIDAKA_NO@";
        public bool ReadEnabled {get;set;}
        /// <summary> 範囲下限上限を表すオブジェクトを表示する </summary>
        public Range<int> PartsNoRegisterNoRange { 
            get{return Range.New(0, 99999);}
        }
        public RobotRegisterType RobotRegisterType {get;set;}
        public bool ReplaceRegisterValueToNo {get;set;}
        public bool SwitchRegisterEnabled {get;set;}
        /// <summary>
        /// Largest number of registers a switch range may span, checked by
        /// CheckSwitchRegisterRange.
        /// </summary>
        public int SwitchRegisterNoRangeLimit {get{return 100;}}
        public Range<int> SwitchRegisterNoRange {
            get{return Range.New(1, 99999);}
        }
        public int ValuePairMaxCount {get{return 30;}}
        /// <summary>
        /// These defaults repeat the ones passed to Flow.
        /// </summary>
        public int RegisterNo {get;set;} = 100;
        public List<RegisterValuePartsNoInfo> ValueNoInfoList {get;set;} = new List<RegisterValuePartsNoInfo>();
        public int SwitchRegisterNoMin {get;set;} = 1;
        public int SwitchRegisterNoMax {get;set;} = 100;

        public RobotPartsNoConfig()
        {
            // Starts with 30 blank pairs, so the table has its full number of slots before
            // anything is read.
            this.ValueNoInfoList.Initialize(ValuePairMaxCount, x => new RegisterValuePartsNoInfo());
        }

        public static string PrgEndComment
        {
            get{return Ralvero.VALVARIO.KMLib.Mc.PgCodeCommentEndInfo.FanucRobotEndComment;}
        }

        private IniFlow<RobotPartsNoConfig> Flow
        {
            get
            {
                var flow = new IniFlow<RobotPartsNoConfig>(this);
                flow.Add(x => x.ReadEnabled, false);
                flow.Add(x => x.RegisterNo, 100);
                flow.Add(x => x.RobotRegisterType, RobotRegisterType.Number);
                flow.Add(x => x.ReplaceRegisterValueToNo, false);
                flow.Add(x => x.SwitchRegisterEnabled, false);
                flow.Add(x => x.SwitchRegisterNoMin, 1);
                flow.Add(x => x.SwitchRegisterNoMax, 100);
                // The pair list goes to AddConfigList under the name ValueNoInfoList, since each
                // entry is itself a ConfigBase.
                flow.AddConfigList(ValueNoInfoList, nameof(ValueNoInfoList));
                return flow;
            }
        }
        protected override bool ReadInner(IniBase ini)
        {
            return Flow.Read(ini);
        }
        protected override bool WriteInner(IniBase ini, bool all)
        {
            return Flow.Write(ini, all);
        }
        public override void Validate()
        {
            // Brings the list back to ValuePairMaxCount entries using blank ones, e.g. after
            // SetRobotValueNoPair left fewer.
            this.ValueNoInfoList.Resize(ValuePairMaxCount, x => new RegisterValuePartsNoInfo());
            // A reversed range collapses to one register: Min 50 and Max 10 becomes 50 to 50.
            if(SwitchRegisterNoMin > SwitchRegisterNoMax)
            {
                SwitchRegisterNoMax = SwitchRegisterNoMin;
            }
            if(this.RobotRegisterType == RobotRegisterType.Number)
            {
                foreach(var info in ValueNoInfoList)
                {
                    double value;
                    // Full-width characters are narrowed before parsing, and the result is written
                    // back in invariant culture, so a full-width "１.50" is stored as "1.5". Values
                    // that do not parse stay as typed.
                    if(info.Valid && double.TryParse(Strings.StrConv(info.Value, VbStrConv.Narrow, 0), out value))
                    {
                        info.Value = value.ToString(CultureInfo.InvariantCulture);
                    }
                }
            }
        }
        /// <summary>
        /// Compares the Value strings of valid pairs exactly, so "1.0" and "1" only count as
        /// duplicates after Validate has normalised both to "1".
        /// </summary>
        public bool CheckInfoListDuplicate()
        {
            var values = ValueNoInfoList.Where(x => x.Valid).Select(x => x.Value).ToList();
            return values.Count() == values.Distinct().Count();
        }
        public bool CheckSwitchRegisterRange()
        {
            if(!SwitchRegisterEnabled)
            {
                return true;
            }
            // Min 1 and Max 100 gives 100 and passes; Max 101 gives 101 and fails; a reversed
            // range gives 0 or less and fails.
            int count = SwitchRegisterNoMax - SwitchRegisterNoMin + 1;
            return count > 0 && count <= SwitchRegisterNoRangeLimit;
        }
        /// <summary>
        /// Decodes the bytes as UTF-8 CSV. Rows with at least two columns use the first as Value
        /// and the second as No, extra columns are ignored, and rows missing either are dropped.
        /// The whole list is replaced, so it may hold fewer than 30 entries until Validate runs.
        /// </summary>
        public void SetRobotValueNoPair(byte[] hexStrToBytes)
        {
            var csv = new Csv();
            string text = hexStrToBytes.DecodeToStr(CsvEncoding);
            csv.FromStrings(text.SplitCRLF());
            var infos = new List<RegisterValuePartsNoInfo>();
            foreach(var row in csv)
            {
                if(row.Count >= 2)
                {
                    var info = new RegisterValuePartsNoInfo{Value = row[0], No = row[1]};
                    if(info.Valid)
                    {
                        infos.Add(info);
                    }
                }
            }
            ValueNoInfoList.Clear();
            ValueNoInfoList.AddRange(infos);
        }
        private Encoding CsvEncoding {get{return Encoding.UTF8;}}
        /// <summary>
        /// Writes only valid pairs, two columns each, in UTF-8, matching what SetRobotValueNoPair
        /// accepts.
        /// </summary>
        public byte[] GetValueNoSetCsvBytes()
        {
            var csv = new Csv();
            csv.Encoding = CsvEncoding;
            foreach(var info in ValueNoInfoList)
            {
                if(info.Valid)
                {
                    csv.Add(new string[]{info.Value, info.No});
                }
            }
            return csv.ToBytes();
        }
    }

    public static class RobotRegisterTypeMixin
    {
        public static List<RobotRegisterType> GetAll()
        {
            return EnumMixIn.GetAll<RobotRegisterType>();
        }

        /// <summary>
        /// 名前を取得する。
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public static string Name(this RobotRegisterType type)
        {
            // Number and String map to resource strings 1 and 2 under RobotPartsNoConfig; any
            // other value throws ArgumentOutOfRangeException.
            switch(type)
            {
                case RobotRegisterType.Number:
                {
                    return ResStr(1);
                }
                case RobotRegisterType.String:
                {
                    return ResStr(2);
                }
                default:
                {
                    throw new ArgumentOutOfRangeException("type", type, null);
                }
            }
        }
        private static string ResStr(int no)
        {
            return Program.ResStr.Get("RobotPartsNoConfig", no);
        }
    }
}
