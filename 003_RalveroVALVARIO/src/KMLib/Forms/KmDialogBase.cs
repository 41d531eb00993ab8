using System.Windows.Forms;
using Ralvero.Common.UI;

namespace Ralvero.VALVARIO.KMLib.Forms
{
    /// <summary> KMLibとプラグインのダイアログの基底 </summary>
    public class KmDialogBase : DialogBase
    {
        /// <summary>The dialog's content (filling) and its button row (at the bottom), which the derived designers fill.</summary>
        protected Panel pnlMain = new Panel { Dock = DockStyle.Fill };
        protected Panel pnlMenu = new Panel { Dock = DockStyle.Bottom, Height = 40 };

        public KmDialogBase()
        {
            Controls.Add(pnlMenu);
            Controls.Add(pnlMain);
            pnlMain.BringToFront();
        }
    }
}
