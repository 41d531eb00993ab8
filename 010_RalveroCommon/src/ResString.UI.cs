using System.Drawing;

namespace Ralvero.Common
{
    public partial class ResString
    {
        /// <summary>The fixed-pitch font for text laid out in columns.</summary>
        public static string FixFontName { get; set; } = FontFamily.GenericMonospace.Name;
    }

    public static partial class Utils
    {
        public static void Swap<T>(ref T a, ref T b)
        {
            var tmp = a;
            a = b;
            b = tmp;
        }
    }
}
