using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Ralvero.Common.Data;

namespace Ralvero.VALVARIO.KMLib.TimeBasedMaintenances
{
    /// <summary>The machine a maintenance record is for: its image and its name.</summary>
    public class McMaintenanceInfoCtrl : UserControl
    {
        readonly PictureBox picMc = new PictureBox { Dock = DockStyle.Left, Width = 130, SizeMode = PictureBoxSizeMode.Zoom };
        readonly Label lblMc = new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleLeft };

        /// <summary>Whether the name shows every level (country to machine) or the machine name only.</summary>
        public bool IsAllDisplayed { get; set; }

        public McMaintenanceInfoCtrl()
        {
            Controls.Add(lblMc);
            Controls.Add(picMc);
        }

        public void Draw(MachineInfo info, Bitmap mcImg)
        {
            picMc.Image = mcImg;
            lblMc.Text = info == null ? "" : IsAllDisplayed
                ? new List<string> { info.Factory, info.Building, info.LineName, info.Name }.RemoveNullOrWhiteSpace().JoinStr(" - ")
                : info.Name;
        }
    }
}
