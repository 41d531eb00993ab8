/*
 * Offers a shared ja-JP culture and a test that compares a culture's name with it.
 */
using System.Globalization;

namespace Ralvero.Common.Data
{
    public static partial class CultureInfoMixIn
    {
        public static CultureInfo Japan { get; } = new CultureInfo("ja-JP");

        public static bool IsJapan(this CultureInfo culture) => culture.Name == Japan.Name;
    }
}
