using System;
using System.Windows.Forms;

namespace Ralvero.Common.UI
{
    /// <summary>
    /// Shows one page (a control) at a time, filling the frame; Navigating is raised with the new
    /// page before it is shown.
    /// </summary>
    public class NavigationFrame : Panel
    {
        public class NavigatingEventArgs : EventArgs
        {
            public NavigatingEventArgs(Control page) { this.Page = page; }
            public Control Page { get; }
        }

        public event EventHandler<NavigatingEventArgs> Navigating = (s, e) => { };

        public Control CurrentPage { get; private set; }

        public void Navigate(Control page)
        {
            this.Navigating(this, new NavigatingEventArgs(page));
            this.SuspendLayout();
            var last = this.CurrentPage;
            this.CurrentPage = page;
            page.Dock = DockStyle.Fill;
            this.Controls.Add(page);
            if (last != null) { this.Controls.Remove(last); }
            this.ResumeLayout();
        }
    }
}
