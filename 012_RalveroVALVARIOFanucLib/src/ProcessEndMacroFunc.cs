/*
 * Builds the list of process-end macro values for a cut result from the macro entries configured
 * in FanucConfig. GetProcessEndMacro first builds a map from macro number to value. It reuses
 * values already in res.LastMacroValues and reads the rest through the two delegates the caller
 * passes in, with one read per run of consecutive numbers found by GetRangeSet. It then makes one
 * ProcessEndMacroInfo for each configured entry left after RemoveNull, using double.MinValue where
 * no value was obtained. Any exception gives a failed result with an empty list.
 */
using Ralvero.Common.Data;
using Ralvero.VALVARIO.KML.Configs;
using Ralvero.VALVARIO.KMLib.Work;
using Ralvero.VALVARIO.NcLib;
using GalleVio.AzureDb;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Ralvero.VALVARIO.FanucLib
{

    /// <summary>
    /// 取得加工完成巨集值
    /// </summary>
    public static class ProcessEndMacroFunc
    {

        public static SuccessAnd<List<ProcessEndMacroInfo>> GetProcessEndMacro(
            CutResult res,
            FanucConfig config,
            Func<int, SuccessAnd<double>> oneMacroValFunc,
            Func<int, int, SuccessAnd<Dictionary<int, double>>> multiMacroValFunc
            )
        {
            try
            {
                var distinctMacroNums = Skin.Invoke(() =>
                {

                    //目標巨集結果集
                    Dictionary<int, double> dic = new Dictionary<int, double>();

                    //未啟用
                    if (config.ProcessEndSendMacroEnabled.Not())
                    {
                        // Entries are still output when the feature is disabled, but every value
                        // falls back to double.MinValue.
                        return dic;
                    }

                    //啟用
                    var enables = config.ProcessEndMacroInfos.Where(x => x.IsValid()).ToList();
                    if (enables.Any().Not())
                    {
                        return dic;
                    }

                    //取得資料
                    var notRecord = enables.Where(x => res.LastMacroValues.ContainsKey(x.MacroNum).Not()).ToList();
                    // Numbers not yet cached are grouped into consecutive runs, so 100 to 103 need
                    // one range read instead of four single reads.
                    var notRecordRangeSet = GetRangeSet(notRecord.Select(x => x.MacroNum));

                    var hasRecord = enables.Where(x => res.LastMacroValues.ContainsKey(x.MacroNum)).ToList();

                    //區間命令
                    foreach (var (Min, Max) in notRecordRangeSet)
                    {

                        if (Min == Max)
                        {
                            // A failed read is skipped, and that macro later falls back to
                            // double.MinValue.
                            var val = oneMacroValFunc(Min);
                            if (val.IsFail.Not())
                            {
                                dic.Add(Min, val.Value);
                            }
                        }
                        else
                        {
                            var vals = multiMacroValFunc(Min, Max);
                            if (vals.IsFail.Not())
                            {
                                dic.AddMany(vals.Value.ToArray());
                            }
                        }
                    }

                    //已有資料的
                    foreach (var one in hasRecord)
                    {
                        // The cached and read sets are split by the same ContainsKey test, so
                        // their keys do not clash. If two valid entries share a cached number, Add
                        // throws and the whole call returns the failure result.
                        dic.Add(one.MacroNum, res.LastMacroValues[one.MacroNum]);
                    }

                    return dic;
                });


                // Output follows the configured order, and entries that fail IsValid are included
                // too.
                var outs = config.ProcessEndMacroInfos.RemoveNull().ToList(x => new ProcessEndMacroInfo(
                        x.MacroName,
                        distinctMacroNums.ValueOrDefault(x.MacroNum, double.MinValue),
                        x.MacroNum
                        )
                    );

                return new SuccessAnd<List<ProcessEndMacroInfo>>(
                    true,
                    outs
                    );

            }
            catch (Exception ex)
            {
                Program.SetErr(ex);
                return new SuccessAnd<List<ProcessEndMacroInfo>>(
                    false,
                    new List<ProcessEndMacroInfo>()
                    );
            }

        }

        /// <summary>
        /// Turns numbers into inclusive runs of consecutive values. For example, 5, 3, 4, 9, 9
        /// become the distinct sorted list 3, 4, 5, 9 and then the pairs (3,5) and (9,9). Empty
        /// input gives an empty list.
        /// </summary>
        private static List<KeyValuePair<int, int>> GetRangeSet(IEnumerable<int> values)
        {
            var MinsMaxs = new List<KeyValuePair<int, int>>();
            int Min = int.MinValue;
            int Max = int.MinValue;

            foreach (var v in values.Distinct().OrderBy(x => x).ToList())
            {
                // int.MinValue in both bounds means no run has started yet.
                if (Min == int.MinValue && Max == int.MinValue)
                {
                    Min = Max = v;
                    continue;
                }

                // A value exactly one above Max extends the run; any gap closes the run and starts
                // a new one at v.
                if ((Max + 1).Equals(v))
                {
                    Max = v;
                    continue;
                }
                else
                {
                    MinsMaxs.Add(new KeyValuePair<int, int>(Min, Max));
                    Min = v;
                    Max = v;
                    continue;
                }

            }
            // Closes the last open run, which the loop never adds itself.
            if
             (
                Min.Equals(int.MinValue).Not()
                &&
                Max.Equals(int.MinValue).Not()
             )
            {
                MinsMaxs.Add(new KeyValuePair<int, int>(Min, Max));
            }


            return MinsMaxs;
        }

    }
}
