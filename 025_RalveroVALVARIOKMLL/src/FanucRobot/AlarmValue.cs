/*
 * Reads a robot's alarm history through the FRRJIf data table and turns each entry into a record
 * that can be logged. Init registers an alarm object of the given type and count on the device's
 * DataTable and keeps it. GetValues must be called after Init, because it reads entries 1 through
 * InitCount from that object. In the device's debug mode, GetValues fills records from the
 * device's debug keys instead, and Result.ToLogString formats one record as a single log line.
 */
using System;
using System.Collections.Generic;
using FRRJIf;
using Ralvero.Common.Data;

namespace Ralvero.VALVARIO.KMLL.FanucRobot;

/// <summary>
/// アラーム情報を示すクラス
/// </summary>
public class AlarmValue
{
    private RobotDevice Dev { get; set; }
    
    private DataAlarm Obj { get; set; }
    
    /// <summary>
    /// False when no DataAlarm is attached; otherwise it is the attached object's own Valid flag.
    /// </summary>
    public bool Valid => Obj?.Valid ?? false;

    /// <summary>
    /// The entry count requested at Init; GetValues reads exactly this many entries, numbered from
    /// 1.
    /// </summary>
    public int InitCount { get; private set; }

    public static AlarmValue Init(RobotDevice dev, string name, FRIF_DATA_TYPE type, int alarmCount, int alarmMessageMode = 0)
    {
        var ret = new AlarmValue
        {
            Dev = dev,
            Name = name,
            InitCount = alarmCount,
        };

        // alarmCount is passed to the data table here and also stored as InitCount, which bounds
        // the entry numbers GetValues requests.
        ret.Obj = dev.DataTable.AddAlarm(type, alarmCount, alarmMessageMode);

        NcLib.Program.AddDetailLog(Current.Method, $"<{name}> : type={type}, alarmCount={alarmCount}, alarmMessageMode={alarmMessageMode}");

        return ret;
    }

    public List<Result> GetValues()
    {
        var ret = new List<Result>();

        // Entry numbers start at 1: with InitCount 3 the records get Count 1, 2 and 3, and a count
        // of zero or less gives an empty list.
        for (var no = 1; no <= InitCount; no++)
        {
            var r = new Result
            {
                Name = Name,
                Count = no,
            };

            // The record is added before it is filled, so every requested number has an entry even
            // if filling stops early, with Valid left at its default false.
            ret.Add(r);

            Skin.ExceptionResult($"<{Name}> GetValue", () =>
            {
                if (Valid.Not())
                    NcLib.Program.ThrowException($"<{Name}> is invalid.");

                // In debug mode nothing is read. Only the debug keys named AlarmNumber (converted
                // with ToShort) and AlarmMessage are copied, other keys are ignored, and the
                // record is marked valid anyway.
                if (Dev.IsDebug)
                {
                    foreach (var (key, value) in Dev.DebugKeys)
                    {
                        switch (key)
                        {
                            case nameof(Result.AlarmNumber):
                                r.AlarmNumber = value.ToShort();
                            
                                break;
                            
                            case nameof(Result.AlarmMessage):
                                r.AlarmMessage = value;
                                
                                break;

                        }
                    }
                
                    r.Valid = true;

                    return;
                }
                
                // The Result members are public fields because C# accepts only variables, not
                // properties, as out arguments; the device's Encode setting is passed with them.
                r.Valid = Obj.GetValue(no, out r.AlarmID, out r.AlarmNumber, out r.CID, out r.CNumber, out r.Severity, out r.Year, out r.Month, out r.Day, out r.Hour, out r.Minute, out r.Second, out r.AlarmMessage, out r.CauseAlarmMessage, out r.SeverityMessage, Dev.Encode);
            });
            
        }

        return ret;
    }

    public string Name { get; private set; } = "";

    /// <summary>
    /// アラーム情報
    /// </summary>
    public record Result()
    {
        private string _Name = "";
        public string Name { get => _Name; set => _Name = value; }

        /// <summary>
        /// 有効
        /// </summary>
        private bool _Valid;
        public bool Valid { get => _Valid; set => _Valid = value; }

        /// <summary>
        /// 件数
        /// </summary>
        private int _Count;
        public int Count { get => _Count; set => _Count = value; }

        /// <summary>
        /// アラームID
        /// </summary>
        public short AlarmID;

        /// <summary>
        /// アラームNo
        /// </summary>
        public short AlarmNumber;

        /// <summary>
        /// 原因ID
        /// </summary>
        public short CID;

        /// <summary>
        /// アラーム原因No
        /// </summary>
        public short CNumber;

        /// <summary>
        /// 重故障区分（0～3）
        /// </summary>
        public short Severity;

        /// <summary>
        /// 年
        /// </summary>
        public short Year;

        /// <summary>
        /// 月
        /// </summary>
        public short Month;

        /// <summary>
        /// 日
        /// </summary>
        public short Day;

        /// <summary>
        /// 時
        /// </summary>
        public short Hour;

        /// <summary>
        /// 分
        /// </summary>
        public short Minute;

        /// <summary>
        /// 秒
        /// </summary>
        public short Second;

        /// <summary>
        /// アラームメッセージ
        /// </summary>
        public string AlarmMessage = "";

        /// <summary>
        /// 原因アラームメッセージ
        /// </summary>
        public string CauseAlarmMessage = "";

        /// <summary>
        /// 重故障区分メッセージ
        /// </summary>
        public string SeverityMessage = "";

        public string ToLogString()
        {
            // An invalid record prints only its name, with no values.
            if (Valid.Not())
                return $"<{Name}:Result> data is invalid.";

            // Numbers are printed without padding, so 9 hours 5 minutes 3 seconds appears as
            // 9:5:3.
            var list = new List<string>
            {
                $"{nameof(Count)}={Count}",
                $"{nameof(AlarmID)}={AlarmID}",
                $"{nameof(AlarmNumber)}={AlarmNumber}",
                $"{nameof(CID)}={CID}",
                $"{nameof(CNumber)}={CNumber}",
                $"{nameof(Severity)}={Severity}",
                $"DateTime={Year}/{Month}/{Day} {Hour}:{Minute}:{Second}",
            };

            // 空文字の場合はすべてスペースと見なす（出力しない）
            if (AlarmMessage.IsNullOrEmpty().Not())
                list.Add($"{nameof(AlarmMessage)}=" + AlarmMessage);

            if (CauseAlarmMessage.IsNullOrEmpty().Not())
                list.Add($"{nameof(CauseAlarmMessage)}=" + CauseAlarmMessage);

            if (SeverityMessage.IsNullOrEmpty().Not())
                list.Add($"{nameof(SeverityMessage)}=" + SeverityMessage);

            return $"<{Name}:Result> " + list.JoinStr(" ");
        }

    }
}
