/*
 * Decides whether program comment info has to be edited before output. CheckPrgCommentInfo acts
 * only when file output is on and a requested program number is either the main program or a
 * program found by GetInfoExistPrgList. In that case it runs CheckPgCommentInfo, which scans the
 * same candidate list: the main program first, then the program names of the target path's spans,
 * without duplicates. CheckPgCommentInfo takes the first program with any comment-info entry and
 * returns early if every required entry is present. Otherwise it fills an OutPgCommentInfo from
 * that program and opens the edit form. ExistPrgCode carries the found program from the scan to
 * the form fill.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Ralvero.Common.Data;
using Ralvero.VALVARIO.KMLib.Mc.PrgCommentInfos;
using Ralvero.VALVARIO.KMLib.Work;
using Ralvero.VALVARIO.KMLib.WorkMaterials;
using GalleVio;
using GalleVio.Enums;
using GalleVio.SqlServerModel;
using MachineInfo = Ralvero.VALVARIO.KMLib.MachineInfo;

namespace Ralvero.VALVARIO.KMLib.Mc
{
    public class McPgCheckSeq
    {
        /// <summary>
        /// Set on each CheckPgCommentInfo call. CheckPrgCommentInfo creates a fresh instance every
        /// time, so nothing carries over between calls.
        /// </summary>
        private McPrgCode ExistPrgCode { get; set; }

        public static (bool ret, OutPgCommentInfo outPgInfo) CheckPrgCommentInfo(Form owner,
            bool fileOutput, List<string> prgNos, ICutResult result, WorkMaterialSelectArgs selectArgs)
        {
            OutPgCommentInfo outPgInfo = null;
            var existPrgList = GetInfoExistPrgList(result.Mc, result);

            // Both sides of the OR need prgNos, but no check happens at all unless fileOutput is
            // true.
            if ((prgNos.Any(x => x.Equals(result.MainPrgName))
                 || existPrgList.Any(prgNos.Contains)) && fileOutput)
            {
                var data = new McPgCheckSeq().CheckPgCommentInfo(owner, result.Mc, result, selectArgs);
                var ret = data.ret;
                outPgInfo = data.outPgInfo;

                // A false result from the form is passed back together with whatever outPgInfo it
                // produced.
                if (ret.Not())
                    return (false, outPgInfo);
            }

            // True with a null outPgInfo means that either no check was needed or every required
            // entry already existed.
            return (true, outPgInfo);
        }

        public static List<string> GetInfoExistPrgList(MachineInfo info, ICutResult result)
        {
            var lastPrgList = new List<string>();
            var pathResult = result.TargetPathResult;
            var prgCodes = result.PrgCodes[result.TargetPathNo];
            var mainPrgName = new List<string> { result.MainPrgName };

            // Union already removes duplicates, so Distinct has no further effect. The main
            // program stays first in the order.
            foreach (var prgName in mainPrgName.Union(pathResult.PrgSpans.Select(x => x.PrgName)).Distinct().ToList())
            {
                var prgCode = prgCodes[prgName];
                if (prgCode.Count > 0)
                {
                    // Programs whose code infos cannot be set are skipped. An empty parts-number
                    // format list is passed.
                    if (prgCode.SetPrgCodeInfos(info.MajorType, new List<PartsNoFormat>()).Not())
                        continue;
                    
                    // A program is listed when at least one comment-info entry exists, that is,
                    // when not all of them are false.
                    var isAll = prgCode.PrgCodeInfoCommentExists.All(x => x.Value.Not());
                    if (isAll.Not())
                        lastPrgList.Add(prgName);
                }
            }
            return lastPrgList.Distinct().ToList();

        }

        public (bool ret, OutPgCommentInfo outPgInfo) CheckPgCommentInfo(Form owner, MachineInfo info,
             ICutResult result, WorkMaterialSelectArgs workMaterialSelectArgs)
        {
            var pathResult = result.TargetPathResult;
            var prgNameList = new List<string> { result.MainPrgName }.Union(pathResult.PrgSpans.Select(x => x.PrgName)).Distinct().ToList();


            var prgCodes = result.PrgCodes[result.TargetPathNo];
            McPrgCode existPrgCode = null;
            var existPgName = "";
            foreach (var prgName in prgNameList)
            {
                var prgCode = prgCodes[prgName];
                if (prgCode.Count > 0)
                {
                    if (prgCode.SetPrgCodeInfos(info.MajorType, new List<PartsNoFormat> { }).Not())
                        continue;
                    
                    var isAll = prgCode.PrgCodeInfoCommentExists.All(x => x.Value.Not());
                    if (isAll.Not())
                    {
                        existPrgCode = prgCode;
                        existPgName = prgName;
                        // Break keeps the first match in list order, so the main program wins over
                        // span programs.
                        break;
                    }
                }
            }

            ExistPrgCode = existPrgCode;

            // Comparing with true turns the null from a missing program into false. dcIsExist is
            // true only when every entry whose key is in GetAllWithoutAncInfo is present.
            var dcIsExist = ExistPrgCode?.PrgCodeInfoCommentExists
                .Where(x => PrgCodeInfoTypeMixin.GetAllWithoutAncInfo().Contains(x.Key)).All(x => x.Value) == true;
            // After the double negation, this returns early only when a program was found and all
            // of its required entries exist.
            if ((ExistPrgCode == null || dcIsExist.Not()).Not())
                return (true, null);

            var outPgInfo = new OutPgCommentInfo();
            // When no program has comment info, the output is named after the main program.
            outPgInfo.OutPgName = existPgName.IsNullOrEmpty() ? result.MainPrgName : existPgName;
            outPgInfo.OutPrgList = prgNameList.ToList();

            var existPrgCodeInfos = ExistPrgCode;
            if (existPrgCodeInfos != null)
            {
                // The keys are iterated over a copied list because the loop writes back into the
                // same dictionary. Keys without a comment keep the value OutPgCommentInfo started
                // with.
                var outPutKeyList = outPgInfo.PrgCodeInfos.Keys.ToList();

                foreach (var key in outPutKeyList)
                {
                    var flag = existPrgCodeInfos.PrgCodeInfoCommentExists[key];
                    if (flag.Not())
                        continue;

                    string value = existPrgCodeInfos.PrgCodeInfos[key];
                    if (key.Equals(PrgCodeInfoType.DcRange) &&
                        existPrgCodeInfos.PrgCodeInfos[
                            PrgCodeInfoType.DcRangeNo].IsNullOrEmpty().Not())
                    {
                        // DcRange and DcRangeNo are joined with a hyphen only when DcRangeNo is
                        // non-empty; for example, "A" and "3" become "A-3".
                        value = $"{existPrgCodeInfos.PrgCodeInfos[PrgCodeInfoType.DcRange]}-{existPrgCodeInfos.PrgCodeInfos[PrgCodeInfoType.DcRangeNo]}";
                    }

                    outPgInfo.PrgCodeInfos[key] = value;
                }
            }

            return this.ShowInfoEditForm(owner, outPgInfo, workMaterialSelectArgs);
        }

        private (bool ret, OutPgCommentInfo outPgInfo) ShowInfoEditForm(Form owner,
            OutPgCommentInfo pgInfo, WorkMaterialSelectArgs workMaterialSelectArgs)
        {
            return PgCommentInfoEditForm.Show(owner, pgInfo, workMaterialSelectArgs);
        }
    }
}
