/*
 * Describes one cut result over a date-time range. It holds program info and codes per path,
 * tools, the torque source, per-path results, trend names with units, FFT settings, the 3D part
 * source and work offsets. Callers reach path data through PathResults, FirstPath and
 * TargetPathResult, and build display trends through CreateDisplayTrends with an account length
 * unit.
 */
using Ralvero.Common.Data;
using Ralvero.VALVARIO.KMLib.Enums;
using Ralvero.VALVARIO.KMLib.Km3D;
using Ralvero.VALVARIO.KMLib.Mc;
using Ralvero.VALVARIO.KMLib.Operation;
using Ralvero.VALVARIO.KMLib.ToolRelated;
using GalleVio;
using GalleVio.Enums;
using System.Collections.Generic;
using System.Windows.Media.Media3D;

namespace Ralvero.VALVARIO.KMLib.Work
{
    public interface ICutResult:IDateTimeRange
    {
        Dictionary<CutResultTrendType, string> MeasDevChNames { get; set; }
        bool EnabledOldFeedIsPerMin { get; set; }
        CutFftValues FftValues { get; set; }
        McPrgInfo MainPgInfo { get; set; }
        McPrgInfo MainPrgInfoInProcess { get; set; }
        string MainPrgNoInProcess { get; set; }
        Dictionary<int, PathResult> PathResults { get; set; }
        McPrgCodes PrgCodes { get; }
        Tools Tools { get; set; }
        CutTorqueSrc TorqueSource { get; set; }
        bool PathCountValid { get; set; }
        int PathCount { get; set; }
        int TargetPathNo { get; set; }
        Dictionary<int, double> LastMacroValues { get; set; }
        MachineMajorType MachineMajorType { get; set; }
        MachineInfo Mc { get; }
        int TrendInterval { get; }
        PathResult FirstPath { get; }
        LoadResult LoadResult { get; set; }
        string MainPrgName { get; set; }
        string MainPrgNoStr { get; }
        PathResult TargetPathResult { get; }
        string ProcessStr { get; }
        bool IsInchInput { get; }
        bool XPtIsRadius { get; }
        /// <summary>
        /// Returns the program names for one path; when withoutEmptyName is true, empty names are
        /// left out, otherwise they may appear.
        /// </summary>
        List<string> PrgNames(int pathNo, bool withoutEmptyName = false);

        List<int> DataAttributeIds { get; set; }
        List<string> WorkIds { get; }
        List<string> PersonIds { get; }
        HighSamplingMeasInfos HighSamplingMeasInfos { get; }
        /// <summary>
        /// Returns codes sorted by string key under the dictionary's comparer, so iteration order
        /// does not follow the order of the spans.
        /// </summary>
        SortedDictionary<string, McPrgCode> FindCodes(IEnumerable<PrgSpan> spans, int pathNo);
        /// <summary>
        /// Takes a path index, while PrgNames and FindCodes take a path number.
        /// </summary>
        LoadStatics GetLoadStatics(int pathIndex);

        Operations GetOperations();
        
        string TrendName(CutResultTrendType type);
        string TrendNameWithUnit(CutResultTrendType type);
        string TrendNameWithUnit(CutResultTrendType type, LengthUnitType unitType);

        bool IsNull { get; }
        Parts3DEntitySource Parts3DEntitySource { get; set; }
        void CreateDisplayTrends(LengthUnitType accountLengthUnit);
        bool FftCsvEnabled { get; set; }
        /// <summary>
        /// FftRangeMin and FftRangeMax are set separately; the interface itself does not tie one to
        /// the other.
        /// </summary>
        int FftRangeMin { get; set; }
        int FftRangeMax { get; set; }
        void CheckPrgNonShare();
        List<Nameable<Point3DF>> GetWorkOffsets();
        List<int> ValidMainAxisLoadIndex { get; set; }
    }
}
