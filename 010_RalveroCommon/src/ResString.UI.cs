/*
 * Swaps two variables passed by reference, through one temporary copy.
 */
using System.Drawing;

namespace Ralvero.Common
{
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
