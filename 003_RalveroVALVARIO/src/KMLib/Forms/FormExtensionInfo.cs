/*
 * Tracks the lifetime of one WinForms form. The constructor hooks the form's Load, TextChanged and
 * FormClosed events. Load restamps the start time, TextChanged captures the caption once, and
 * closing raises a shared static event and then unhooks everything. GetActiveTime reports the
 * elapsed time unless ActiveTime was set explicitly.
 */
using System;

using System.Windows.Forms;

using Ralvero.Common;
using Ralvero.Common.Data;

namespace Ralvero.VALVARIO.KMLib.Forms
{
    public class FormExtensionInfo
    {
        /// <summary>
        /// The empty lambda lets the event be raised without a null check, even when nobody has
        /// subscribed.
        /// </summary>
        public static event System.EventHandler FormClosedCommon = (a, b) => { };

        /// <summary>
        /// 管理対象のForm
        /// </summary>
        public Form Form {get;private set;}

        /// <summary>
        /// 開始日時
        /// </summary>
        public System.DateTime LoadDate { get; private set; } = System.DateTime.Now;

        /// <summary>
        /// 画面起動時間
        /// </summary>
        public System.TimeSpan ActiveTime {get;set;}

        /// <summary>
        /// Formに表記されている日本語のテキスト。
        /// </summary>
        public string TextJp { get; set; } = "";

        /// <summary>
        /// 利用履歴を記録する場合はtrueにすること
        /// デフォルトはfalse
        /// </summary>
        public bool UsageHistorySupport { get; set; }

        public FormExtensionInfo(Form form)
        {
            Form = form;
            Form.FormClosed += Form_FormClosed;
            Form.TextChanged += Form_TextChanged;
            Form.Load += Form_Load;

        }

        /// <summary>
        /// The null check makes a second call a no-op. After the call the form no longer refers to
        /// this object through its events.
        /// </summary>
        void Term()
        {
            if(Form == null)
            {
                return;
            }
            Form.FormClosed -= Form_FormClosed;
            Form.TextChanged -= Form_TextChanged;
            Form.Load -= Form_Load;
            Form = null;
        }

        private void Form_FormClosed(object sender, FormClosedEventArgs e)
        {
            Skin.ExceptionIgnore(() =>
            {
                FormClosedCommon(this,e );
            });
            Term();
        }

        private void Form_Load(object sender, System.EventArgs e)
        {
            // This overwrites the construction-time value, so the elapsed time counts from when
            // the form actually loads.
            LoadDate = System.DateTime.Now;
        }


        private void Form_TextChanged(object sender, System.EventArgs e)
        {
            // Only the first non-blank caption is kept. Later caption changes are ignored unless
            // TextJp is cleared to blank again.
            if (TextJp.IsNullOrWhiteSpace())
            {
                TextJp = Form.Text?.RemoveWPipe() ?? "";
            }

        }


        /// <summary>
        /// 画面の起動時間を返却する
        /// 計算された値がActiveTimeにセットされている場合は
        /// こちらの時間が渡されます。
        /// </summary>
        /// <returns></returns>
        public System.TimeSpan GetActiveTime()
        {
            // A zero TimeSpan counts as unset, so setting ActiveTime to zero still falls back to
            // elapsed time. For example, a form loaded at 10:00 and queried at 10:05 returns five
            // minutes.
            if(ActiveTime != default(System.TimeSpan))
            {
                return ActiveTime;
            }
            return System.DateTime.Now - LoadDate;
        }  

    }
}
