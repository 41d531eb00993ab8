/*
 * Base class for one aggregated load record, holding start times, a main program name, a tool
 * number, process, part and material text, and a payload of type TValue. The self-referencing type
 * parameter lets Clone, JoinValue and CompareTo work with the concrete subclass, which supplies
 * CloneValue and JoinValue for its payload. CompareTo chooses the sort key from the
 * LoadAggregateType, and GetGraphLabel builds a multi-line axis label for the same type, whose
 * line count GetGraphLabelRows returns.
 */
using System;
using System.Collections.Generic;
using Ralvero.Common;
using Ralvero.Common.Data;
using Ralvero.VALVARIO.KMLib.Mc;
using Ralvero.VALVARIO.KMLib.Operation;
using Ralvero.VALVARIO.KMLib.ToolRelated;
using Ralvero.VALVARIO.KMLib.Work;
using GalleVio.LoadViews;

namespace Ralvero.VALVARIO.KMLib
{
    /// <summary>
    /// アナライザーアプリに設定される日付、号機、工具などを内部に持つ
    /// データ内容。
    /// </summary>
    /// <typeparam name="TAggregate"></typeparam>
    /// <typeparam name="TValue"></typeparam>
    public abstract class Aggregate<TAggregate, TValue> where TAggregate : Aggregate<TAggregate, TValue>, new()
    {
        /// <summary>
        /// オブジェクトを新規作成します。
        /// </summary>
        protected Aggregate()
        {
            // Text fields start empty and the numeric keys start at their invalid markers, while
            // TempProcessName and PauseDetails are left unset, so DetailsEnabled is false on a new
            // object.
            Type = OperationType.Unknown;
            BeginDate = DateTime.MinValue;
            MainPrgName = McPrgCode.InvalidPrgName;
            CutBeginDate = DateTime.MinValue;
            ToolNo = Tool.InvalidNo;
            Value = default(TValue);
            ProcessName = "";
            PauseComment = "";
            PartsName = "";
            PartsCode = "";
            Material = "";
            MainPrgName = McPrgCode.InvalidPrgName;
        }

        #region public プロパティ

        // ReSharper disable once InconsistentNaming
        public string SubProcessName { get; set; } = "";

        public DateTime BeginDate { get; set; }
        public DateTime CutBeginDate { get; set; }
        public string MainPrgName { get; set; }

        public string PauseComment { get; set; }
        public string ProcessName { get; set; }

        public string TempProcessName { get; set; }

        public string ONoOrProcessName
        {
            get
            {
                // When a process name is set, the label is the part name and the process joined by
                // a colon, so "Bracket" and "OP10" give "Bracket:OP10"; otherwise the main program
                // name is used.
                return !ProcessName.IsNullOrEmpty() ? PartsName + ":" + ProcessName : MainPrgName;

            }
        }

        /// <summary>
        /// ツール番号を取得/設定します。
        /// </summary>
        public int ToolNo { get; set; }

        public bool IsH { get; set; }
        public OperationType Type { get; set; }

        public TValue Value { get; set; }
        public string PartsName { get; set; }
        public string PartsCode { get; set; }
        public string Material { get; set; }

        public string ToolNoStr => ToolBase.NoToStr(ToolNo, IsH);

        /// <summary>
        /// ストップ詳細
        /// </summary>
        public PauseFactorDetails PauseDetails { get; set; }

        public bool DetailsEnabled => PauseDetails != null;

        /// <summary>
        /// ツール周りの表示文字（T1AO05 ..etc）を取得します
        /// PathTools にツール番号があれば、改行＋工具名を追加して返します。
        /// 工具名が null 又は 空白の場合は、改行＋工具名を追加しません。
        /// </summary>
        public string ToolNoStrWithToolDia(PathTools tools)
        {
            // The Contains check guards the ToolNoKeyItems lookup, so a tool number that is not in
            // the path gives only the number text.
            if (!tools.Contains(ToolNo)) return ToolNoStr;
            var resultList = new List<string>();
            var tool = tools.ToolNoKeyItems[ToolNo];
            resultList.Add(ToolNoStr);
            // A null or empty name adds no line, so the label has two or three lines: the number,
            // the optional name, and then the diameter after the ResStr(14) text.
            if (!tool.Name.IsNullOrEmpty())
            {
                resultList.Add(tool.Name);
            }

            resultList.Add(ResStr(14) + tool.Dia);
            return resultList.JoinStr("\n");
        }

        public string ProcessStr(string sepStr = "\n")
        {
            // When McPrgInfo gives no process text, the main program name is used instead.
            string str = McPrgInfo.GetProcessStr(ProcessName, PartsCode, PartsName, sepStr);
            return str.IsNullOrEmpty() ? MainPrgName : str;
        }

        /// <summary>
        /// Gives the same text as ProcessStr with a newline separator, but without the fallback to
        /// MainPrgName, so the result can be empty.
        /// </summary>
        public string ProcessStrNonONo => McPrgInfo.GetProcessStr(ProcessName, PartsCode, PartsName, "\n");

        #endregion public プロパティ

        #region public メソッド
        protected abstract TValue CloneValue();

        /// <summary>
        /// 日時、工具、加工品を比較して、集約します。
        /// </summary>
        /// <param name="item"></param>
        public abstract void JoinValue(TAggregate item);

        /// <summary>
        /// 同じ内容を持つオブジェクトを作成します。
        /// </summary>
        /// <returns></returns>
        public TAggregate Clone()
        {
            // The copy is created from the runtime type, so a subclass is cloned as itself, and
            // Activator needs that type to have a public parameterless constructor.
            var clone = (TAggregate)Activator.CreateInstance(GetType());
            clone.Type = Type;
            clone.BeginDate = BeginDate;
            clone.MainPrgName = MainPrgName;
            clone.CutBeginDate = CutBeginDate;
            clone.ToolNo = ToolNo;
            clone.IsH = IsH;
            // The payload is copied through the subclass's CloneValue, so that method decides how
            // deep the copy goes.
            clone.Value = CloneValue();
            clone.ProcessName = ProcessName;
            clone.PauseComment = PauseComment;
            clone.PartsCode = PartsCode;
            clone.PartsName = PartsName;
            clone.Material = Material;
            clone.PauseDetails = PauseDetails;
            // TempProcessName is not copied and stays at its default in the clone.
            clone.SubProcessName = SubProcessName;
            return clone;
        }

        /// <summary>
        /// 日時、工具、加工品を比較するメソッドのラッパメソッドです。
        /// </summary>
        /// <param name="aggregateType"></param>
        /// <param name="item"></param>
        /// <returns></returns>
        public int CompareTo(LoadAggregateType aggregateType, TAggregate item)
        {
            // Calendar types sort by BeginDate, tool and machine lists sort by ToolNo, and
            // process, stop and accumulation lists sort by CutBeginDate; any other type returns 0,
            // so those items compare as equal.
            switch (aggregateType)
            {
                case LoadAggregateType.ByWeek:
                case LoadAggregateType.ByDay:
                case LoadAggregateType.ByTime:
                case LoadAggregateType.ByMonth:
                case LoadAggregateType.DayAndNight:
                    return BeginDate.CompareTo(item.BeginDate);
                case LoadAggregateType.ByToolAccum:
                case LoadAggregateType.ByToolAccumList:
                case LoadAggregateType.ByMachineAccumList:
                    return ToolNo.CompareTo(item.ToolNo);
                case LoadAggregateType.ByProcessAccumList:
                case LoadAggregateType.ToolChange:
                case LoadAggregateType.OnlyStop:
                case LoadAggregateType.RunnStop:
                case LoadAggregateType.AccumList:
                case LoadAggregateType.UnlmnAccum:
                    return CutBeginDate.CompareTo(item.CutBeginDate);
            }
            return 0;
        }

        public string GetGraphLabel(LoadResult res)
        {
            LoadResultConfig config = res.Config;
            switch (config.AggregateType)
            {
                // The range ends on the last day of the month, or six days after BeginDate for a
                // week, and that end is passed through ToUnder with the configured end date; the
                // "-" begins the second line.
                case LoadAggregateType.ByMonth: return BeginDate.ToYYMMDD(false) + "\n-" + BeginDate.ToLastDayOfMonth().ToUnder(config.EndDate).ToYYMMDD(false);
                case LoadAggregateType.ByWeek: return BeginDate.ToYYMMDD(false) + "\n-" + BeginDate.AddDays(6).ToUnder(config.EndDate).ToYYMMDD(false);
                case LoadAggregateType.ByDay:
                case LoadAggregateType.DayAndNight:
                    // With day/night shifts enabled, ResStr(15) is filled with the date and with
                    // BeginDate formatted by the ResStr(16) pattern.
                    return config.EnableDayNightShiftTime ? ResStr(15).FormatStr(BeginDate.ToYYMMDD(false), BeginDate.ToString(ResStr(16))) : BeginDate.ToYYMMDD(false);
                // The hour is passed as a plain integer, so a start at 14:30 gives "14".
                case LoadAggregateType.ByTime: return ResStr(1).FormatStr(BeginDate.ToYYMMDD(false), BeginDate.Hour.ToString());
                case LoadAggregateType.ByToolAccum:
                    // Tool names and diameters are added only when the machine's FocusType is M or
                    // MM, and they are taken from the tools of path index 0.
                    if (!ObjectMixIn.EqualsAny(config.TargetMc.FocusType, "M", "MM"))
                    {
                        return ToolNoStr;
                    }

                    Tools tools = res.GetTools();
                    return ToolNoStrWithToolDia(tools.GetPathTools(0));
                // These lines are separated by \r\n, and GetGraphLabelRows splits on \n only, so
                // each still counts as one row; ProcessStr can add extra lines of its own.
                case LoadAggregateType.ByProcessAccumList: return "{0}\r\n{1}\r\n{2}".FormatStr(ProcessStr(), CutBeginDate.ToYYMMDD(false), CutBeginDate.ToHHMMSS(false));
                case LoadAggregateType.ToolChange:
                case LoadAggregateType.ByToolAccumList:
                case LoadAggregateType.ByMachineAccumList:
                    if (!ObjectMixIn.EqualsAny(config.TargetMc.FocusType, "M", "MM"))
                    {
                        return ToolNoStr;
                    }

                    Tools tools2 = res.GetTools();
                    return ToolNoStrWithToolDia(tools2.GetPathTools(0));
                // Types without a label return an empty string, which GetGraphLabelRows counts as
                // one row.
                default: return "";
            }
        }

        private static string ResStr(int no)
        {
            return App.ResStr.Get("Aggregate", no);
        }
        #endregion

        #region public メソッド
        /// <summary>
        /// グラフラベルの行数を取得します。
        /// </summary>
        public int GetGraphLabelRows(LoadResult res)
        {
            // Counts lines by splitting on \n, so the week label "start\n-end" gives 2 and an
            // empty label gives 1.
            return GetGraphLabel(res).Split('\n').Length;
        }
        #endregion
    }
}
