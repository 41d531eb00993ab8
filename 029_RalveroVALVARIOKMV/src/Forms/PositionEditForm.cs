using Ralvero.Common.UI;
using System;
using System.Globalization;
using System.Windows.Forms;

namespace Ralvero.VALVARIO.KMV.Forms
{
    /// <summary>
    /// Shows the position of the target of one PositionEditSeqBase and lets the user choose the
    /// target, register a latitude/longitude for it or clear it.
    /// </summary>
    partial class PositionEditForm : Form
    {
        private PositionEditSeqBase Seq { get; }

        public PositionEditForm(PositionEditSeqBase seq)
        {
            InitializeComponent();
            Seq = seq;
        }

        private void PositionEditForm_Load(object sender, EventArgs e)
        {
            Text = Seq.TargetTitle;
            lblTitle.Text = Seq.TargetTitle;
            Seq.Reset();
            Draw();
        }

        private void Draw()
        {
            lblTarget.Text = Seq.TargetName;
            txtLat.Text = Seq.LatLng.IsValid ? Seq.LatLng.Lat.ToString(CultureInfo.InvariantCulture) : "";
            txtLng.Text = Seq.LatLng.IsValid ? Seq.LatLng.Lng.ToString(CultureInfo.InvariantCulture) : "";
            btnSelect.Enabled = Seq.CanSelect;
            btnRegister.Enabled = Seq.HasTarget;
            btnDelete.Enabled = Seq.HasTarget;
        }

        private void btnSelect_Click(object sender, EventArgs e)
        {
            Seq.Select();
            Seq.Reset();
            Draw();
        }

        private void btnRegister_Click(object sender, EventArgs e)
        {
            if (!double.TryParse(txtLat.Text, NumberStyles.Float, CultureInfo.InvariantCulture, out var lat)
                || !double.TryParse(txtLng.Text, NumberStyles.Float, CultureInfo.InvariantCulture, out var lng))
            {
                return;
            }
            Seq.Register(new LatLng { Lat = lat, Lng = lng });
            Draw();
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            Seq.Delete();
            Seq.Reset();
            Draw();
        }
    }
}
