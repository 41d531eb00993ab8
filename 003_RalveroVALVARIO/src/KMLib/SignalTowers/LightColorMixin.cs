/*
 * Extends the LightColor enum with lookups for display name, fixed key, drawing color and bit
 * offset, and decodes one color's lamp state from a packed 16-bit word. DataToLightState uses
 * BitShiftValue to find a 3-bit field for each color and passes the extracted bits to
 * LightStateMixin.FromBit. Display names come from the "LightColor" resource section through
 * ResStr, while Key values are fixed literals. Every per-color switch throws
 * ArgumentOutOfRangeException for values outside the six named members.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Ralvero.Common.Data;

namespace Ralvero.VALVARIO.KMLib.SignalTowers
{
    #region マスター定義

    /// <summary>
    /// 制御灯色を拡張するクラス
    /// </summary>
    public static class LightColorMixin
    {
        #region 静的メソッド

        /// <summary>
        /// すべての制御灯色をリストで取得
        /// </summary>
        /// <param name="addNone">「なし」を追加するかどうか</param>
        /// <returns>制御灯色リスト</returns>
        public static List<LightColor> GetAll(bool addNone = false)
        {
            // None is filtered out first so that, when requested, it can be placed at a known
            // position rather than wherever EnumMixIn.GetAll lists it.
            List<LightColor> list = EnumMixIn.GetAll<LightColor>()
                .Where(x => x != LightColor.None)
                .ToList();
            if (addNone)
            {
                // Index 0 makes None the first entry, ahead of the colors in their enumerated
                // order; with addNone false the list contains no None at all.
                list.Insert(0, LightColor.None);
            }
            return list;
        }

        #endregion

        #region 拡張メソッド

        /// <summary>
        /// ビットシフトする値（右方向）を取得
        /// </summary>
        /// <param name="type">制御灯色インスタンス</param>
        /// <returns>ビットシフトする値（右方向）</returns>
        public static int BitShiftValue(this LightColor type)
        {
            // Offsets step by 3 from White at bit 0 up to Red at bit 12, so each color owns a
            // 3-bit field of the ushort read by DataToLightState and bit 15 is never covered; None
            // shares offset 0 with White and therefore reads White's field.
            switch (type)
            {
                case LightColor.Red:
                    return 12;
                case LightColor.Yellow:
                    return 9;
                case LightColor.Green:
                    return 6;
                case LightColor.Blue:
                    return 3;
                case LightColor.White:
                    return 0;
                case LightColor.None:
                    return 0;
                default:
                    throw new ArgumentOutOfRangeException("type", type, null);
            }
        }

        /// <summary>
        /// 制御灯色の名称を取得
        /// </summary>
        /// <param name="type">制御灯色インスタンス</param>
        /// <returns>制御灯色名称</returns>
        public static string Name(this LightColor type)
        {
            switch (type)
            {
                case LightColor.Red:
                    // Resource numbers 1 to 6 of the LightColor section must exist, one per member
                    // including None.
                    return ResStr(1);
                case LightColor.Yellow:
                    return ResStr(2);
                case LightColor.Green:
                    return ResStr(3);
                case LightColor.Blue:
                    return ResStr(4);
                case LightColor.White:
                    return ResStr(5);
                case LightColor.None:
                    return ResStr(6);
                default:
                    throw new ArgumentOutOfRangeException("type", type, null);
            }
        }

        /// <summary>
        /// 制御灯色の識別子を取得
        /// </summary>
        /// <param name="type">制御灯色インスタンス</param>
        /// <returns>制御灯色識別子</returns>
        public static string Key(this LightColor type)
        {
            // Unlike Name, these identifiers are literals that do not depend on resources; None
            // maps to "---" rather than to its member name.
            switch (type)
            {
                case LightColor.Red:
                    return "Red";
                case LightColor.Yellow:
                    return "Yellow";
                case LightColor.Green:
                    return "Green";
                case LightColor.Blue:
                    return "Blue";
                case LightColor.White:
                    return "White";
                case LightColor.None:
                    return "---";
                default:
                    throw new ArgumentOutOfRangeException("type", type, null);
            }
        }

        /// <summary>
        /// 制御灯色のカラーを取得
        /// </summary>
        /// <param name="type">制御灯色インスタンス</param>
        /// <returns>カラー</returns>
        public static System.Drawing.Color Color(this LightColor type)
        {
            // Every color is fully opaque (alpha 255); the three arguments after it are the red,
            // green and blue components.
            switch (type)
            {
                case LightColor.Red:
                    return System.Drawing.Color.FromArgb(255, 237, 18, 0);
                case LightColor.Yellow:
                    return System.Drawing.Color.FromArgb(255, 255, 204, 0);
                case LightColor.Green:
                    return System.Drawing.Color.FromArgb(255, 34, 173, 56);
                case LightColor.Blue:
                    return System.Drawing.Color.FromArgb(255, 0, 160, 232);
                case LightColor.White:
                    return System.Drawing.Color.FromArgb(255, 255, 255, 255);
                case LightColor.None:
                    return System.Drawing.Color.FromArgb(255, 29, 32, 37);
                default:
                    throw new ArgumentOutOfRangeException("type", type, null);
            }
        }

        public static LightState DataToLightState(this LightColor type, ushort value)
        {
            // Worked example: for Yellow the shift is 9, so value 0x0A00 (2560) >> 9 = 5, then 5 &
            // 7 = 5, and FromBit receives 5.
            int bitShiftCount = LightColorMixin.BitShiftValue(type);
            ushort work = (ushort)((ushort)value >> bitShiftCount);
            // The mask keeps bits 0–2 only, dropping the fields of colors with larger offsets that
            // the shift left above them; fields at smaller offsets were already shifted out.
            work = (ushort)(work & 7);
            return LightStateMixin.FromBit(work);
        }
        #endregion

        #region 内部メソッド

        /// <summary>
        /// リソース文字列取得
        /// </summary>
        /// <param name="no">文字列No</param>
        /// <returns>リソース文字列</returns>
        private static string ResStr(int no)
        {
            // Looks up entry no in the "LightColor" section of App.ResStr.
            return App.ResStr.Get("LightColor", no);
        }

        #endregion
    }

    #endregion
}
