using System.Windows.Forms;

namespace Ralvero.VALVARIO.KMLib.Forms
{
    /// <summary>A screen the viewer shows inside its MDI main window; MenuId names the menu item that opens it.</summary>
    public abstract class MdiChildFormBase : Form
    {
        public abstract string MenuId { get; }
    }
}
