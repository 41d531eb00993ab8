using System;
using System.Drawing;
using System.Windows.Forms;
using Ralvero.Common.UI;

namespace Ralvero.Common.Device
{
    /// <summary>
    /// Edits the config of one register of the PLC debug form.
    /// </summary>
    class PlcDebugValueConfigForm : DialogBase
    {
        public PlcDebugValueConfigForm()
        {
            var grid = new PropertyGrid { Dock = DockStyle.Fill, SelectedObject = this.Config, HelpVisible = false, ToolbarVisible = false };
            this.Controls.Add(grid);
            this.ClientSize = new Size(260, 180);
            this.Text = "PLC";
        }

        public PlcDebugValueConfig Config { get; } = new PlcDebugValueConfig();
    }
}
