/*
 * Builds and reads a viewer start-up link string that carries one MenuId value. FillPath passes
 * MenuId through CryptoString.Encrypto and appends it as a query parameter. Parse reverses this
 * with CryptoString.Decrypto. Parse returns null instead of throwing for any input it cannot read.
 */
using System;
using System.Linq;

using Ralvero.Common.Data;
using GalleVio;

namespace Ralvero.VALVARIO.KMLib.Viewers
{
    public class ViewerStartupUri
    {
        public string MenuId { get; set; } = "";

        /// <summary>リンク先情報を文字列に変換</summary>
        /// <returns></returns>
        public string FillPath
        {
            get
            {
                // MenuId defaults to an empty string, so the value passed to Encrypto here is
                // never null unless a caller sets it to null.
                var encryptoMenuId = CryptoString.Encrypto(this.MenuId);
                return $"selsaren-mics-viewer:?MenuId={encryptoMenuId}";
            }
        }
        /// <summary>メニューを指定している情報を持つか判定</summary>
        public bool HasMenuId => this.MenuId.IsNotEmpty();
        /// <summary>文字列をリンク先情報に変換</summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static ViewerStartupUri Parse(string str)
        {
            try
            {
                // Any string without this scheme prefix is rejected with null; the prefix check
                // ignores case.
                if (str.StartsWithIgnoreCase("selsaren-mics-viewer:").Not()) return null;
                var ret = new ViewerStartupUri();
                // Takes the text after '?' and splits it on '&' into name/value pairs. A repeated
                // parameter name makes ToDictionary throw, and the catch below turns that into
                // null.
                var dic = str.SplitTwo('?').Item2
                    .Split('&').Select(x => x.SplitTwo('='))
                    .ToDictionary(x => x.Item1, x => x.Item2);
                var value = dic.ValueOrDefault("MenuId");
                // When the MenuId parameter is absent, the default empty MenuId is kept, so
                // HasMenuId is false on the result.
                if (value != null) ret.MenuId = CryptoString.Decrypto(value);
                return ret;
            }
            catch { return null; }
        }
    }
}
