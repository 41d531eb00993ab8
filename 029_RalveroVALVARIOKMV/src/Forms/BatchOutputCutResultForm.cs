/*
 * Builds the dialog in code: a folder box with a browse button, an interval spinner and OK and
 * Cancel buttons bound to Enter and Esc. The folder starts at Program.DocPath, and the values are
 * copied out only when the dialog closes with OK, so after Cancel SavePath stays empty and
 * Interval zero.
 */
using System.Windows.Forms;
using GalleVio;

namespace Ralvero.VALVARIO.KMV.Forms
{
    /// <summary>
    /// Asks where the process data (CutResultExcels) of all found processes go and at what interval
    /// (s) their values are written; OK keeps them in SavePath and Interval.
    /// </summary>
    public class BatchOutputCutResultForm : Form
    {
        readonly TextBox txtFolder = new TextBox { Dock = DockStyle.Fill };
        /// <summary>
        /// Three decimals from 0.001 to 3600, so the interval lies between a millisecond and an
        /// hour; it starts at 1.
        /// </summary>
        readonly NumericUpDown numInterval = new NumericUpDown { Dock = DockStyle.Top, DecimalPlaces = 3, Minimum = 0.001m, Maximum = 3600m, Value = 1m };

        /// <summary>
        /// Stored for the caller; the dialog itself does not use it.
        /// </summary>
        public MachineMajorType MajorType { get; }

        public string SavePath { get; private set; } = "";

        public double Interval { get; private set; }

        public BatchOutputCutResultForm(MachineMajorType majorType)
        {
            MajorType = majorType;
            var pnlFolder = new Panel { Dock = DockStyle.Top, Height = txtFolder.Height };
            var btnFolder = new Button { Text = "...", Dock = DockStyle.Right, Width = 30 };
            btnFolder.Click += (s, e) =>
            {
                // The browser opens at the folder currently typed; a cancelled browse leaves the
                // text unchanged.
                using (var dlg = new FolderBrowserDialog { SelectedPath = txtFolder.Text })
                {
                    if (dlg.ShowDialog(this) == DialogResult.OK)
                    {
                        txtFolder.Text = dlg.SelectedPath;
                    }
                }
            };
            pnlFolder.Controls.Add(txtFolder);
            pnlFolder.Controls.Add(btnFolder);

            var pnlMenu = new Panel { Dock = DockStyle.Bottom, Height = 40 };
            var btnOk = new Button { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Right };
            var btnCancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Dock = DockStyle.Right };
            pnlMenu.Controls.AddRange(new Control[] { btnOk, btnCancel });

            // Added before the folder panel, so with both docked to the top the folder row sits
            // above the spinner.
            Controls.Add(numInterval);
            Controls.Add(pnlFolder);
            Controls.Add(pnlMenu);
            AcceptButton = btnOk;
            CancelButton = btnCancel;
            Size = new System.Drawing.Size(400, 160);
            StartPosition = FormStartPosition.CenterParent;
            txtFolder.Text = Program.DocPath;
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);
            if (DialogResult != DialogResult.OK)
            {
                return;
            }
            SavePath = txtFolder.Text;
            Interval = (double)numInterval.Value;
        }
    }
}
