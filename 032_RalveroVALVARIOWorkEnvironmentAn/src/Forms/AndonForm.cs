/*
 * Builds the andon window from a map and a side panel of WPF views, all fed by one AndonSeq. Draw
 * rebuilds every marker, recentres the map on the selected sensor and redraws both views. Timer
 * ticks call it with validation, while loading and picking machines skip validation.
 */
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.Integration;
using Ralvero.VALVARIO.KMLib.Controls;

namespace Ralvero.VALVARIO.WorkEnvironmentAndonPlugin.Forms
{
    /// <summary>
    /// WBGT board of the chosen machines' sensors: the map with a marker a sensor, the selected
    /// sensor and the list. Redrawn every 10 s; the sequence reads the service at most once a
    /// minute.
    /// </summary>
    class AndonForm : Form
    {
        AndonSeq Seq { get; }
        MapView Map { get; } = new MapView { Dock = DockStyle.Fill };
        SelectedInfoView SelectedView { get; }
        InfoListView ListView { get; }
        /// <summary>
        /// The interval is in milliseconds, so 10 * 1000 is ten seconds between ticks.
        /// </summary>
        Timer RefreshTimer { get; } = new Timer { Interval = 10 * 1000 };

        public bool IsClosed { get; private set; }

        public double MapZoom
        {
            get => Map.Zoom;
            set => Map.Zoom = value;
        }

        public MapType MapType
        {
            get => Map.MapType;
            set => Map.MapType = value;
        }

        public AndonForm(AndonSeq seq)
        {
            Seq = seq;
            Text = ViewerPlugin.ResStr.Get(nameof(AndonForm), 1);
            Width = 1200;
            Height = 800;
            SelectedView = new SelectedInfoView { Seq = seq };
            ListView = new InfoListView { Seq = seq };
            // Docking runs in the reverse of add order: the button is laid out at the top first,
            // the selected view goes below it, and the list fills the rest.
            var side = new Panel { Dock = DockStyle.Right, Width = 500 };
            side.Controls.Add(new ElementHost { Dock = DockStyle.Fill, Child = ListView });
            side.Controls.Add(new ElementHost { Dock = DockStyle.Top, Height = 80, Child = SelectedView });
            var btnSelect = new Button { Dock = DockStyle.Top, Text = ViewerPlugin.ResStr.Get(nameof(AndonForm), 2) };
            btnSelect.Click += (_, _) => { Seq.SelectMcs(this); Draw(false); };
            side.Controls.Add(btnSelect);
            Controls.Add(Map);
            Controls.Add(side);
            RefreshTimer.Tick += (_, _) => Draw();
            Load += (_, _) => { Draw(false); RefreshTimer.Start(); };
            // Disposing the timer stops further ticks, so Draw is no longer called after the form
            // closes.
            FormClosed += (_, _) => { IsClosed = true; RefreshTimer.Dispose(); };
        }

        public void Draw(bool doValidate = true)
        {
            if (doValidate)
            {
                Seq.Validate();
            }

            Map.Icons.Clear();
            // Markers are numbered from 1 in Seq.Infos order. The marker whose Id equals the
            // selected info's Id is drawn as selected.
            foreach (var (info, i) in Seq.Infos.Select((x, i) => (x, i)))
            {
                var marker = new MarkerImage(i + 1, Seq.DisplayInfo(info), info.Id == Seq.SelectedInfo.Id);
                var icon = marker.CreateIcon(Map);
                icon.LatLng = Seq.GetAndonInfo(info).LatLng;
                Map.Icons.Add(icon);
            }
            // Every redraw recentres the map on the selected sensor, so a pan made by hand lasts
            // only until the next tick.
            Map.Center = Seq.SelectedAndonInfo.LatLng;
            Map.Invalidate();
            SelectedView.Draw();
            ListView.Draw();
        }
    }
}
