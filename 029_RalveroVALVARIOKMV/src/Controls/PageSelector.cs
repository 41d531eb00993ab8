using System;
using System.Linq;
using System.Windows.Forms;

namespace Ralvero.VALVARIO.KMV.Controls
{
    /// <summary>
    /// Page buttons of a paged list: the first and last page, the pages around the current one
    /// (at most MaxDisplayPageNum) and the steps to the previous and next page.
    /// </summary>
    public class PageSelector : UserControl
    {
        private readonly FlowLayoutPanel pnlButtons = new FlowLayoutPanel { Dock = DockStyle.Fill, WrapContents = false };

        public PageSelector()
        {
            Controls.Add(pnlButtons);
        }

        /// <summary>Called with the 1-based page the user chose.</summary>
        public Action<int> ChangePage { get; set; }

        /// <summary>While set (a page is loading) clicks do nothing.</summary>
        public bool IgnoreClick { get; set; }

        public int MaxDisplayPageNum { get; set; } = 5;

        public int CurrentPage { get; private set; } = 1;

        public int MaxPage { get; private set; }

        /// <summary>Shows maxPage pages with the first one current.</summary>
        public void Initialize(int maxPage)
        {
            MaxPage = maxPage;
            CurrentPage = 1;
            Draw();
        }

        private void Draw()
        {
            pnlButtons.SuspendLayout();
            pnlButtons.Controls.Clear();
            if (MaxPage >= 1)
            {
                var first = Math.Max(1, Math.Min(CurrentPage - MaxDisplayPageNum / 2, MaxPage - MaxDisplayPageNum + 1));
                var last = Math.Min(MaxPage, first + MaxDisplayPageNum - 1);
                AddButton("<", CurrentPage - 1, CurrentPage > 1);
                if (first > 1) AddButton("1", 1, true);
                foreach (var page in Enumerable.Range(first, last - first + 1))
                    AddButton(page.ToString(), page, page != CurrentPage);
                if (last < MaxPage) AddButton(MaxPage.ToString(), MaxPage, true);
                AddButton(">", CurrentPage + 1, CurrentPage < MaxPage);
            }
            pnlButtons.ResumeLayout();
        }

        private void AddButton(string text, int page, bool enabled)
        {
            var button = new Button { Text = text, Enabled = enabled, AutoSize = true, Margin = new Padding(1) };
            button.Click += (s, e) =>
            {
                if (IgnoreClick) return;
                CurrentPage = page;
                Draw();
                ChangePage?.Invoke(page);
            };
            pnlButtons.Controls.Add(button);
        }
    }
}
