/*
 * Holds one signal tower's connection flag, MAC address string and per-color lamp states, and
 * compares a raw byte address against the stored one. The byte overload of EqualsMacAddress
 * formats its input with ToHexStrs and then compares strings, so MacAddress must be stored in that
 * same uppercase, separator-free form to match. ToStateStr renders the whole record using the Name
 * extensions of LightColor and LightState.
 */
using System;
using System.Collections.Generic;
using Ralvero.Common.Data;
using System.Linq;

namespace Ralvero.VALVARIO.KMLib.SignalTowers
{
    #region マスター単体クラス

    /// <summary>
    /// 信号タワー情報クラス
    /// </summary>
    [Serializable()]
    public class SignalTowerInfo 
    {
        #region プロパティ

        /// <summary>
        /// 取得済フラグ
        /// </summary>
        public bool IsConnected
        {
            get;
            set;
        }

        /// <summary>制御灯状態記録</summary>
        /// <value>状態</value>
        public Dictionary<LightColor, LightState> States
        {
            get;
            protected set;
        }

        public string MacAddress
        {
            get;
            set;
        }

        #endregion

        #region 初期化

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="isConnected">取得済みフラグ(true:取得済)</param>
        /// <param name="states">制御灯状態</param>
        public SignalTowerInfo(bool isConnected, Dictionary<LightColor, LightState> states)
        {
            this.IsConnected = isConnected;
            // The dictionary reference is stored as given, so the caller and this instance share
            // it; it may be null here, unlike after the parameterless constructor.
            this.States = states;
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <remarks>
        /// プロパティ初期有効時、使用する<BR/>
        /// 例）シリアライズ時
        /// </remarks>
        public SignalTowerInfo()
        {
            this.States = new Dictionary<LightColor, LightState>();
        }
        #endregion

        #region パブリックメソッド

        /// <summary>
        /// macアドレスの比較
        /// </summary>
        public bool EqualsMacAddress(IEnumerable<byte> addressBytes)
        {
            // Bytes {0x0A, 0xFF} become "0AFF"; a null sequence becomes an empty string.
            return this.EqualsMacAddress(ToHexStrs(addressBytes));
        }

        /// <summary>
        /// Macアドレスの比較
        /// </summary>
        public bool EqualsMacAddress(string addressStr)
        {
            // Ordinal, case-sensitive string equality; a null MacAddress matches only a null
            // argument, never the empty string from null bytes.
            return this.MacAddress == addressStr;
        }

        /// <summary>
        /// 状態を出力用文字列に変換
        /// </summary>
        public string ToStateStr()
        {
            string work = "";
            // Keys are copied to a list before iterating, and pairs are appended with no
            // separator, so two colors give "NameA=StateANameB=StateB".
            foreach (LightColor key in this.States.Keys.ToList())
            {
                  work += key.Name() + "=" + this.States[key].Name();
            }
            return string.Format("IsConnected ={0} MacAddress={1} State={2}", this.IsConnected, this.MacAddress, work);
        }
        #endregion

        #region スタティックメソッド

        public static string ToHexStrs(IEnumerable<byte> bytes)
        {
            if (bytes == null) return "";
            // The method group binds to the private byte overload; the pieces are joined through
            // JoinStr with an empty separator argument.
            return bytes.Select(ToHexStrs).JoinStr("");
        }

        private static string ToHexStrs(byte value)
        {
            // "X2" yields two uppercase hex digits with a leading zero, e.g. 10 becomes "0A".
            return value.ToString("X2");
        }

        #endregion
    }
    #endregion

}
