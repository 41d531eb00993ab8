using System.Windows.Forms;
using Ralvero.Common.UI;

namespace Ralvero.VALVARIO.KMLib.Forms
{
    /// <summary> KMLibとプラグインのダイアログの基底 </summary>
    public class KmDialogBase : DialogBase
    {
        /// <summary> The dialog's body (filling) and its button bar below; the designers of the derived dialogs lay them out. </summary>
        protected Panel pnlMain = new Panel { Dock = DockStyle.Fill };
        protected Panel pnlMenu = new Panel { Dock = DockStyle.Bottom };

        public KmDialogBase()
        {
            Controls.Add(pnlMain);
            Controls.Add(pnlMenu);
        }
    }
}
