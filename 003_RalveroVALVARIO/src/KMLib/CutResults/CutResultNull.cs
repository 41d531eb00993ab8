/*
 * Implements ICutResult as a null object that holds no data, so code holding an ICutResult can use
 * it without null checks. Its methods return new empty lists, dictionaries or objects, or empty
 * strings, and CreateDisplayTrends and CheckPrgNonShare do nothing. IsNull returns true so callers
 * can tell it apart from a real result. CutResultSeqMcInfo uses it as its default Result; its
 * default BeginDate and null PathResults lead that class to return empty operations, a null path
 * result and empty trends.
 */
using Ralvero.Common.Data;
using Ralvero.VALVARIO.KMLib.Enums;
using Ralvero.VALVARIO.KMLib.Km3D;
using Ralvero.VALVARIO.KMLib.Mc;
using Ralvero.VALVARIO.KMLib.Operation;
using Ralvero.VALVARIO.KMLib.Work;
using GalleVio;
using GalleVio.Enums;
using System;
using System.Collections.Generic;
using Ralvero.VALVARIO.KMLib.ToolRelated;

namespace Ralvero.VALVARIO.KMLib.CutResults
{
    public class CutResultNull : ICutResult, IDateTimeRange
    {
        public List<string> WorkIds { get; } = new List<string>();
        public List<string> PersonIds { get; } = new List<string>();
        public List<int> DataAttributeIds { set; get; } = new List<int>();
        public Dictionary<CutResultTrendType, string> MeasDevChNames { get; set; }
        public bool EnabledOldFeedIsPerMin { set; get; }
        public List<int> ValidMainAxisLoadIndex { set; get; } = new List<int>();
        /// <summary>
        /// A new MachineInfo is created on every read, so two reads never return the same instance
        /// and changes made to it are not kept.
        /// </summary>
        public MachineInfo Mc => new MachineInfo();
        public int TrendInterval { get; }
        public DateTime BeginDate { get; set; }
        public DateTime EndDate { get; set; }
        public CutFftValues FftValues { set; get; }
        public McPrgInfo MainPgInfo { set; get; }
        public McPrgInfo MainPrgInfoInProcess { set; get; }
        public string MainPrgNoInProcess { set; get; }
        /// <summary>
        /// Left null unless set; CutResultSeqMcInfo checks for null here before looking up a path.
        /// </summary>
        public Dictionary<int, PathResult> PathResults { set; get; }
        public McPrgCodes PrgCodes { get; }
        public Tools Tools { set; get; }
        public CutTorqueSrc TorqueSource { set; get; }
        public bool PathCountValid { set; get; }
        public int PathCount { set; get; }
        public PathResult FirstPath { get; }
        public LoadResult LoadResult { set; get; }
        public string MainPrgName { set; get; }
        public string MainPrgNoStr { get; }
        public int TargetPathNo { get; set; }
        public PathResult TargetPathResult { get; }
        public string ProcessStr { get; }
        public bool IsInchInput { get; }
        public bool XPtIsRadius { get; }
        public Dictionary<int, double> LastMacroValues { set; get; }
        /// <summary>
        /// A call with only a path number binds to this overload, because C# prefers the candidate
        /// that needs no default arguments.
        /// </summary>
        public List<string> PrgNames(int pathNo)
        {
            return new List<string>();
        }

        public List<string> PrgNames(int pathNo, bool withoutEmptyName = false)
        {
            return new List<string>();
        }

        public MachineMajorType MachineMajorType { set; get; }

        public SortedDictionary<string, McPrgCode> FindCodes(IEnumerable<PrgSpan> spans, int pathNo)
        {
            return new SortedDictionary<string, McPrgCode>();
        }

        public LoadStatics GetLoadStatics(int pathIndex)
        {
            return new LoadStatics();
        }

        public Operations GetOperations()
        {
            return new Operations();
        }

        public string TrendName(CutResultTrendType type)
        {
            return "";
        }

        public string TrendNameWithUnit(CutResultTrendType type)
        {
            return "";
        }
        public string TrendNameWithUnit(CutResultTrendType type, LengthUnitType unitType)
        {
            return "";
        }
        /// <summary>
        /// Fixed at true, unlike a real result, so this is how callers can detect the empty case.
        /// </summary>
        public bool IsNull { get { return true; } }
        public Parts3DEntitySource Parts3DEntitySource { get; set; }
        public void CreateDisplayTrends(LengthUnitType accountLengthUnit)
        {
        }
        public bool FftCsvEnabled { get; set; }
        public int FftRangeMin { get; set; }
        public int FftRangeMax { get; set; }
        /// <summary>
        /// Unlike FftValues, PathResults and LoadResult, this starts as a non-null empty instance.
        /// </summary>
        public HighSamplingMeasInfos HighSamplingMeasInfos { get; set; } = new HighSamplingMeasInfos();
        public void CheckPrgNonShare()
        {
        }
        public List<Nameable<Point3DF>> GetWorkOffsets() { return new List<Nameable<Point3DF>>(); }
    }
}
