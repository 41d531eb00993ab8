using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Ralvero.VALVARIO.KMV.Forms
{
    /// <summary>
    /// The viewer's MDI window: the menu and every screen the menu opens are its children; the AI
    /// chat sits in a panel at its right side.
    /// </summary>
    public class MainForm : Form
    {
        private readonly Panel aiChatPanel = new Panel { Dock = DockStyle.Right, Width = 400, Visible = false };

        /// <summary>True while the forms pinned at the last end are opened again at the start.</summary>
        public bool PinnedFormLoading { get; private set; }

        public bool AiChatVisible => aiChatPanel.Visible;

        public MainForm()
        {
            IsMdiContainer = true;
            Text = Program.Name;
            WindowState = FormWindowState.Maximized;
            MinimumSize = new Size(800, 600);
            Controls.Add(aiChatPanel);
        }

        protected override void OnShown(System.EventArgs e)
        {
            base.OnShown(e);
            var menu = new MenuForm();
            Program.AddChildForm(menu);
            if (Program.StartupUri?.HasMenuId == true) menu.BeginShowByMenuId(Program.StartupUri.MenuId);
        }

        public void SwitchAiChat() => aiChatPanel.Visible = !aiChatPanel.Visible;

        /// <summary>Brings the open child of type T to the front; false when none is open.</summary>
        public bool ActivateMdiChild<T>() where T : Form
        {
            var child = MdiChildren.OfType<T>().FirstOrDefault();
            if (child == null) return false;
            if (child.WindowState == FormWindowState.Minimized) child.WindowState = FormWindowState.Normal;
            child.Activate();
            return true;
        }
    }
}
