/*
 * Represents one machine alarm period: a begin and end time, the alarm messages raised in it, and
 * separate abnormality flags for CNC and PMC messages. Static helpers pull an alarm number out of
 * a message text. Instances can be copied, cloned, compared, sorted and split into one-message
 * alarms.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Ralvero.Common.Data;
using Ralvero.VALVARIO.KMLib.Mc.Plugin;

namespace Ralvero.VALVARIO.KMLib.Mc
{
    public class McAlarm : IComparable, IMcAlarm, IDateTimeRange
    {
        private static string ResStr(int no)
        {
            return App.ResStr.Get("McAlarm", no);
        }
        /// <summary>
        /// Built fresh on each access, so the ResStr(1) entry follows the current resources. Both
        /// entries are labels that can come before an alarm number.
        /// </summary>
        public static List<string> AlmNoStrs { get => new List<string>() { "Alarm number", ResStr(1) }; }
        public static int GetNo(string msg) { return GetNoAndMsg(msg).no; }
        /// <summary>
        /// Tries three rules in turn. First, digits after one of the AlmNoStrs labels. Second, a
        /// leading [number] prefix, which is also removed from the message. Third, the first run of
        /// digits anywhere. With no digits at all it returns 0 and the message unchanged. Example:
        /// "[1001]Door open" gives (1001, "Door open").
        /// </summary>
        public static (int no, string msg) GetNoAndMsg(string msg)
        {
            // The lookbehind alternation lets the digits appear anywhere after a label. For
            // example, "Alarm number 2001 overtravel" gives 2001.
            var numberRegex = new Regex(@"(?<=" + AlmNoStrs.Select(x => x + ".*").JoinStr("|") + @")\d+");
            var match = numberRegex.Match(msg);
            if (match.Success)
            {
                return (match.Value.ToInt(), msg);
            }

            numberRegex = new Regex(@"^\[(\d+)\]");
            match = numberRegex.Match(msg);
            if (match.Success)
            {
                msg = numberRegex.Replace(msg, "");
                return (match.Groups[1].Value.ToInt(), msg);
            }

            numberRegex = new Regex(@"\d+");
            match = numberRegex.Match(msg);
            if (match.Success)
            {
                return (match.Value.ToInt(), msg);
            }

            return (0, msg);
        }
        /// <summary>
        /// Recomputed on every access. Only messages with a leading [number] prefix come out
        /// changed.
        /// </summary>
        public List<string> FormatedAlmMsgs { get => AlmMsgs.ToList((msg) => GetNoAndMsg(msg).msg); }

        public DateTime BeginDate { get; set; }
        public DateTime EndDate { get; set; }
        public List<string> AlmMsgs { get; set; } = new List<string>();
        public List<string> PmcMsgs { get; set; }
        public List<string> CncMsgs { get; set; }
        public List<bool> PmcIsAbnormality { get; set; } = new List<bool>();
        public List<bool> CncIsAbnormality { get; set; } = new List<bool>();
        /// <summary>
        /// A new list each time, with the CNC flags first and the PMC flags after them.
        /// </summary>
        public List<bool> AlmIsAbnormality { get => CncIsAbnormality.Concat(PmcIsAbnormality).ToList(); }

        public McAlarm() { }
        public McAlarm(DateTime beginDate, DateTime endDate, List<string> almMsgs)
        {
            BeginDate = beginDate;
            EndDate = endDate;
            // A null list becomes an empty one, so AlmMsgs is never null after this constructor.
            AlmMsgs = almMsgs ?? new List<string>();
        }

        /// <summary>
        /// Keeps this instance's AlmMsgs list object and refills it. PmcMsgs and CncMsgs are reset
        /// to new empty lists rather than copied, and the abnormality flags stay as they were.
        /// </summary>
        public void CopyFrom(McAlarm err)
        {
            this.BeginDate = err.BeginDate;
            this.EndDate = err.EndDate;
            this.AlmMsgs.Clear();
            this.AlmMsgs.AddRange(err.AlmMsgs);
            this.PmcMsgs = new List<string>();
            this.CncMsgs = new List<string>();
        }
        /// <summary>
        /// Alarms whose EndDate is still default sort before ended ones. Within each group, the
        /// later BeginDate comes first. An argument that is not a McAlarm fails at the cast.
        /// </summary>
        int IComparable.CompareTo(object obj)
        {
            McAlarm m = (McAlarm)obj;
            if (EndDate != default(DateTime) && m.EndDate == default(DateTime)) return 1;
            if (EndDate == default(DateTime) && m.EndDate != default(DateTime)) return -1;
            return m.BeginDate.CompareTo(BeginDate);
        }
        /// <summary>
        /// Order-insensitive check: the counts must be equal and each message here must appear in
        /// the other alarm. Duplicates are not counted, so [a, a, b] and [a, b, b] compare equal.
        /// </summary>
        public bool EqualsAlm(McAlarm alm)
        {
            if (this.AlmMsgs.Count != alm.AlmMsgs.Count) return false;
            return this.AlmMsgs.All(msg => alm.AlmMsgs.Contains(msg));
        }
        public bool EqualsAlm(List<string> alm)
        {
            return AlmMsgs.EqualsAllItem(alm);
        }
        /// <summary>
        /// Copies the dates and makes a new AlmMsgs list. PmcMsgs, CncMsgs and the flag lists keep
        /// the defaults of a fresh instance.
        /// </summary>
        public McAlarm Clone()
        {
            return new McAlarm() { BeginDate = BeginDate, EndDate = EndDate,
                AlmMsgs = new List<string>(AlmMsgs) };
        }

        /// <summary>
        /// 複数のアラームのあるエラーを、ひとつのアラームに分割する
        /// </summary>
        /// <param name="error">エラー</param>
        /// <returns>分割後のエラー</returns>
        public static List<McAlarm> Analays(McAlarm error)
        {
            // Produces one alarm per message, each with the original dates. An alarm with no
            // messages yields an empty list.
            List<McAlarm> alarms = new List<McAlarm>();
            foreach (string alarm in error.AlmMsgs)
            {
                McAlarm error2 = new McAlarm();
                error2.AlmMsgs = new List<string> { alarm };
                error2.BeginDate = error.BeginDate;
                error2.EndDate = error.EndDate;
                alarms.Add(error2);
            }

            return alarms;
        }

        public string GetAlarmStr(string joinStr = "\n")
        {
            if (AlmMsgs.Count <= 0) return "";
            return AlmMsgs.JoinStr(joinStr);
        }

        public string GetFormatedAlarmStr(string joinStr = "\n")
        {
            if (FormatedAlmMsgs.Count <= 0) return "";
            return FormatedAlmMsgs.JoinStr(joinStr);
        }

        /// <summary>
        /// True when either date reports IsDefault.
        /// </summary>
        public bool IsDefault()
        {
            if (BeginDate.IsDefault()) return true;
            if (EndDate.IsDefault()) return true;
            return false;
        }
        public bool IsAlm()
        {
            return AlmMsgs.Count > 0;
        }
    }
}
