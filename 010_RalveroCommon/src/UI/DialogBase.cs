using System;
using System.Drawing;
using System.Windows.Forms;

namespace Ralvero.Common.UI
{
    /// <summary>
    /// Base of the library's dialogs: a fixed, non-resizable window without icon that can also
    /// open as a drop-down under a point of another control and close when it loses focus.
    /// </summary>
    public class DialogBase : Form
    {
        public DialogBase()
        {
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
        }

        private bool DropDown { get; set; }

        /// <summary>
        /// Shows the dialog with its top-left corner at (x, y) in the client coordinates of
        /// owner, kept on the owner's screen.
        /// </summary>
        public void ShowDropDown(Control owner, int x, int y)
        {
            var location = owner.PointToScreen(new Point(x, y));
            var area = Screen.FromControl(owner).WorkingArea;
            this.StartPosition = FormStartPosition.Manual;
            this.Location = new Point(Math.Max(area.Left, Math.Min(location.X, area.Right - this.Width)), Math.Max(area.Top, Math.Min(location.Y, area.Bottom - this.Height)));
            this.DropDown = true;
            this.Show(owner.FindForm());
        }

        protected override void OnDeactivate(EventArgs e)
        {
            base.OnDeactivate(e);
            if (this.DropDown) { this.Close(); }
        }
    }
}
