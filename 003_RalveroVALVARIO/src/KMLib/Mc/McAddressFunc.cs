/*
 * Maps a device symbol to a fixed numeric index: "G" through "Z" give 0 to 13 in the order of the
 * cases, and any other input gives -1.
 */
namespace Ralvero.VALVARIO.KMLib.Mc
{
    /// <summary>
    /// アドレスに関する関数
    /// </summary>
    public static class McAddressFunc
    {
        /// <summary>
        /// 2文字で指定された装置コードを数値に変換する
        /// </summary>
        /// <param name="str">1-2文字の装置記号</param>
        public static short GetDeviceValue(string str)
        {
            // Matching is exact and case-sensitive, so lowercase, padded or two-character strings,
            // an empty string and null all fall through to the default of -1.
            switch (str)
            {
                case "G": return 0;
                case "F": return 1;
                case "Y": return 2;
                case "X": return 3;
                case "A": return 4;
                case "R": return 5;
                case "T": return 6;
                case "K": return 7;
                case "C": return 8;
                case "D": return 9;
                case "M": return 10;
                case "N": return 11;
                case "E": return 12;
                case "Z": return 13;
                default: return -1; // 装置が規定外
            }
        }
    }
}
