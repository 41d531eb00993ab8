using System.Windows.Forms;

namespace Ralvero.VALVARIO.KMLib.Forms
{
    /// <summary>
    /// A screen the viewer shows inside its MDI main window; MenuId names the menu item that opens it.
    /// Layout: tool bar over the whole width, config column on the left (title, tool panel, contents),
    /// main panel filling the rest with the bottom panel under it.
    /// </summary>
    public abstract class MdiChildFormBase : Form
    {
        protected Panel pnlTool;
        protected Panel pnlConfig;
        protected Panel pnlConfigTool;
        protected Panel pnlMain;
        protected Panel pnlBottom;
        private readonly Label lblConfigTitle;
        private readonly Splitter splitter;

        protected MdiChildFormBase()
        {
            pnlMain = new Panel { Dock = DockStyle.Fill, Name = "pnlMain" };
            pnlBottom = new Panel { Dock = DockStyle.Bottom, Height = 0, Name = "pnlBottom" };
            splitter = new Splitter { Dock = DockStyle.Left, Width = 10 };
            pnlConfigTool = new Panel { Dock = DockStyle.Top, Name = "pnlConfigTool" };
            lblConfigTitle = new Label { Dock = DockStyle.Top, Height = 30, TextAlign = System.Drawing.ContentAlignment.MiddleLeft };
            pnlConfig = new Panel { Dock = DockStyle.Left, Width = 250, Name = "pnlConfig" };
            pnlConfig.Controls.Add(pnlConfigTool);
            pnlConfig.Controls.Add(lblConfigTitle);
            pnlTool = new Panel { Dock = DockStyle.Top, Height = 34, Name = "pnlTool" };
            Controls.Add(pnlMain);
            Controls.Add(pnlBottom);
            Controls.Add(splitter);
            Controls.Add(pnlConfig);
            Controls.Add(pnlTool);
        }

        public abstract string MenuId { get; }

        public bool ToolPanelVisible
        {
            get => pnlTool.Visible;
            set => pnlTool.Visible = value;
        }

        public bool ConfigPanelVisible
        {
            get => pnlConfig.Visible;
            set => pnlConfig.Visible = splitter.Visible = value;
        }

        public int ConfigPanelWidth
        {
            get => pnlConfig.Width;
            set => pnlConfig.Width = value;
        }

        public bool ConfigTitleVisible
        {
            get => lblConfigTitle.Visible;
            set => lblConfigTitle.Visible = value;
        }

        public string ConfigTitle
        {
            get => lblConfigTitle.Text;
            set => lblConfigTitle.Text = value;
        }

        public bool ConfigToolPanelVisible
        {
            get => pnlConfigTool.Visible;
            set => pnlConfigTool.Visible = value;
        }

        public int ConfigToolPanelHeight
        {
            get => pnlConfigTool.Height;
            set => pnlConfigTool.Height = value;
        }
    }
}
