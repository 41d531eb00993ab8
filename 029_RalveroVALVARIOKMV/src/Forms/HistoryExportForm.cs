/*
 * A dialog over a HistoryExportConfig the caller can fill through Config before showing it: OnLoad
 * copies it into the checkbox, the folder box and a checked list of the supported message types,
 * and closing with OK writes the controls back. Cancel leaves Config as it was loaded.
 */
using System.Linq;
using System.Windows.Forms;
using GalleVio.AzureDb;
using Ralvero.VALVARIO.KMV.Configs;

namespace Ralvero.VALVARIO.KMV.Forms
{
    /// <summary>Edits the automatic export of the histories (Config); OK keeps the edit.</summary>
    public class HistoryExportForm : Form
    {
        readonly CheckBox chkEnabled = new CheckBox { Text = "Auto export", Dock = DockStyle.Top };
        readonly TextBox txtFolder = new TextBox { Dock = DockStyle.Top };
        readonly CheckedListBox lstTypes = new CheckedListBox { Dock = DockStyle.Fill, CheckOnClick = true };

        public HistoryExportConfig Config { get; } = new HistoryExportConfig();

        public HistoryExportForm()
        {
            var pnlMenu = new Panel { Dock = DockStyle.Bottom, Height = 40 };
            var btnOk = new Button { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Right };
            var btnCancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Dock = DockStyle.Right };
            pnlMenu.Controls.AddRange(new Control[] { btnOk, btnCancel });

            // Fill is added first so the top-docked folder box and checkbox take their place above
            // it; the checkbox, added after the folder, lands at the very top.
            Controls.Add(lstTypes);
            Controls.Add(txtFolder);
            Controls.Add(chkEnabled);
            Controls.Add(pnlMenu);
            AcceptButton = btnOk;
            CancelButton = btnCancel;
            Size = new System.Drawing.Size(500, 600);
            StartPosition = FormStartPosition.CenterParent;
            Text = Program.ResStr.Get("MenuForm", 46);

            // The list holds MessageType values, which the cast on closing relies on.
            lstTypes.Items.AddRange(MessageTypeMixIn.GetSupported().Select(x => (object)x).ToArray());
        }

        protected override void OnLoad(System.EventArgs e)
        {
            base.OnLoad(e);
            chkEnabled.Checked = Config.Enabled;
            txtFolder.Text = Config.Folder;
            for (int i = 0; i < lstTypes.Items.Count; i++)
            {
                // Matching is by the type's name, as strings are what Config.Types stores; names
                // in Config that no supported type has are dropped on the next OK.
                lstTypes.SetItemChecked(i, Config.Types.Contains(lstTypes.Items[i].ToString()));
            }
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);
            if (DialogResult != DialogResult.OK)
            {
                return;
            }
            Config.Enabled = chkEnabled.Checked;
            Config.Folder = txtFolder.Text;
            Config.Types = lstTypes.CheckedItems.Cast<MessageType>().Select(x => x.ToString()).ToList();
        }
    }
}
