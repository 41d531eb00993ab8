/*
 * Hosts the WPF InfoListView in a 600 by 800 window with a select button above it. The list is
 * drawn when the form loads and again after each choice made through AndonSeq.Select.
 */
using System.Windows.Forms;
using System.Windows.Forms.Integration;
using Ralvero.VALVARIO.KMLib.Controls;

namespace Ralvero.VALVARIO.EdgeDeviceStatusPlugin.Andons
{
    /// <summary>Status board of the chosen edge devices: one row a device, the selected one highlighted.</summary>
    class AndonForm : Form
    {
        AndonSeq Seq { get; }
        InfoListView ListView { get; }

        public double MapZoom { get; set; } = 18;
        public MapType MapType { get; set; }

        public AndonForm(AndonSeq seq)
        {
            Seq = seq;
            Text = ViewerPlugin.ResStr.Get(nameof(AndonForm), 1);
            Width = 600;
            Height = 800;
            ListView = new InfoListView { Seq = seq };
            // The list view shares the form's AndonSeq, so both work from the same selection and
            // device state.
            Controls.Add(new ElementHost { Dock = DockStyle.Fill, Child = ListView });
            var btnSelect = new Button { Dock = DockStyle.Top, Text = ViewerPlugin.ResStr.Get(nameof(AndonForm), 2) };
            btnSelect.Click += (_, _) => { Seq.Select(this); Draw(); };
            Controls.Add(btnSelect);
            Load += (_, _) => Draw();
        }

        public void Draw() => ListView.Draw();
    }
}
