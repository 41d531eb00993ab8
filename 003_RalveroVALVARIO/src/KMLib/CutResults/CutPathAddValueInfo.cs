/*
 * Holds a sign flag and a target axis for a cut-path correction value, and lets callers compare or
 * copy both fields together to detect and apply edits.
 */
namespace Ralvero.VALVARIO.KMLib.CutResults
{
    public class CutPathAddValueInfo
    {
        /// <summary>
        /// 補正値は+か？
        /// </summary>
        public bool ValueIsPlus { get; set; } = true;
        /// <summary>
        /// 対象軸。 初期値は 未設定
        /// </summary>
        public string TargetAxis { get; set; } = "";


        /// <summary>
        /// Returns true if either field differs; a null info throws on the first comparison.
        /// </summary>
        public bool ValueChanged(CutPathAddValueInfo info)
        {
            if (ValueIsPlus != info.ValueIsPlus) return true;
            if (TargetAxis != info.TargetAxis) return true;

            return false;
        }


        public void CopyFrom(CutPathAddValueInfo info)
        {
            ValueIsPlus = info.ValueIsPlus;
            TargetAxis = info.TargetAxis;
        }
    }
}
