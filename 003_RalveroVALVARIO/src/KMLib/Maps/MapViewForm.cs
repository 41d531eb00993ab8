using System.Windows.Forms;
using Ralvero.VALVARIO.KMLib.Forms;

namespace Ralvero.VALVARIO.KMLib.Maps
{
    /// <summary>
    /// 地図表示画面 in its plainest form: the map page is not available, so the form shows the
    /// location's latitude and longitude, and the sequence's message when there is no valid location.
    /// </summary>
    public class MapViewForm : KmDialogBase
    {
        private readonly Label lblLocation = new Label { Dock = DockStyle.Top, AutoSize = true };
        private readonly Label lblMessage = new Label { Dock = DockStyle.Top, AutoSize = true };
        private readonly Button btnClose = new Button { Dock = DockStyle.Right, Text = "OK", DialogResult = DialogResult.Cancel };

        public MapViewForm(MapViewSeq seq)
        {
            Width = 400;
            Height = 180;
            CancelButton = btnClose;
            pnlMain.Controls.AddRange(new Control[] { lblMessage, lblLocation });
            pnlMenu.Controls.Add(btnClose);
            var location = seq.Location;
            if (location != null && location.IsValid)
            {
                lblLocation.Text = $"{location.Lat}, {location.Lng}";
            }
            else
            {
                lblMessage.Text = seq.Message;
            }
        }
    }
}
