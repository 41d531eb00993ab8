using System.Windows.Forms;
using Ralvero.Common.UI;

namespace Ralvero.VALVARIO.KMLib.Controls
{
    /// <summary>
    /// A page of a NavigationFrame wizard, its content in pnlMain. The window holding the frame
    /// shows its back and next buttons as CanUsePrevButton / CanUseNextButton say and calls
    /// GoForward for next.
    /// </summary>
    public class KmNavigationPage : UserControl
    {
        protected Panel pnlMain = new Panel { Dock = DockStyle.Fill };

        public KmNavigationPage()
        {
            Controls.Add(pnlMain);
        }

        /// <summary>The frame showing this page.</summary>
        public NavigationFrame NavigationFrame => Parent as NavigationFrame;

        public virtual bool CanUsePrevButton => false;

        public virtual bool CanUseNextButton => false;

        public virtual void GoForward()
        {
        }

        public void Draw() => DrawInner();

        protected virtual void DrawInner()
        {
        }
    }
}
