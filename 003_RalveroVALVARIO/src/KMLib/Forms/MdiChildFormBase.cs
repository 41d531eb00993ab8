using System.Windows.Forms;

namespace Ralvero.VALVARIO.KMLib.Forms
{
    /// <summary>
    /// A screen the viewer shows inside its MDI main window; MenuId names the menu item that opens it.
    /// The derived designers fill the base layout: the tool bar on top, the condition panel on the left
    /// (its own tool strip on top of it), the main area and a bottom strip.
    /// </summary>
    public abstract class MdiChildFormBase : Form
    {
        protected Panel pnlTool;
        protected Panel pnlConfig;
        protected Panel pnlConfigTool;
        protected Panel pnlMain;
        protected Panel pnlBottom;

        protected MdiChildFormBase()
        {
            pnlTool = new Panel { Name = "pnlTool", Dock = DockStyle.Top, Height = 34 };
            pnlConfig = new Panel { Name = "pnlConfig", Dock = DockStyle.Left, Width = 350 };
            pnlConfigTool = new Panel { Name = "pnlConfigTool", Dock = DockStyle.Top };
            pnlMain = new Panel { Name = "pnlMain", Dock = DockStyle.Fill };
            pnlBottom = new Panel { Name = "pnlBottom", Dock = DockStyle.Bottom, Height = 0 };

            pnlConfig.Controls.Add(pnlConfigTool);
            Controls.Add(pnlMain);
            Controls.Add(pnlBottom);
            Controls.Add(pnlConfig);
            Controls.Add(pnlTool);
        }

        public abstract string MenuId { get; }

        public bool ConfigPanelVisible
        {
            get { return configPanelVisible; }
            set { configPanelVisible = value; pnlConfig.Visible = value; }
        }
        bool configPanelVisible = true;

        public bool ToolPanelVisible
        {
            get { return toolPanelVisible; }
            set { toolPanelVisible = value; pnlTool.Visible = value; }
        }
        bool toolPanelVisible = true;
    }
}
