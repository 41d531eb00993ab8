/*
 * MDI child form that steps through the page types of a CommonSeq. Back and next call MoveTo,
 * which first lets the current page hand its edits to Seq through OnPageLeaving. ShowPage then
 * builds a new page instance, navigates to it, calls Init with the shared Seq and redraws. A page
 * that throws from OnPageLeaving stops ShowPage from running, so PageIndex and the shown page stay
 * the same.
 */
using System;
using System.Windows.Forms;
using Ralvero.Common.Data;
using Ralvero.Common.UI;
using Ralvero.VALVARIO.KMLib.Forms;
using Ralvero.VALVARIO.ObjectAiLearnPlugin.Pages;

namespace Ralvero.VALVARIO.ObjectAiLearnPlugin
{
    /// <summary>
    /// 学習画面: walks through the pages of the sequence (Seq.UsingPages) one at a time; the page being
    /// left takes over its edits before the next is shown.
    /// </summary>
    internal class LearningForm : MdiChildFormBase, INameAndValuesGetMethod
    {
        private CommonSeq Seq { get; }
        private int PageIndex { get; set; }

        private readonly Label lblTitle = new Label { Dock = DockStyle.Top, Height = 32, TextAlign = System.Drawing.ContentAlignment.MiddleLeft };
        private readonly NavigationFrame navigationFrame = new NavigationFrame { Dock = DockStyle.Fill };
        private readonly FlowLayoutPanel pnlBottom = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36, FlowDirection = FlowDirection.RightToLeft };
        private readonly Button btnNext = new Button { Text = ">" };
        private readonly Button btnBack = new Button { Text = "<" };

        public LearningForm(CommonSeq seq)
        {
            Controls.Add(navigationFrame);
            Controls.Add(lblTitle);
            Controls.Add(pnlBottom);
            pnlBottom.Controls.Add(btnNext);
            pnlBottom.Controls.Add(btnBack);
            // The index moves by one either way. Draw disables the buttons at both ends, which
            // keeps the index inside UsingPages.
            btnNext.Click += (s, e) => MoveTo(PageIndex + 1);
            btnBack.Click += (s, e) => MoveTo(PageIndex - 1);
            Size = new System.Drawing.Size(1200, 800);

            Seq = seq;
            // In the designer no page is shown and PageIndex stays 0.
            if (ViewerPluginBase.Program.IsDesignMode)
                return;
            ShowPage(0);
        }

        public override string MenuId => ViewerPlugin.MenuId;

        public void Draw()
        {
            lblTitle.Text = Seq.GetPageName(Seq.UsingPages[PageIndex]);
            btnBack.Enabled = PageIndex > 0;
            // On the last page next is disabled. With a single page both buttons are off.
            btnNext.Enabled = PageIndex < Seq.UsingPages.Count - 1;
            (navigationFrame.CurrentPage as PageBase)?.Draw();
        }

        private void MoveTo(int index)
        {
            (navigationFrame.CurrentPage as PageBase)?.OnPageLeaving();
            // If OnPageLeaving throws, this is not reached and the form stays on the current page.
            ShowPage(index);
        }

        private void ShowPage(int index)
        {
            PageIndex = index;
            // Each visit creates a fresh instance, which needs a parameterless constructor. Any
            // state a page did not hand to Seq is lost when the user comes back.
            var page = (PageBase)Activator.CreateInstance(Seq.UsingPages[index]);
            navigationFrame.Navigate(page);
            // Init runs after Navigate, so the page is already in the frame when it reads Seq.
            page.Init(Seq);
            Draw();
        }

        public KeyValueList<string, string> GetNameAndValues() => Seq.GetNameAndValues();
    }
}
