/*
 * Adds the favorite-app and history-export sections to the viewer settings, plus a modal editor
 * for them. Show hosts AppConfigCtrl in a dialog with OK and Cancel, and the control is set up and
 * loaded from this Config before the dialog opens. Only on OK are the values copied back,
 * validated and written to the file.
 */
using System.Windows.Forms;
using Ralvero.Common.UI;
using Ralvero.VALVARIO.KMV.Configs;
using Ralvero.VALVARIO.KMV.Controls.Configs;

namespace Ralvero.VALVARIO.KMV
{
    public partial class Config
    {
        public FavoriteAppConfig FavoriteApp { get; } = new FavoriteAppConfig();

        public HistoryExportConfig HistoryExport { get; } = new HistoryExportConfig();

        /// <summary>Edits these settings in the config screen (AppConfigCtrl); OK keeps and writes them.</summary>
        public void Show()
        {
            var ctrl = new AppConfigCtrl { Config = this, Dock = DockStyle.Fill };
            var pnlMenu = new Panel { Dock = DockStyle.Bottom, Height = 40 };
            var btnOk = new Button { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Right };
            var btnCancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Dock = DockStyle.Right };
            pnlMenu.Controls.AddRange(new Control[] { btnOk, btnCancel });

            // The using block disposes the dialog and its controls once ShowDialog returns.
            using (var form = new Form { Text = Program.ResStr.Get("MenuForm", 13), Size = new System.Drawing.Size(900, 700), AcceptButton = btnOk, CancelButton = btnCancel })
            {
                form.Controls.Add(ctrl);
                form.Controls.Add(pnlMenu);
                ctrl.Init();
                ctrl.ConfigToCtl();

                if (form.ShowDialog(Program.MainForm).IsOk())
                {
                    ctrl.CtlToConfig();
                    // Validate runs between copying the values back and Write, so what is written
                    // has already passed it.
                    Validate();
                    Write();
                }
            }
        }
    }
}
