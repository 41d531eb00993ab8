/*
 * Dialog for setting the parameters of automatic learning creation: it opens on the first page
 * that the sequence provides and passes the sequence to each page as it is navigated to. The
 * header is redrawn on Load and on every timer tick, and OK or Cancel sets DialogResult and closes
 * the dialog.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Ralvero.Common;
using Ralvero.Common.Data;
using Ralvero.Common.UI;

namespace Ralvero.VALVARIO.AbnormalDetectionAiPlugin
{
    /// <summary>異常検知AI 自動作成</summary>
    partial class MultiAutoLearningConfigForm : KMLib.Forms.KmDialogBase
    {
        private MultiAutoLearningSeq Seq { get; }
        internal MultiAutoLearningConfigForm(MultiAutoLearningSeq seq)
        {
            InitializeComponent();
            // In design mode this returns before Seq is assigned.
            if (KMLib.App.IsDesignMode)
                return;
            KMLib.Controls.Gui.Init(this);
            this.ChangeFont();
            this.RefreshTabIndex();
            
            this.btnCancel.Text = ResStr(1);
            this.Text = ResStr(2);
            this.header.Init(true);
            this.Seq = seq;
            // Seq is set first so the Navigating handler passes it on, and GetPages must yield at
            // least one entry, since First throws on an empty sequence.
            this.navigationFrame.Navigate(Seq.GetPages().First().CreateInstance() as Pages.CommonLearningPageBase);
        }
        private void Draw()
        {
            if (navigationFrame.CurrentPage is Pages.CommonLearningPageBase page)
                this.header.Draw(page);
        }
        private void ItemSelectFormBase_Load(object sender, EventArgs e)
        {
            // The dialog is resized to 0.8 of the screen before the first draw.
            this.MoveAndResizeByScreenRatio(0.8);
            Draw();
        }
        
        private void btnOk_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// Hands the shared sequence to the page being shown; pages of other types are skipped.
        /// </summary>
        private void navigationFrame_Navigating(object sender, Common.UI.NavigationFrame.NavigatingEventArgs e)
        {
            (e.Page as Pages.CommonLearningPageBase)?.OnNavigating(this.Seq);
        }

        private void tmrRefresh_Tick(object sender, EventArgs e)
        {
            Draw();
        }

        private static string ResStr(int no) => ViewerPlugin.ResStr.Get("MultiAutoLearningConfigForm", no);
    }
}
