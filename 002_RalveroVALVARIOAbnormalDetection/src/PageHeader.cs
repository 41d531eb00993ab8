using System;
using System.Drawing;
using System.Windows.Forms;
using Ralvero.Common.UI;
using Ralvero.VALVARIO.AbnormalDetectionAiPlugin.Pages;
using Ralvero.VALVARIO.KMLib.Controls;

namespace Ralvero.VALVARIO.AbnormalDetectionAiPlugin
{
    /// <summary>
    /// The head of the learning screens: the title of the page shown and, in the wizard, its Next button
    /// (usable as the page says). A dialog closes with its own buttons and shows the title only.
    /// </summary>
    internal class PageHeader : UserControl
    {
        private readonly Label lblTitle = new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleLeft };
        private readonly PrimaryButton btnNext = new PrimaryButton { Dock = DockStyle.Right, Width = 120 };
        private CommonLearningPageBase page;

        public PageHeader()
        {
            Controls.Add(lblTitle);
            Controls.Add(btnNext);
            btnNext.Click += btnNext_Click;
        }

        public void Init(bool isDialog)
        {
            btnNext.Text = ResStr(1);
            btnNext.Visible = !isDialog;
        }

        public void Draw(CommonLearningPageBase page)
        {
            this.page = page;
            lblTitle.Text = page.Text;
            btnNext.Enabled = page.CanUseNextButton;
        }

        private void btnNext_Click(object sender, EventArgs e)
        {
            page?.GoForward();
        }

        private static string ResStr(int no) => ViewerPlugin.ResStr.Get(nameof(PageHeader), no);
    }
}
