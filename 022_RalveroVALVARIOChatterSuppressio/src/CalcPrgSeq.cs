/*
 * Builds chatter-suppression program results from a cut result, one result per condition.
 * CalcResult turns each valid span of a condition into a CalcPrgConfig, filled from the target
 * path's trends, machine variables, target axis and block data. CreateResult then copies the
 * original lines of the affected programs and replaces each targeted block. The replacement is
 * either a G65 macro call or a sub-program call whose generated program goes into PtPrgInfos.
 * Graph data for display comes from each program function's step list, at most once per target
 * axis. A helper class maps machine-axis lists to PrgAxisType entries.
 */
using Ralvero.Common.Data;
using Ralvero.VALVARIO.KMLib.Enums;
using Ralvero.VALVARIO.KMLib.Mc;
using Ralvero.VALVARIO.KMLib.Work;
using Ralvero.VALVARIO.KMLib;
using Ralvero.VALVARIO.KMVL.ChipFragmentationPrgs.CreateChipFrags;
using Ralvero.VALVARIO;
using Ralvero.VALVARIO.ViewerPluginBase;
using Ralvero.VALVARIO.KMVL;
using System.Linq;
using GalleVio.ChipFragmentationPrgs;
using Ralvero.VALVARIO.KMVL.ChipFragmentationPrgs;
using Program = Ralvero.VALVARIO.ViewerPluginBase.Program;

using System;
using System.Collections.Generic;



namespace Ralvero.VALVARIO.ChatterSuppressionPrgPlugin.Results {
    public static class CalcPrgSeq {
        /// <summary>
        /// Results are keyed by the index paired with each condition. Every condition is built
        /// against the program codes of the same target path, cutResult.TargetPathNo.
        /// </summary>
        public static Dictionary<int, PrgResult> CalcResult(MainSeq seq, List<PrgCondition> condList, ICutResult cutResult) {
            var result = new Dictionary<int, PrgResult>();
            foreach (var (cond, index) in condList.AndIndex()) {
                var calcConfigs = CreateCalcPrgConfig(cond, cutResult, seq.CurrentMcInfo);
                var prgResult = CreateResult(calcConfigs, cond, seq.OutFormat, cutResult.PrgCodes[cutResult.TargetPathNo]);
                result.Add(index, prgResult);
            }
            return result;
        }


        static List<CalcPrgConfig> CreateCalcPrgConfig(PrgCondition cond, ICutResult cutResult,MachineInfo seqCurrentMcInfo) {
            var result = new List<CalcPrgConfig>();
            // Computed once per call and shared by all spans, because it depends only on the cut
            // result's machine.
            var minCoeff = McMinUnitSeq.CalcMinCoeff(cutResult.Mc, false, true);
            var pathResult = cutResult.TargetPathResult;
            // Picks the per-minute measured feed trend only when the condition's feed unit is
            // PerMin; any other unit uses the plain measured feed trend.
            CutResultTrendType GetMeasFTrendType() => cond.FeedUnit == FeedUnitType.PerMin ? CutResultTrendType.MeasFTrendPerMin : CutResultTrendType.MeasFTrend;
            foreach (var span in cond.ValidSpans) {
                var config = new CalcPrgConfig();

                #region First 

                // The condition is copied first so that the span-specific program name and block
                // number set next overwrite whatever the copy put there.
                config.CopyFromPrgCondition(cond);
                config.PrgName = span.PrgName;
                config.BlockNo = span.BlockNo;
                config.XPtIsRadius = cutResult.XPtIsRadius;

                #endregion

                #region Trend

                // The spindle is treated as rpm when the most detected spindle-mode value is
                // exactly 0; any other value makes IsRpm false.
                config.IsRpm = pathResult.GetTrend(CutResultTrendType.SpdlModeTrend, span).MostDetectValue() == 0f;
                config.SpindleSpeed = pathResult.GetTrend(CutResultTrendType.SpdlTrend, span).MostDetectValue();
                config.FeedRate = pathResult.GetTrend(GetMeasFTrendType(), span).MostDetectValue();

                #endregion

                #region McVar

                var (sMcVar, fMcVar) = KMVL.ChipFragmentationPrgs.CreateChipFrags.CalcPrgSeq.GetSpeedMcVar(span, cutResult);
                config.SMcVar = sMcVar;
                config.FMcVar = fMcVar;

                var targetAxis = KMVL.ChipFragmentationPrgs.CreateChipFrags.CalcPrgSeq.GetTargetAxis(span, cutResult, minCoeff);
                config.TargetAxis = targetAxis;
                //軸情報
                config.Axis = targetAxis.One.AxisType;
                // Each axis in the target axis list takes its start from the matching start-point
                // trend; any axis other than X or Y reads the Z trend. The end point comes from
                // the target axis info.
                foreach (var axis in config.TargetAxis.AxisList) {
                    var axisType = axis switch {
                        _ when axis == McAxisType.X => CutResultTrendType.XStartPt,
                        _ when axis == McAxisType.Y => CutResultTrendType.YStartPt,
                        _ => CutResultTrendType.ZStartPt
                    };
                    var start = pathResult.GetTrend(axisType, span).CutAndFirst();
                    var end = config.TargetAxis.GetAxisInfo(axis).EndPt;
                    config.Starts.Add(axis, start);
                    config.Ends.Add(axis, end);
                }

                #region 旋削の場合による分岐

                //旋削の場合. Starts Endsに軸情報を入れていく
                if (config.IsLathe() && config.Starts.ContainsKey(McAxisType.X).Not()) {
                    var start = pathResult.GetTrend(CutResultTrendType.XStartPt, span).MostDetectValue();
                    config.Starts.Add(McAxisType.X, start);
                    config.Ends.Add(McAxisType.X, start);
                }
                else if (config.IsLathe() && config.Starts.ContainsKey(McAxisType.Z).Not()) {
                    var start = pathResult.GetTrend(CutResultTrendType.ZStartPt, span).MostDetectValue();
                    config.Starts.Add(McAxisType.Z, start);
                    config.Ends.Add(McAxisType.Z, start);
                }

                #endregion

                //GxxBlock
                config.GxxBlock = targetAxis.One.TargetRow.ReplaceCRLF("");
                // SeqNo is -1 when no sequence number can be read from the block text.
                var (ok, seqNo) = McPrgCode.GetSeqNo(config.GxxBlock, null);
                config.SeqNo = ok ? seqNo : -1;

                // The same path codes are used again in CreateResult, where BlockNo indexes the
                // program's line list.
                var codes = cutResult.PrgCodes[cutResult.TargetPathNo][span.PrgName];
                config.BlockVarInfos = codes.VariableValues.ValueOrDefault(span.BlockNo);

                #region G51 or G68

                // Falls back to an empty list so the Contains checks in GetMacroG81 still work
                // when the span has no modal G trend.
                var modalList = pathResult.GetListTrend(CutResultTrendType.McPrgModalG, span).FirstOrDefault() ?? new List<Single>();
                config.ModalGList = modalList;

                #endregion

                #endregion

                result.Add(config);
            }
            return result;
        }

        /// <summary>
        /// Copies the lines of every program named by a config, rewrites each config's block in
        /// that copy, then stores both the untouched BaseCodes and the rewritten AfterCodes.
        /// </summary>
        static PrgResult CreateResult(List<CalcPrgConfig> prgConfigs, PrgCondition baseCond, OutFormatType outFormatType, PathPrgCodes codes) {
            var prgResult = new PrgResult();
            //条件
            prgResult.OutFormatType = outFormatType;
            prgResult.IsLatch = baseCond.IsLathe();
            prgResult.IsOm = baseCond.OmRpmIs10;
            //元PRGコード 出力
            var prgNames = prgConfigs.Select(x => x.PrgName).Distinct();
            var beforeNcDict = new Dictionary<string, List<string>>();
            foreach (var name in prgNames) {
                prgResult.BaseCodes[name] = new McPrgCode(codes[name]);
                beforeNcDict[name] = codes[name].ToList();
            }
            prgResult.PtPrgInfos = new List<PtPrgInfo>();
            prgResult.DisplayResults = new Dictionary<PrgAxisType, DisplayResult>();

            foreach (var config in prgConfigs) {
                var func = CreatePrgFunc(config);
                // Only the first config for each target axis gets graph data, and only if
                // HasMcVarValue is false. Later configs for that axis are still rewritten but not
                // displayed.
                var isDisplay = config.HasMcVarValue.Not() && prgResult.DisplayResults.ContainsKey(config.GetTargetAxis()).Not();
                if (isDisplay) {
                    var gValues = new GraphValues {
                        GraphAfter = func.CalcAfterGraphData(),
                        GraphBefo = func.CalcBefoGraphData(),
                    };
                    var disp = new DisplayResult { GraphValues = gValues, SpeedIsRpm = config.IsRpm };
                    prgResult.DisplayResults.Add(config.GetTargetAxis(), disp);
                }

                //変更ブロック記録
                prgResult.ChangeBlockNos.Add(new PrgBlockSet(config.PrgName, config.BlockNo));

                //CutMacroを貼る
                if (outFormatType == OutFormatType.CustomMacro) {
                    if (config.TargetIsFixedCycle) {
                        beforeNcDict[config.PrgName][config.BlockNo] = GetMacroG81(config, baseCond);
                        // Set on every fixed-cycle config, always from baseCond, so the value is
                        // the same however many configs set it.
                        prgResult.FixedCycleMacroNo = "O" + baseCond.FixedCycleMacroNo;
                    }
                    else {
                        beforeNcDict[config.PrgName][config.BlockNo] = GetMacroG01(config, baseCond);
                        prgResult.MacroNo = "O" + baseCond.MacroNo;
                    }

                }
                else {
                    // SubProgramNo must be an integer. Each generated program gets the base number
                    // plus the count already made, padded to four digits; for example, base 8000
                    // with two programs already added gives 8002.
                    baseCond.SubProgramNo.IsInt().IfFalseThenException(ResStr(1));
                    var prgNo = (baseCond.SubProgramNo.ToInt() + prgResult.PtPrgInfos.Count).ToString("0000");
                    beforeNcDict[config.PrgName][config.BlockNo] = baseCond.SubCallFormat + prgNo + "(KOM-MICS.BEFORE." + config.GxxBlock + ")";
                    var ptInfo = new PtPrgInfo() {
                        PrgName = "O" + prgNo,
                        PrgCode = new McPrgCode(func.ToNcProgram(prgNo)),
                    };
                    prgResult.PtPrgInfos.Add(ptInfo);
                    if (isDisplay) {
                        prgResult.DisplayResults[config.GetTargetAxis()].FragPrg = ptInfo;
                    }
                }
                // Runs after either output branch, so the block's sequence number is put back onto
                // whichever replacement line was written.
                var dstNc = KMVL.ChipFragmentationPrgs.CreateChipFrags.CalcPrgSeq.GetAddSeqNoPrgCode(beforeNcDict[config.PrgName][config.BlockNo], config.SeqNo);
                beforeNcDict[config.PrgName][config.BlockNo] = dstNc;
            }

            // Every program in the dictionary had at least one block replaced, because the
            // dictionary was built only from names of configs.
            foreach (var (prgName, afterNc) in beforeNcDict) {
                prgResult.AfterCodes[prgName] = new McPrgCode(afterNc);
            }
            return prgResult;
        }

        /// <summary>
        /// Builds a G65 call for a fixed-cycle block. X, Y, Z and R words are copied from the
        /// block's variable values only when present. F, S and the A, B and C parameters always
        /// follow, and the original block text comes last in parentheses. It requires
        /// FixedCycleEnable on the condition.
        /// </summary>
        static string GetMacroG81(CalcPrgConfig config, PrgCondition baseCond) {
            var macroNo = baseCond.FixedCycleMacroNo;
            if (baseCond.FixedCycleEnable.Not()) {
                Program.ThrowException("Unexpect case FixedCycleEnable");
            }
            var prgVarList = config.BlockVarInfos;
            var xInfo = prgVarList.FirstOrDefault(x => x.VariableChar == 'X');
            var yInfo = prgVarList.FirstOrDefault(x => x.VariableChar == 'Y');
            var zInfo = prgVarList.FirstOrDefault(x => x.VariableChar == 'Z');
            var rInfo = prgVarList.FirstOrDefault(x => x.VariableChar == 'R');
            var xValue = xInfo != null ? "X" + xInfo.ValueStr : "";
            var yValue = yInfo != null ? "Y" + yInfo.ValueStr : "";
            var zValue = zInfo != null ? "Z" + zInfo.ValueStr : "";
            var rValue = rInfo != null ? "R" + rInfo.ValueStr : "";
            // G98 takes precedence; if the modal list holds both 98 and 99, Q98. is written.
            var qValue = config.ModalGList.Contains(98f) ? "Q98." : config.ModalGList.Contains(99f) ? "Q99." : "";
            var fValue = "F" + config.GetFStr();
            var sValue = "S" + config.GetSStr();
            var aValue = "A" + config.Period.GetDotString();
            var bValue = "B" + config.FluctuationRate.GetDotString();
            var cValue = "C" + config.Points.GetDotString();
            return "G65P" + macroNo + xValue + yValue + zValue + rValue + qValue + fValue + sValue + aValue + bValue + cValue + "(KOM-MICS BEFORE " + config.GxxBlock + ")";
        }

        /// <summary>
        /// Lathe configs get the lathe function and all others the machining function; both are
        /// used for graph data and sub-program output.
        /// </summary>
        static ICalcPrgFunc CreatePrgFunc(CalcPrgConfig config) {
            ICalcPrgFunc func;
            if (config.IsLathe().Not()) {
                func = new CalcPrgFuncForMachining(config);
            }
            else {
                func = new CalcPrgFuncForLatch(config);
            }
            return func;
        }

        /// <summary>
        /// The axis words follow AxisList order, each axis name followed by its end value. For
        /// example, target axes X then Z produce X&lt;endX&gt;Z&lt;endZ&gt; before F and S.
        /// </summary>
        static string GetMacroG01(CalcPrgConfig config, PrgCondition baseCond) {
            var macroNo = baseCond.MacroNo;
            var startAxisValue = config.TargetAxis.AxisList.Select(x => x.Name() + config.TargetAxis.GetAxisInfo(x).EndStr).JoinStr("");
            var s = config.GetSStr();
            var f = config.GetFStr();
            return "G65P" + macroNo + startAxisValue + "F" + f + "S" + s + "A" + config.Period.GetDotString() + "B" + config.FluctuationRate.GetDotString() + "C" + config.Points.GetDotString() + "(KOM-MICS BEFORE " + config.GxxBlock + ")";
        }

        /// <summary>
        /// Looks up a localized message by this class name and a number.
        /// </summary>
        static string ResStr(int no) => ViewerPlugin.ResStr.Get(nameof(CalcPrgSeq), no);

        /// <summary>
        /// Converts the target axis list to PrgAxisType through FromMcAxisTypes, which fails when
        /// no single entry matches.
        /// </summary>
        internal static PrgAxisType GetAxisType(TargetAxis axis) {
            return PrgAxisTypeMixIn.FromMcAxisTypes(axis.AxisList);
        }
    }


    static class ICalcPrgFuncMixin {
        /// <summary>リニア補間指令を段付きグラフにする</summary>
        public static XyList<double> CalcAfterGraphData(this ICalcPrgFunc prgFunc) {
            var list = prgFunc.IStepDataList;
            var R = new XyList<double>();
            for (int i = 0; i < list.Count; i++) {
                var plus1 = list.ValueOrDefault(i + 1);
                var t = list[i];
                if (plus1 == null) {
                    if (R.Any()) {
                        R.Add(R.Last().X, t.Speed);
                    }
                    R.Add(t.Time, t.Speed);
                }
                else {
                    R.Add(t.Time, t.Speed);
                    if (i + 1 == list.LastIndex() && list.ContainsIndex(i - 1)) {
                        var sa = t.Time - list[i - 1].Time;
                        R.Add(sa + t.Time, t.Speed);
                    }
                    else {
                        R.Add(plus1.Time, t.Speed);
                    }
                }
            }
            return R;
        }
    }
}


namespace Ralvero.VALVARIO.ChatterSuppressionPrgPlugin.Results {
    static class PrgAxisTypeMixIn {
        /// <summary>
        /// Built from resources keyed by the enum name. Each entry carries a name, a graph axis
        /// label and a McAxisType array.
        /// </summary>
        static EnumInfo<PrgAxisType> Info { get; } = new (ViewerPlugin.ResStr, nameof(PrgAxisType));
        public static List<PrgAxisType> GetAll() => Info.GetAll();
        public static string Name(this PrgAxisType type) => Info[type].GetName();
        public static string GraphAxisLabel(this PrgAxisType type) => Info[type].GetValue<string>(nameof(GraphAxisLabel));
        public static List<McAxisType> ToMcAxisTypes(this PrgAxisType type) => Info[type].GetValue<McAxisType[]>(nameof(McAxisType)).ToList();

        /// <summary>
        /// Matching uses SequenceEqual, so axis order matters; X,Z and Z,X are different. Zero or
        /// several matching entries raise an exception.
        /// </summary>
        public static PrgAxisType FromMcAxisTypes(List<McAxisType> types) {
            var list = GetAll().Where(x => x.ToMcAxisTypes().SequenceEqual(types)).ToList();
            if (list.Count() != 1) Program.ThrowException("types is not found.");
            return list.First();
        }
    }
}
