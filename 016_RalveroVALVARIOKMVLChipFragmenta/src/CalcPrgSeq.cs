/*
 * Works out chip-fragmentation programs from a cut result and rewrites NC program blocks to use
 * them. CalcResult handles each program condition in turn. CreateChipFragPrgConfig reads trends
 * from the target path result over each valid span: speed, feed, axis start and end points, modal
 * G codes and block variables. CreateResult then generates one fragmentation program per config
 * and replaces the original block in copied program lines, according to the output format. Every
 * member is static and no state is shared between calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Ralvero.Common.Data;
using Ralvero.VALVARIO.KMLib;
using Ralvero.VALVARIO.KMLib.Enums;
using Ralvero.VALVARIO.KMLib.Mc;
using Ralvero.VALVARIO.KMLib.Work;
using GalleVio;
using GalleVio.ChipFragmentationPrgs;

namespace Ralvero.VALVARIO.KMVL.ChipFragmentationPrgs.CreateChipFrags
{
    public  static class CalcPrgSeq
    {
        /// <summary>
        /// Returns one PrgResult per condition, keyed by the index that AndIndex pairs with it; a
        /// repeated index would make Add throw. Every condition reads program code from the same
        /// path, cutResult.TargetPathNo.
        /// </summary>
        public static Dictionary<int, PrgResult> CalcResult(
            ChipFragmentSeqBase seq,
            List<PrgCondition> condList,ICutResult cutResult)
        {
            var results = new Dictionary<int, PrgResult>();
            condList.AndIndex().ForEach(it =>
            {
                var (cond, index) = it;

                // seq.CurrentMcInfo is only used here to pick the modal S/F trend types, while
                // cutResult.Mc drives minimum units, OSP checks and maker checks.
                var chipFragPrgConfigs = CreateChipFragPrgConfig(cond, cutResult, seq.CurrentMcInfo);
                var result = CreateResult(
                    chipFragPrgConfigs, cond, seq.OutFormat, cutResult.PrgCodes[cutResult.TargetPathNo]);

                results.Add(index, result);
            });
            return results;
        }

        private static List<ChipFragPrgConfig> CreateChipFragPrgConfig(PrgCondition cond,
            ICutResult cutResult, MachineInfo curMcInfo)
        {
            var configs = new List<ChipFragPrgConfig>();

            //逆算用の最小単位の情報を取得。
            var mcInfo = cutResult.Mc;
            // Computed once per condition and shared by the TargetAxis of every span.
            var minCoeff = McMinUnitSeq.CalcMinCoeff(mcInfo, false, true);

            //結果オブジェクトからスパンごとの結果を取得
            foreach (var span in cond.ValidSpans)
            {
                // One config is built per valid span, so a condition with no valid spans yields an
                // empty list.
                var result = new ChipFragPrgConfig();
                //OSPか
                result.IsOsp = mcInfo.NcIsOsp;

                var targetResult = cutResult.TargetPathResult;

                //ChipFragPrgConfigからChipFragmentationPrgConditionのデータをコピー
                result.CopyFromPrgCondition(cond);

                //旋盤
                result.IsLathe = cond.IsLathe();
                //共通情報
                result.PrgName = span.PrgName;
                result.BlockNo = span.BlockNo;

                result.PrgBeginDate = span.BeginDate;
                result.PrgEndDate = span.EndDate;
             
                result.XPtIsRadius = cutResult.XPtIsRadius;

                //speedのMC変数
                var (sMcVar, fMcVar) =
            CalcPrgSeq.GetSpeedMcVar(span, cutResult);
                //Sのため
                var sCondSeq = new PrgConditionSeq(cond);
                var sType = sCondSeq.GetModalSTrendType(curMcInfo);
                // S is the first value that CutAndFirst keeps from the span's trend of the modal S
                // type.
                result.S = targetResult.GetTrend(
                    sType, span).CutAndFirst();
                result.MaxS = CalcMaxS(targetResult, span);
                result.SMcVar = sMcVar;
                //OM機下２桁表示
                result.OMIs10 = cond.OmRpmIs10 &&
                    cutResult.Mc.MachineMakerIsOM;
                // On machines where IsOSP_T holds, F is the most-detected value of the
                // ChipFragMostF trend instead of the modal F trend.
                if (!ChipFragmentSeqBase.IsOSP_T(cutResult.Mc))
                {
                    var fType = sCondSeq.GetModalFTrendType(curMcInfo);
                    result.F = targetResult.GetTrend(
                        fType, span).CutAndFirst();
                }
                else
                {
                    result.F = CalcMostF(
                        targetResult, span);
                }
                result.FMcVar = fMcVar;

                //切削条件
                var targetAxis = GetTargetAxis(span, cutResult, minCoeff);
                result.TargetAxis = targetAxis;
                foreach (var axis in result.TargetAxis.AxisList)
                {
                    // X maps to the MacroJogX trend, Z to MacroJogZ, and any other axis falls
                    // through to MacroJogC. Start comes from that trend and end comes from
                    // TargetAxis, giving one start/end pair per axis.
                    var targetResultType = axis.Equals(McAxisType.X) ?
CutResultTrendType.MacroJogX : axis.Equals(McAxisType.Z) ?
CutResultTrendType.MacroJogZ :
CutResultTrendType.MacroJogC;

                    var start = targetResult.GetTrend(
                    targetResultType, span).CutAndFirst();

                    var end = result.TargetAxis.GetAxisInfo(axis).EndPt;

                    result.Starts.Add(axis, start);
                    result.Ends.Add(axis, end);
                }

                // These single-axis fields come from targetAxis.One; GetTuneMacroG01 uses them.
                result.Axis =
                    targetAxis.One.AxisType;
                result.End =
                    targetAxis.One.EndPt;

                // CR/LF are stripped so the original block can be embedded inside the one-line
                // comment of the generated call.
                result.GxxBlock = targetAxis.One.TargetRow.
                    ReplaceCRLF("");

                result.ValueMcVar = targetAxis.One.ValueMcVar;
                var (match, seqNo) = McPrgCode.GetSeqNo(result.GxxBlock);
                // -1 marks "no N number found", and GetAddSeqNoPrgCode then leaves the rewritten
                // block unprefixed.
                result.SeqNo = match ? seqNo : -1;

                result.X = targetResult.GetTrend(
                    CutResultTrendType.MacroJogX,
                    span).CutAndFirst();

                var targetAxisType = result.TargetAxis.One.AxisType;
                var targetType =
                    targetAxisType.Equals(McAxisType.X) ?
                    CutResultTrendType.MacroJogX :
                    targetAxisType.Equals(McAxisType.Z) ?
                    CutResultTrendType.MacroJogZ :
                    CutResultTrendType.MacroJogC;
                result.Start = targetResult.GetTrend(targetType, span).CutAndFirst();

                //モーダルのGコードを判定
                result.ModalGList =
                    targetResult.GetListTrend(
                        CutResultTrendType.Machine012,
                        span).FirstOrDefault() ?? new List<float>();

                var mcPrgCode = cutResult.PrgCodes[cutResult.TargetPathNo][span.PrgName];

                //直接の変数の値を代入するために行ごとに、渡す
                result.BlockVarInfos = mcPrgCode.VariableValues.ValueOrDefault(span.BlockNo);
                configs.Add(result);
            }

            return configs;
        }

        private static float CalcMostF(PathResult targetResult, PrgSpan span)
        {
            // MostDetectValue gives the value seen most often in the span's ChipFragMostF trend.
            return targetResult.GetTrend(
                        CutResultTrendType.ChipFragMostF, span).MostDetectValue();
        }

        private static float CalcMaxS(PathResult targetResult, PrgSpan span)
        {
            // Yields 0 when the span has no samples.
            return targetResult.GetTrend(
                    CutResultTrendType.VoltageMax, span).MaxOrDefault(0f);
        }

        /// <summary>
        /// BaseCodes keeps the untouched programs, and codeDic holds editable line copies. Only
        /// programs named by some config are included. Each config overwrites the line at its
        /// BlockNo in codeDic, and the edited lines become AfterCodes at the end.
        /// </summary>
        private static PrgResult CreateResult(
            List<ChipFragPrgConfig> prgConfigs,
            PrgCondition baseCond, OutFormatType outFormatType,
            PathPrgCodes codes)
        {
            var result = new PrgResult();
            result.CalcConfigs = prgConfigs;
            result.BaseCondition = baseCond;
            var prgNames = prgConfigs.Select(x => x.PrgName).Distinct();
            var codeDic = new Dictionary<string, List<string>>();
            foreach (var prgName in prgNames)
            {
                result.BaseCodes[prgName] = new McPrgCode(codes[prgName]);
                codeDic[prgName] = codes[prgName].ToList();
            }

            result.OutFormatType = outFormatType;
            result.RotationType = baseCond.RotationType;
            result.FreqRate = baseCond.FreqRate;
            result.FeedUnit = baseCond.FeedUnit;
            result.TuneMacroNo = baseCond.TuneMacroNo;
            result.AutoTuneMacroVarNo1ForEndTune = baseCond.AutoTuneMacroVarNo1ForEndTune;
            result.AutoTuneMacroVarNo2ForEndWait = baseCond.AutoTuneMacroVarNo2ForEndWait;
            result.ChipFragPrgInfos = new List<ChipFragPrgInfo>();
            result.ModalInfos = new List<ModalInfo>();
            foreach (var config in prgConfigs)
            {
                // Generates the fragmentation motion for this config; its F, S, feeds and graph
                // data feed the outputs below.
                var pos = CreateChipFragmentationPrg(config);

                baseCond.ResultValidate();

                // Graphs are kept only for the first config of each chip-frag axis that has no
                // MC-variable value, and never for AutoTuneCustomMacro.
                var addDisplay = !config.HasMcVarValue &&
                    !result.DispTargetInfos.ContainsKey(config.GetChipFragAxis());
                if (addDisplay && outFormatType != OutFormatType.AutoTuneCustomMacro)
                {
                    //シミュレーションの流れ用
                    var graph = new GraphValues();
                    graph.PointGraphAfter = new XyList<double>(pos.Times, pos.Positions);

                    graph.PointGraphBefo = pos.CalcBefoGraphData();

                    graph.RotateGraphValue = new List<XyList<double>>();

                    foreach (var (position, angle) in pos.CreatePositionPerAngleGraphData())
                    {
                        // At most 8 per-angle graphs are kept and the rest are dropped.
                        if (graph.RotateGraphValue.Count >= 8)
                        {
                            break;
                        }

                        graph.RotateGraphValue.Add(new XyList<double>(angle, position));
                    }

                    result.DispTargetInfos.Add(config.GetChipFragAxis(),
                        new DisplayTargetInfo
                        {
                            GraphValues = graph
                        });
                }
                // ChangeBlockNos and ModalInfos get one entry per config, in config order,
                // whatever the output format.
                result.ChangeBlockNos.Add(new PrgBlockSet(config.PrgName, config.BlockNo));
                result.ModalInfos.Add(
                    new ModalInfo
                    {
                        F = pos.F,
                        S = pos.S,
                    }
                    );

                // CustomMacro replaces the block with a G65 call. Fixed-cycle blocks use the
                // fixed-cycle macro; all others use the G01 macro.
                if (outFormatType == OutFormatType.CustomMacro)
                {
                    if (config.TargetIsFixedCycle)
                    {
                        codeDic[config.PrgName][config.BlockNo] = GetMacroG73G81G83(config, baseCond);

                        result.FixedCycleMacroNo = "O" + baseCond.FixedCycleMacroNo;
                    }
                    else
                    {
                        codeDic[config.PrgName][config.BlockNo] = GetMacroG01(config, baseCond);

                        var condSeq = new PrgConditionSeq(baseCond);
                        result.MacroNo = "O" + condSeq.GetMacroNoG1();
                    }
                    // The N number is added after the macro text is built, so it sits in front of
                    // the G65 call.
                    codeDic[config.PrgName][config.BlockNo] = GetAddSeqNoPrgCode(codeDic[config.PrgName][config.BlockNo], config.SeqNo);
                }
                else if (outFormatType == OutFormatType.FormatOut)
                {
                    // FormatOut needs an integer sub-program number, otherwise it throws with
                    // message 3.
                    BoolMixIn.IfFalseThenException(StringMixIn.IsInt(baseCond.SubProgramNo),
                        ResStr(3));
                    // Numbers count up from SubProgramNo by the infos already added: with "1000",
                    // the first config gets 1000, the second 1001, and so on.
                    var s =
                        (StringMixIn.ToInt(baseCond.SubProgramNo) + result.ChipFragPrgInfos.Count).ToString();
                    // The block becomes the sub-program call, followed by a comment holding the
                    // original block.
                    codeDic[config.PrgName][config.BlockNo] =
                        GetAddSeqNoPrgCode(
                        baseCond.SubCallFormat + s +
                        "(SELSAREN-MICS.BEFORE." + config.GxxBlock + ")", config.SeqNo);

                    var outChip = new ChipFragPrgInfo
                    {
                        PrgName = "O" + s,
                        PrgCode = new McPrgCode(pos.ToNcProgram(s))
                    };

                    result.ChipFragPrgInfos.Add(outChip);
                    // When addDisplay is true the DispTargetInfos entry was just created above,
                    // because FormatOut is not AutoTuneCustomMacro.
                    if (addDisplay)
                    {
                        result.DispTargetInfos[config.GetChipFragAxis()].FragPrg = outChip;
                    }
                }
                else if (outFormatType == OutFormatType.AutoTuneCustomMacro)
                {
                    // AutoTuneCustomMacro gets no N-number prefix, unlike the other two formats.
                    codeDic[config.PrgName][config.BlockNo] = GetTuneMacroG01(config, baseCond);

                    result.MacroNo = "O" + baseCond.TuneMacroNoStr;
                }
                // A running maximum over all configs; a config with no feeds contributes 0.
                result.MaxFeedSpeed = Math.Max(result.MaxFeedSpeed, pos.Feeds.MaxOrDefault(0));
            }

            foreach (var (prg, cdList) in codeDic)
            {
                result.AfterCodes[prg] = new McPrgCode(cdList);
            }

            return result;
        }

        /// <summary>
        /// シーケンス番号があれば、行の先頭にN番号を付ける
        /// </summary>
        /// <param name="code"></param>
        /// <param name="seqNo">負の場合は付けない</param>
        /// <returns></returns>
        public static string GetAddSeqNoPrgCode(string code, int seqNo)
        {
            // Example: code "G01X10." with seqNo 5 gives "N05 G01X10."; seqNo 123 gives "N123
            // G01X10.", because the 00 format only pads to two digits.
            if (string.IsNullOrEmpty(code))
            {
                return code;
            }
            if (seqNo < 0)
            {
                return code;
            }
            return string.Format("N{0:00} {1}", seqNo, code);
        }

        /// <summary>
        /// 文字列が指定したGコードと一致するか
        /// 10未満のGコードは２桁表記と１桁表記のどちらでも一致とする
        /// </summary>
        /// <param name="gCodeStr">先頭がG</param>
        /// <param name="gCode"></param>
        /// <returns></returns>
        public static bool GxxStrMatch(string gCodeStr, float gCode)
        {
            // Example: gCode 1 builds "G01([^\d]|$)|G1([^\d]|$)". This matches "G1X5" and "G01"
            // but not "G10", because the next character must be a non-digit or the end.
            if (gCode < 10)
            {
                return gCodeStr.IsMatch(
            String.Format(@"G{0:00}([^\d]|$)|G{1:0}([^\d]|$)", gCode, gCode));
            }
                else
            {
                // From 10 upward only one spelling exists, for example gCode 81 matches "G81Z" but
                // not "G810".
                return gCodeStr.IsMatch(
            String.Format(@"G{0:00}([^\d]|$)", gCode));
            }
        }

        private static IChipFragmentationPrg CreateChipFragmentationPrg(
            ChipFragPrgConfig config)
        {
            // XZ fragmentation uses the per-revolution XZ generator, and every other axis type
            // uses the general one.
            if (config.GetChipFragAxis() == ChipFragAxisType.XZ)
            {
                return new ChipFragmentationPrgPerRevXz(config);
            }
            else
            {
                return new ChipFragmentationPrg(config);
            }
        }

        /// <summary>
        /// 切屑分断用のマクロ呼び出しブロックを作る
        /// </summary>
        /// <param name="config"></param>
        /// <param name="baseCond"></param>
        /// <returns></returns>
        private static string GetMacroG01(ChipFragPrgConfig config,
            PrgCondition baseCond)
        {
            var condSeq = new PrgConditionSeq(baseCond);
            var macroNoG1 = condSeq.GetMacroNoG1();

            // Builds one axis word per target axis in AxisList order, for example X and Z give
            // "X<endX>Z<endZ>".
            var jogTarget =
                 config.TargetAxis.AxisList.Select(x =>
                     McAxisTypeMixIn.Name(x) + config.TargetAxis.GetAxisInfo(x).EndStr
                 ).JoinStr("");

            var s =  config.GetSStr();
            var f =  config.GetFStr();

            // The result has the form "G65P<macro>X..Z..F..S..I..K..Q..(SELSAREN-MICS BEFORE
            // <original block>)", with one axis word per target axis in AxisList order.
            return "G65P" + macroNoG1 + jogTarget + "F" + f + "S" + s + "I" + config.IStr +
                    "K" + config.KStr + "Q" + config.QStr + "(SELSAREN-MICS BEFORE " + config.GxxBlock + ")";
        }

        private static string GetMacroG73G81G83(ChipFragPrgConfig config,
            PrgCondition baseCond)
        {
            var macroNoG173 = baseCond.FixedCycleMacroNo;

            // Fixed-cycle output requires FixedCycleEnable; otherwise it throws.
            if (!baseCond.FixedCycleEnable)
            {
                Program.ThrowException("Unexpect case FixedCycleEnable");
            }

            var info = config.BlockVarInfos;

            // Each of X, Y, Z and R takes the first matching variable of the original block, with
            // its value text copied as written; absent letters are left out.
            var x = info.FirstOrDefault(xx => xx.VariableChar == 'X');
            var y = info.FirstOrDefault(yy => yy.VariableChar == 'Y');
            var z = info.FirstOrDefault(zz => zz.VariableChar == 'Z');
            var r = info.FirstOrDefault(rr => rr.VariableChar == 'R');
            var strX = x != null ? "X" + x.ValueStr : "";
            var strY = y != null ? "Y" + y.ValueStr : "";
            var strZ = z != null ? "Z" + z.ValueStr : "";
            var strR = r != null ? "R" + r.ValueStr : "";

            // C98 wins when both 98 and 99 are in the modal list; with neither, no C word is
            // added.
            var strC = config.ModalGList.Contains(98) ?
                "C98" : config.ModalGList.Contains(99) ?
                "C99" : "";

            var s = "S" + config.GetSStr();
            var f = "F" + config.GetFStr();


            var i = "I" + config.IStr;
            var k = "K" + config.KStr;
            var q = "Q" + config.QStr;

            return "G65P" + macroNoG173 +
                strX + strY + strZ + strR + strC +
                f + s + i + k + q + "(SELSAREN-MICS BEFORE " + config.GxxBlock + ")";
        }

        private static string GetTuneMacroG01(ChipFragPrgConfig config,
            PrgCondition baseCond)
        {
            // Only the single axis config.Axis is written and no K word is added, unlike
            // GetMacroG01.
            var g65No = baseCond.TuneMacroNo;

            var endStr = config.GetEndStr();
            var s = config.GetSStr();
            var f = config.GetFStr();
            var eb = "(SELSAREN-MICS SHINPUKU CHOSEI BEFORE " + config.GxxBlock + ")";
            //モーダルは使わない
            return $@"G65P{g65No}{McAxisTypeMixIn.Name(config.Axis)}{endStr}F{f}S{s}I{config.IStr}Q{config.QStr}{eb}";
        }


        /// <summary>
        /// ブロックのF、SがMC変数で指令されていれば、その変数を返す
        /// </summary>
        /// <param name="span"></param>
        /// <param name="cutResult"></param>
        /// <returns></returns>
        public static (string sMcVar, string fMcVar) GetSpeedMcVar(PrgSpan span, ICutResult cutResult)
        {
            // Reads the parsed variables of the span's block from the target path's program.
            var blockList = cutResult.PrgCodes[cutResult.TargetPathNo][span.PrgName].VariableValues.
            ValueOrDefault(span.BlockNo);

            if (blockList == null)
            {
                // A block with no variable info throws with message 1.
                Program.ThrowException(ResStr(1));
            }

            // A missing F or S word falls back to an empty info, which is not an MC variable, so
            // it yields "".
            var f = blockList.FirstOrDefault(x => x.VariableChar.Equals('F')) ?? new McPrgBlockVariableInfo();
            var s = blockList.FirstOrDefault(x => x.VariableChar.Equals('S')) ?? new McPrgBlockVariableInfo();

            var fMcVar = f.ValueIsMcVar ? f.ValueStr : "";
            var sMcVar = s.ValueIsMcVar ? s.ValueStr : "";

            return (sMcVar, fMcVar);
        }

        public static TargetAxis GetTargetAxis(PrgSpan span, ICutResult cutResult, double minCoeff)
        {
            // Builds the target axis from the span, the cut result and the minimum-unit
            // coefficient.
            return new TargetAxis(span, cutResult, minCoeff);
        }

        private static string ResStr(int no)
        {
            // Messages are looked up by this class's name and the given number.
            return Program.ResStr.Get(nameof(CalcPrgSeq), no);
        }
    }
}
