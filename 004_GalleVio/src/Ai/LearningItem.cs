using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using GalleVio.AzureDb;
using Ralvero.Common.Data;

namespace GalleVio.Ai
{
    /// <summary>
    /// One item of the abnormal-detection learning: a process record (cut to TargetDateRange when that
    /// is set) or a CSV file, its values over time, and the abnormal value it got (MaxY, per channel in Chs).
    /// </summary>
    public class LearningItem : ConfigBase
    {
        public double MaxY { get; set; }

        public ProcessEnd ProcessEnd { get; } = new ProcessEnd();

        /// <summary>The CSV file; null for a process record.</summary>
        public FileInfo File { get; set; }

        private string FilePath
        {
            get => File?.FullName ?? "";
            set => File = value == "" ? null : new FileInfo(value);
        }

        /// <summary>The part of the process the item covers; an empty range covers all of it.</summary>
        public DateTimeRange TargetDateRange { get; set; } = new DateTimeRange();

        /// <summary>The abnormal value of each channel (column).</summary>
        public List<LearningItem> Chs { get; } = new List<LearningItem>();

        public List<float> Xs { get; } = new List<float>();
        public List<float> Ys { get; } = new List<float>();

        /// <summary>An NG item made from an OK one by changing its values (SimulatedType, by SimulatedChangeLevel).</summary>
        public bool IsSimulated { get; set; }
        public AiSimulatedNgType SimulatedType { get; set; }
        public int SimulatedChangeLevel { get; set; }

        /// <summary>Names the item in the OK/NG key lists of the learning: the file, else the process and its range.</summary>
        public string Key => File?.FullName ?? TargetBeginDate.ToString("o") + "-" + TargetEndDate.ToString("o");

        private bool HasTargetDateRange => TargetDateRange.BeginDate != default(DateTime) || TargetDateRange.EndDate != default(DateTime);
        private DateTime TargetBeginDate => HasTargetDateRange ? TargetDateRange.BeginDate : ProcessEnd.StartDate;
        private DateTime TargetEndDate => HasTargetDateRange ? TargetDateRange.EndDate : ProcessEnd.EndDate;

        public string TargetStartDateStr => TargetBeginDate.ToYYMMDD_HHMMSS();
        public string TargetEndDateStr => TargetEndDate.ToYYMMDD_HHMMSS();
        public string TargetTimeStr => (TargetEndDate - TargetBeginDate).ToHHMMSS();

        public static string GetSimulatedChangeLevelStr(AiSimulatedNgType type, int changeLevel) =>
            type == AiSimulatedNgType.None ? "" : changeLevel.ToString();

        /// <summary>The values the item is learnt or judged on, ys at the times xs [s].</summary>
        public void SetXys(List<float> xs, List<float> ys)
        {
            Xs.Initialize(xs);
            Ys.Initialize(ys);
        }

        protected virtual IniFlow<LearningItem> Flow
        {
            get
            {
                var flow = new IniFlow<LearningItem>(this)
                {
                    { x => x.MaxY, 0.0 },
                    { x => x.IsSimulated, false },
                    { x => x.SimulatedType, AiSimulatedNgType.None },
                    { x => x.SimulatedChangeLevel, 0 },
                };
                flow.Add(x => x.FilePath, "");
                flow.AddChildConfigList(Chs, nameof(Chs));
                return flow;
            }
        }

        protected override bool ReadInner(IniBase ini) => Flow.Read(ini);

        protected override bool WriteInner(IniBase ini, bool all) => Flow.Write(ini, all);
    }
}
