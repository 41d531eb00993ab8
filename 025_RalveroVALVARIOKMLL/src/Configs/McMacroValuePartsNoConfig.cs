/*
 * Maps machine macro-variable values to part numbers and stores the mapping as a fixed-size list
 * of pairs in INI data, with CSV import and export. The constructor pre-fills the list to
 * ValuePairMaxCount slots, the flow writes the whole list under "ValueNoInfoList", and Validate
 * restores the slot count after a load or import. A pair counts only when its Valid is true: CSV
 * import keeps only valid rows, export skips invalid ones, and ValidateAll rejects valid pairs
 * that share a Value when the feature is enabled.
 */
using Ralvero.Common;
using Ralvero.Common.Data;
using Ralvero.Common.UI;
using Ralvero.VALVARIO.KMLL;
using System;
using System.CodeDom;
using System.Collections.Generic;
using System.Drawing.Design;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace Ralvero.VALVARIO.KMLL.Configs
{
    public class McMacroValuePartsNoConfig : ConfigBase
    {
        public bool Enabled { get; set; }

        /// <summary>
        /// マクロ番号
        /// </summary>
        public int MacroVariableNo { get; set; } = 500;

        /// <summary>
        /// マクロ値と部品番号
        /// </summary>
        public List<MacroValuePartsNoSetConfig> ValueNoInfoList { get; set; } = new List<MacroValuePartsNoSetConfig>();

        /// <summary>
        /// Fixed slot count that the constructor and Validate both use as the list size.
        /// </summary>
        public int ValuePairMaxCount => 30; // 変更不可

        public McMacroValuePartsNoConfig()
        {
            ValueNoInfoList.Initialize(ValuePairMaxCount, x => new MacroValuePartsNoSetConfig()); //最大数分の枠を最初から確保しておく
        }

        IniFlow<McMacroValuePartsNoConfig> Flow
        {
            get
            {
                IniFlow<McMacroValuePartsNoConfig> flow = new(this);
                flow.Add(x => x.Enabled, false);
                flow.Add(x => x.MacroVariableNo, 500);
                // The list is passed as the existing object, so reading fills the slots in place
                // rather than replacing the list.
                flow.AddConfigList(ValueNoInfoList, "ValueNoInfoList");

                return flow;
            }
        }

        protected override bool ReadInner(IniBase ini) => Flow.Read(ini);
        protected override bool WriteInner(IniBase ini, bool all) => Flow.Write(ini, all);

        private Encoding CsvEncoding => Encoding.UTF8;

        /// <summary>
        /// CSVの中身からValueNoInfoListに登録
        /// </summary>
        /// <param name="hexStrToBytes"></param>
        public void SetValueNoPairFromCsv(byte[] hexStrToBytes)
        {
            var csv = new Csv();
            // Bytes are decoded with the same UTF-8 encoding that GetValueNoPairCsvBytes writes,
            // so an exported file can be read back unchanged.
            var str = hexStrToBytes.DecodeToStr(CsvEncoding);
            csv.FromStrings(str.SplitCRLF());

            var parse = new List<MacroValuePartsNoSetConfig>();
            foreach (var line in csv) //1フィールド=1項目。\rか\nで区切られる。
            {
                // Rows with fewer than two fields are skipped; fields after the second are
                // ignored.
                if (line.Count >= 2) //値と部品名が入っていることを確認
                {
                    // int.MinValue is passed to ToInt and is the value Valid treats as unset, so a
                    // first field that yields it drops the row; e.g. "12,A-01" is kept, "12," is
                    // dropped because No is empty.
                    MacroValuePartsNoSetConfig set = new() { Value = line[0].ToInt(int.MinValue), No = line[1] };
                    if (set.Valid)
                    {
                        parse.Add(set);
                    }
                }
            }

            // The list is replaced only after every row has been parsed, and then holds only the
            // valid rows, so its length can differ from ValuePairMaxCount until Validate runs.
            ValueNoInfoList.Clear();
            ValueNoInfoList.AddRange(parse);
        }

        /// <summary>
        /// ValueNoInfoListの中身をCSV出力
        /// </summary>
        /// <returns></returns>
        public byte[] GetValueNoPairCsvBytes()
        {
            var csv = new Csv();
            csv.Encoding = CsvEncoding;
            foreach (var set in ValueNoInfoList)
            {
                // Empty or unset slots are left out, so the CSV holds only real pairs in list
                // order.
                if (set.Valid.Not()) continue; // 適正ではないのは登録しない
                csv.Add(set.Value, set.No);
            }

            return csv.ToBytes();
        }

        /// <summary>
        /// 規定の最大数分の枠を確保しておく
        /// </summary>
        public override void Validate()
        {
            // Uses the same maximum and factory as the constructor so the slot count matches what
            // the settings form expects.
            ValueNoInfoList.Resize(ValuePairMaxCount, x => new MacroValuePartsNoSetConfig()); 
        }

        /// <summary>
        /// 値の被りがないかチェックする
        /// </summary>
        public void ValidateAll()
        {
            if(Enabled.Not())
            {
                return;
            }

            // Only valid pairs are compared, so any number of empty slots never counts as a
            // duplicate.
            var validList = ValueNoInfoList.Where(x => x.Valid).ToList();
            if(validList.Any().Not())
            {
                ///存在しない場合はそれでよしとしておく
                return;
            }

            // Each valid pair's Value is counted across the valid list; e.g. values 10, 20, 10
            // give a count of 2 for 10 and the check throws.
            if (validList.Any(x => validList.Count(y => y.Value == x.Value) >= 2))
            {
                ///被りチェック
                Program.ThrowException(ResStr(1));
            }
        }

        static string ResStr(int no) => Program.ResStr.Get(nameof(McMacroValuePartsNoConfig), no);
    }

    public class MacroValuePartsNoSetConfig : ConfigBase
    {
        /// <summary>
        /// A pair is usable only when Value is not the int.MinValue marker and No has text; a fresh
        /// pair has Value 0, so an empty No is what marks it unused.
        /// </summary>
        public bool Valid => Value != int.MinValue && No.IsNullOrEmpty().Not();

        IniFlow<MacroValuePartsNoSetConfig> Flow
        {
            get
            {
                IniFlow<MacroValuePartsNoSetConfig> flow = new(this);
                flow.Add(x => x.Value, 0);
                flow.Add(x => x.No, "");

                return flow;
            }
        }

        protected override bool ReadInner(IniBase ini) => Flow.Read(ini);
        protected override bool WriteInner(IniBase ini, bool all) => Flow.Write(ini, all);
        public int Value { get; set; }
        public string No { get; set; } = "";
    }
}
