using System.Linq;
using System.Windows.Forms;
using Ralvero.VALVARIO.KMLib.Forms;
using GalleVio.SqlServerModel;

namespace Ralvero.VALVARIO.KMLib.Maps
{
    /// <summary>
    /// エッジデバイス地図表示画面 in its plainest form: the map page is not available, so the form
    /// lists each stored location of the device (location type, latitude, longitude).
    /// </summary>
    public class EdgeDeviceMapViewForm : KmDialogBase
    {
        private readonly ListBox lbxLocations = new ListBox { Dock = DockStyle.Fill };
        private readonly Button btnClose = new Button { Dock = DockStyle.Right, Text = "OK", DialogResult = DialogResult.Cancel };

        public EdgeDeviceMapViewForm(EdgeDeviceMapViewSeq seq)
        {
            Width = 400;
            Height = 220;
            Text = seq.Info.RunningPcName;
            CancelButton = btnClose;
            pnlMain.Controls.Add(lbxLocations);
            pnlMenu.Controls.Add(btnClose);
            lbxLocations.Items.AddRange(EdgeDeviceLocationTypeMixIn.GetAll()
                .Select(x => (type: x, latLng: seq.Info.GetLatLng(x)))
                .Where(x => x.latLng.IsValid)
                .Select(x => (object)$"{x.type}: {x.latLng.Lat}, {x.latLng.Lng}")
                .ToArray());
        }
    }
}
