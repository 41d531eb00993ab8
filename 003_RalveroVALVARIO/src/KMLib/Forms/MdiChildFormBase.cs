using System;
using System.Windows.Forms;
using Ralvero.Common.Data;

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
            ExInfo = new FormExtensionInfo(this);
            Load += (s, e) => IsLoaded = true;
        }

        public FormExtensionInfo ExInfo { get; }

        /// <summary> true once the Load event has run. </summary>
        public bool IsLoaded { get; private set; }

        /// <summary> Where Get/SetAppValues keep the form's values; App.AppValues when not set. </summary>
        protected Func<AppValuesConfig> AppValuesFunc { get; set; }

        private AppValuesConfig AppValues => AppValuesFunc?.Invoke() ?? App.AppValues;

        protected static string MakeSubKey(params string[] keys) => string.Join(".", keys);

        protected void GetAppValues<T>(object owner, string key, T defaultValue, Action<T> set)
            => set(AppValues.Get(owner, key, defaultValue));

        protected void SetAppValues<T>(object owner, string key, Func<T> get)
            => AppValues.Set(owner, key, get());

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
