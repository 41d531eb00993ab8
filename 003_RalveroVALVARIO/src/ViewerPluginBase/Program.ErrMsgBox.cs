using System;
using Ralvero.Common.UI;
using Ralvero.VALVARIO.KMLib;

namespace Ralvero.VALVARIO.ViewerPluginBase
{
    public static partial class Program
    {
        /// <summary>メッセージダイアログを表示します</summary>
        public static MsgBoxButtons ShowErrMsgBox(string msg, MsgBoxButtons buttons = MsgBoxButtons.OK)
            => App.ShowErrMsgBox(msg, buttons);

        /// <summary>メッセージダイアログを表示します</summary>
        public static MsgBoxButtons ShowErrMsgBox(Exception ex, MsgBoxButtons buttons = MsgBoxButtons.OK)
            => App.ShowErrMsgBox(ex, buttons);
    }
}
