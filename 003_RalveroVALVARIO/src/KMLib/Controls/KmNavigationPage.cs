using System.Windows.Forms;
using Ralvero.Common.UI;

namespace Ralvero.VALVARIO.KMLib.Controls
{
    /// <summary>
    /// One page of a wizard shown in a <see cref="Ralvero.Common.UI.NavigationFrame"/>: the page
    /// says whether its Back and Next buttons can be used, GoForward moves on (the page navigates
    /// its frame to the next page), and Draw redraws it through DrawInner.
    /// </summary>
    public class KmNavigationPage : UserControl
    {
        /// <summary>The page's contents go here.</summary>
        protected Panel pnlMain = new Panel { Dock = DockStyle.Fill, Name = "pnlMain" };

        public KmNavigationPage()
        {
            Controls.Add(pnlMain);
        }

        /// <summary>The frame that shows the page; null while it is not shown.</summary>
        public NavigationFrame NavigationFrame => Parent as NavigationFrame;

        public virtual bool CanUsePrevButton => false;

        public virtual bool CanUseNextButton => false;

        public virtual void GoForward() { }

        public void Draw() => DrawInner();

        protected virtual void DrawInner() { }
    }
}
