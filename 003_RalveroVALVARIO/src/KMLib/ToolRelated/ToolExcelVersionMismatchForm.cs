/*
 * Dialog listing the display name of every tool category in Infos, filled when the form loads;
 * Infos must be set before the form is shown, since the Load handler reads it.
 */
using System.Linq;
using System.Windows.Forms;
using Ralvero.VALVARIO.KMLib.Forms;
using GalleVio.SqlServerModel;

namespace Ralvero.VALVARIO.KMLib.ToolRelated
{
    /// <summary>
    /// 工具Excelの版不一致: shows the categories this PC knows, which the workbook's lists do not match.
    /// </summary>
    public class ToolExcelVersionMismatchForm : KmDialogBase
    {
        private readonly ListBox lstCategories = new ListBox { Dock = DockStyle.Fill };
        private readonly Button btnOk = new Button { Dock = DockStyle.Bottom, Text = "OK", DialogResult = DialogResult.OK };

        public ToolInfos Infos { get; set; }

        public ToolExcelVersionMismatchForm()
        {
            Width = 360;
            Height = 320;
            AcceptButton = btnOk;
            // The button is added after the list, so it is docked before the list; AcceptButton
            // lets Enter close the dialog with OK.
            Controls.Add(lstCategories);
            Controls.Add(btnOk);
            Load += (s, e) => lstCategories.Items.AddRange(Infos.ToolCategories.Select(x => (object)x.GetName()).ToArray());
        }
    }
}
