/*
 * Wraps a tool-life macro number: values from 1 to 99999 are valid, -1 passes the input check as
 * unset, and only valid numbers are written out.
 */
namespace Ralvero.VALVARIO.KMLib.ToolRelated
{
    /// <summary>
    /// 工具寿命マクロ番号 (-1 = not linked)
    /// </summary>
    public class ToolLifeMacroNo
    {
        public const int Min = 1;
        public const int Max = 99999;

        public ToolLifeMacroNo(int value) { Value = value; }

        public int Value { get; set; }

        public bool IsValid() => Min <= Value && Value <= Max;

        /// <summary>未設定 (-1) か範囲内なら True</summary>
        public bool InputRangeCheck() => Value == -1 || IsValid();

        /// <summary>
        /// -1, 0 and 100000 all give "".
        /// </summary>
        public string ToWriteStr() => IsValid() ? Value.ToString() : "";
    }
}
