/*
 * Small conversions: int and double are narrowed to short with overflow checking, a hex string is
 * parsed to int, and a list of pairs is walked with each pair's index.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

namespace Ralvero.Common.Data
{
    public static partial class IntMixIn
    {
        /// <summary>
        /// checked makes an out-of-range value such as 40000 throw OverflowException instead of
        /// wrapping to a negative short.
        /// </summary>
        public static short ToShort(this int value) => checked((short)value);
    }

    public static partial class DoubleMixIn
    {
        /// <summary>Rounded to the nearest short.</summary>
        public static short ToShort(this double value) => checked((short)Math.Round(value));
    }

    public static partial class StringMixIn
    {
        /// <summary>
        /// Surrounding spaces are trimmed, but HexNumber accepts no "0x" prefix, so "1F" gives 31
        /// while "0x1F" throws FormatException.
        /// </summary>
        public static int HexStrToInt(this string str) => int.Parse(str.Trim(), NumberStyles.HexNumber, CultureInfo.InvariantCulture);
    }

    public static partial class ListMixIn
    {
        /// <summary>Runs the action on each pair with its index.</summary>
        public static void ForEach<TKey, TValue>(this List<KeyValuePair<TKey, TValue>> list, Action<int, TKey, TValue> action)
        {
            for (var i = 0; i < list.Count; i++) { action(i, list[i].Key, list[i].Value); }
        }
    }
}
