/*
 * Extension methods that decide whether two process descriptions name the same model. A
 * description counts as valid for a model only when its parts number and process name are both
 * non-empty and the process name is not a default process according to McPrgInfo.IsDefaultProcess.
 * Valid descriptions match on parts number, process name and main program, ignoring case.
 * Descriptions without valid process info match on main program alone, and a valid one never
 * equals one without. The same rule is written twice, once for each IProcessInfo interface,
 * because their field names differ. ToProcessKeyForModel builds a colon-joined key and does not
 * apply the validity rule.
 */
using Ralvero.Common.Data;
using Ralvero.VALVARIO.KMLib.OperationForecasts;
using GalleVio;
using GalleVio.SqlServerModel;
using System.Collections.Generic;

namespace Ralvero.VALVARIO.KMLib.Mc
{
    /// <summary>
    /// 機種を扱うクラス
    /// </summary>
    public static class McProcessModelMixin
    {
        /// <summary>
        /// 等しいか
        /// </summary>
        /// <param name="model1">モデル情報</param>
        /// <param name="model2">モデル情報</param>
        /// <returns>等しいか</returns>
        public static bool EqualsModelProcess(this McProcessModelInfo model1, McProcessModelInfo model2)
        {
            // Delegates to EqualsProcessInfoForModel, so the validity rule and the fields compared
            // are the same as in that method.
            return model1.EqualsProcessInfoForModel(model2);
        }

        /// <summary>
        /// 等しいか
        /// </summary>
        /// <param name="model">モデル情報</param>
        /// <param name="processName">工程名</param>
        /// <param name="partsNum">品番</param>
        /// <param name="mainPrgNo">メインNCプログラム</param>
        /// <returns>等しいか</returns>
        public static bool EqualsModelProcess(this McProcessModel model, string processName, string partsNum, string mainPrgNo)
        {
            // The same validity test as ValidProcessInfoForModel, applied here to the loose
            // arguments; for example, an empty processName makes the arguments invalid, so only
            // mainPrgNo is compared.
            var isValidProcessInfo = partsNum.IsNullOrEmpty().Not() && processName.IsNullOrEmpty().Not() && McPrgInfo.IsDefaultProcess(processName).Not();
            // A mixed pair is unequal even when the main programs match; for example, a model with
            // parts "P1" and process "OP10" compared with an empty partsNum returns false here.
            if (model.ValidProcessInfoForModel() != isValidProcessInfo) { return false; }
            if (isValidProcessInfo)
            {
                return
                    model.PartsNum.EqualsIgnoreCase(partsNum)
                    && model.ProcessName.EqualsIgnoreCase(processName)
                    && model.MainPrgNo.EqualsIgnoreCase(mainPrgNo);
            }
            else
            {
                // Both sides lack valid process info, so the main program number alone decides
                // equality.
                return
                    model.MainPrgNo.EqualsIgnoreCase(mainPrgNo);
            }
        }

        /// <summary>
        /// 等しいか
        /// </summary>
        public static bool EqualsProcessInfoForModel(this GalleVio.AutomaticProductionLoads.IProcessInfo info1, GalleVio.AutomaticProductionLoads.IProcessInfo info2)
        {
            // Rejects a pair where only one side has full process info.
            if (info1.ValidProcessInfoForModel() != info2.ValidProcessInfoForModel()) { return false; }

            // After the check above, info2 has the same validity as info1, so testing info1 alone
            // picks the branch for both sides.
            if (info1.PartsNum.IsNullOrEmpty().Not() && info1.ProcessName.IsNullOrEmpty().Not() && McPrgInfo.IsDefaultProcess(info1.ProcessName).Not())
            {
                return
                    info1.PartsNum.EqualsIgnoreCase(info2.PartsNum)
                    && info1.ProcessName.EqualsIgnoreCase(info2.ProcessName)
                    && info1.MainProgramName.EqualsIgnoreCase(info2.MainProgramName);
            }
            else
            {
                return
                    info1.MainProgramName.EqualsIgnoreCase(info2.MainProgramName);
            }
        }

        /// <summary>
        /// プロセス情報をモデルとしての文字列にして返す
        /// </summary>
        public static string ProcessInfoModelStr(this GalleVio.AutomaticProductionLoads.IProcessInfo info)
        {
            if (info.PartsNum.IsNullOrEmpty().Not() && info.ProcessName.IsNullOrEmpty().Not() && McPrgInfo.IsDefaultProcess(info.ProcessName).Not())
            {
                // Example: parts "P1", process "OP10" and main program "O1000" give
                // "P1_OP10_O1000"; if the process name is empty or a default process, the result
                // is just "O1000".
                return info.PartsNum + "_" + info.ProcessName + "_" + info.MainProgramName;
            }
            else
            {
                return info.MainProgramName;
            }
        }



        /// <summary>
        /// 等しいか
        /// </summary>
        public static bool EqualsProcessInfoForModel(this GalleVio.IProcessInfo info1, GalleVio.IProcessInfo info2)
        {
            // Same rule as the overload above, but it reads PartsCode and MainPrgName from this
            // interface.
            if (info1.ValidProcessInfoForModel() != info2.ValidProcessInfoForModel()) { return false; }

            // info2 already has the same validity as info1, so only info1 is tested here.
            if (info1.PartsCode.IsNullOrEmpty().Not() && info1.ProcessName.IsNullOrEmpty().Not() && McPrgInfo.IsDefaultProcess(info1.ProcessName).Not())
            {
                return
                    info1.PartsCode.EqualsIgnoreCase(info2.PartsCode)
                    && info1.ProcessName.EqualsIgnoreCase(info2.ProcessName)
                    && info1.MainPrgName.EqualsIgnoreCase(info2.MainPrgName);
            }
            else
            {
                return
                    info1.MainPrgName.EqualsIgnoreCase(info2.MainPrgName);
            }
        }


        /// <summary>
        /// The validity rule that the comparisons above rely on, using PartsNum.
        /// </summary>
        private static bool ValidProcessInfoForModel(this GalleVio.AutomaticProductionLoads.IProcessInfo info) => info.PartsNum.IsNullOrEmpty().Not() && info.ProcessName.IsNullOrEmpty().Not() && McPrgInfo.IsDefaultProcess(info.ProcessName).Not();

        /// <summary>
        /// The same validity rule for the other interface, using PartsCode.
        /// </summary>
        private static bool ValidProcessInfoForModel(this GalleVio.IProcessInfo info) => info.PartsCode.IsNullOrEmpty().Not() && info.ProcessName.IsNullOrEmpty().Not() && McPrgInfo.IsDefaultProcess(info.ProcessName).Not();

        /// <summary>
        /// Process・Mainでキー化する
        /// </summary>
        public static string ToProcessKeyForModel(this GalleVio.IProcessInfo info1)
        {
            // Each empty field is skipped instead of leaving a blank slot, and default process
            // names are kept; for example, an empty PartsCode with "OP10" and "O1000" gives
            // "OP10:O1000".
            var list = new List<string>();
            if (info1.PartsCode.IsNullOrEmpty().Not()) { list.Add(info1.PartsCode); }
            if (info1.ProcessName.IsNullOrEmpty().Not()) { list.Add(info1.ProcessName); }
            if (info1.MainPrgName.IsNullOrEmpty().Not()) { list.Add(info1.MainPrgName); }

            return list.JoinStr(":");
        }
    }
}
