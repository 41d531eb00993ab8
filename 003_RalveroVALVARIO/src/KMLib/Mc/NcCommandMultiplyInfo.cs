/*
 * Holds an NC command multiplier code and a flag telling whether it is set. Codes in two ranges
 * map to a factor, and every other code counts as invalid.
 */
using Ralvero.Common.Data;

namespace Ralvero.VALVARIO.KMLib.Mc
{
    /// <summary>
    /// NC命令倍率情報
    /// </summary>
    public struct NcCommandMultiplyInfo
    {
        /// <summary>
        /// 値を有効にする
        /// </summary>
        public bool HasParam { get; private set; }

        /// <summary>
        /// 倍率指令値（CODE * 0.5）
        /// </summary>
        public byte Param { get; private set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="param">倍率コード</param>
        public NcCommandMultiplyInfo(byte param)
        {
            this.Param = param;
            // HasParam becomes true even for a code outside both ranges, so IsValid has to be
            // checked separately.
            this.HasParam = true;
        }

        /// <summary>
        /// 値を更新
        /// </summary>
        /// <param name="param">倍率コード</param>
        public void SetParam(byte param)
        {
            this.Param = param;
            this.HasParam = true;
        }

        /// <summary>
        /// 値をクリア
        /// </summary>
        public void ClearParam()
        {
            // Zero lies in neither range, so after clearing IsValid is false and GetValue returns
            // 0.0.
            this.Param = 0;
            this.HasParam = false;
        }

        /// <summary>
        /// 指定可能範囲1
        /// </summary>
        private Range<byte> ParamRange1
        {
            get { return new Range<byte>(1, 96); }
        }

        /// <summary>
        /// 指定可能範囲2
        /// </summary>
        private Range<byte> ParamRange2
        {
            get { return new Range<byte>(101, 127); }
        }

        /// <summary>
        /// 指定値が有効かどうか
        /// </summary>
        public bool IsValid
        {
            // Codes between the two ranges, such as 97 to 100, as well as 0 and anything above
            // 127, are invalid.
            get { return this.ParamRange1.Contains(this.Param) || this.ParamRange2.Contains(this.Param); }
        }

        /// <summary>
        /// 現在の値
        /// </summary>
        /// <returns>現在の値</returns>
        public double GetValue()
        {
            // Example: code 5 gives 5 / 2.0 = 2.5, code 104 gives 1.0 / 4 = 0.25, and invalid
            // codes give 0.0. The division by 2.0 keeps the halves.
            if (this.ParamRange1.Contains(this.Param))
                return this.Param / 2.0;
            else if (this.ParamRange2.Contains(this.Param))
                return 1.0 / (this.Param - 100);
            else
                return 0.0;
        }
    }
}
