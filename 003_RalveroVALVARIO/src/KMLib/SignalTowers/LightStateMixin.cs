/*
 * Extends the LightState enum with resource-backed display names and marks, fixed identifier keys,
 * and the conversion that turns a decoded 3-bit field into a state. FromBit is what
 * LightColorMixin.DataToLightState calls after masking, and the other methods describe the
 * resulting state. Name, Mark and Key each throw ArgumentOutOfRangeException for any value that is
 * not None, Off, On or Flashing.
 */
using System;
using System.Collections.Generic;
using Ralvero.Common.Data;

namespace Ralvero.VALVARIO.KMLib.SignalTowers
{
    #region マスター定義

    /// <summary>
    /// 制御灯状態を拡張するクラス
    /// </summary>
    public static class LightStateMixin
    {
        #region 静的メソッド

        /// <summary>
        /// すべての制御灯状態リストを取得
        /// </summary>
        /// <returns>制御灯状態リスト</returns>
        public static List<LightState> GetAll()
        {
            return EnumMixIn.GetAll<LightState>();
        }

        /// <summary>
        /// 「なし」を除くすべての制御灯状態リストを取得
        /// </summary>
        /// <returns>制御灯状態リスト</returns>
        public static List<LightState> GetAllWithoutNone()
        {
            List<LightState> wList = GetAll();
            // Remove drops only the first None in the list and leaves the list unchanged if None
            // is absent.
            wList.Remove(LightState.None);
            return wList;
        }

        #endregion

        #region 拡張メソッド

        /// <summary>
        /// 制御灯状態の名称を取得
        /// </summary>
        /// <param name="type">制御灯状態インスタンス</param>
        /// <returns>制御灯状態名称</returns>
        public static string Name(this LightState type)
        {
            switch (type)
            {
                case LightState.None:
                    // Name uses resource numbers 1–4 and Mark uses 5–8 of the same "LightState"
                    // section, so the two ranges must stay distinct.
                    return ResStr(1);
                case LightState.Off:
                    return ResStr(2);
                case LightState.On:
                    return ResStr(3);
                case LightState.Flashing:
                    return ResStr(4);
                default:
                    throw new ArgumentOutOfRangeException("type", type, null);
            }
        }

        /// <summary>
        /// 制御灯状態のマークを取得
        /// </summary>
        /// <param name="type">制御灯状態インスタンス</param>
        /// <returns>制御灯状態マーク</returns>
        public static string Mark(this LightState type)
        {
            switch (type)
            {
                case LightState.None:
                    return ResStr(5);
                case LightState.Off:
                    return ResStr(6);
                case LightState.On:
                    return ResStr(7);
                case LightState.Flashing:
                    return ResStr(8);
                default:
                    throw new ArgumentOutOfRangeException("type", type, null);
            }
        }

        /// <summary>
        /// 制御灯状態の識別子を取得
        /// </summary>
        /// <param name="type">制御灯状態インスタンス</param>
        /// <returns>制御灯状態識別子</returns>
        public static string Key(this LightState type)
        {
            switch (type)
            {
                // Keys are literal member names, not resource strings, so they stay the same
                // regardless of the resource table.
                case LightState.None:
                    return "None";
                case LightState.Off:
                    return "Off";
                case LightState.On:
                    return "On";
                case LightState.Flashing:
                    return "Flashing";
                default:
                    throw new ArgumentOutOfRangeException("type", type, null);
            }
        }
        public static LightState FromBit(int value)
        {
            // The integer is cast without a range check; from DataToLightState it is always 0–7,
            // and a number matching no member passes through as an unnamed enum value, on which
            // Name, Mark and Key throw.
            return (LightState) value;
        }
        #endregion

        #region 静的メソッド

        /// <summary>
        /// リソース文字列取得
        /// </summary>
        /// <param name="no">文字列No</param>
        /// <returns>リソース文字列</returns>
        private static string ResStr(int no)
        {
            // Same lookup pattern as LightColorMixin.ResStr, but in the "LightState" section.
            return App.ResStr.Get("LightState",no);
        }

        #endregion
    }

    #endregion
}
