/*
 * Seq must be set before the form is shown, because Load reads the three choice lists and the
 * current name from it. OK copies the fields back into Seq.CurrentMaterial, runs
 * Seq.CheckMaterial, and then calls Seq.AddMaterial.
 */
namespace Ralvero.VALVARIO.KMLib.WorkMaterials;
using System.Windows.Forms;
using Ralvero.VALVARIO.KMLib.Forms;

/// <summary>
/// 材質追加画面: edits CustomMaterialAddSeq.CurrentMaterial and adds it when it passes the check.
/// </summary>
public class MaterialAddForm : KmDialogBase {
    private readonly TextBox tbxName = new() { Dock = DockStyle.Top };
    private readonly ComboBox cbxStandard = new() { Dock = DockStyle.Top };
    private readonly ComboBox cbxGroup = new() { Dock = DockStyle.Top };
    private readonly ComboBox cbxCategory = new() { Dock = DockStyle.Top };
    private readonly Button btnOk = new() { Dock = DockStyle.Bottom, Text = "OK" };
    /// <summary>
    /// Together with CancelButton, this button's DialogResult closes the form on Cancel or Esc
    /// without a handler.
    /// </summary>
    private readonly Button btnCancel = new() { Dock = DockStyle.Bottom, Text = "Cancel", DialogResult = DialogResult.Cancel };

    public CustomMaterialAddSeq Seq { get; set; }

    public MaterialAddForm() {
        Width = 360;
        Height = 220;
        CancelButton = btnCancel;
        // Top-docked controls added last are placed first, so from top to bottom the fields are
        // name, standard, group and category; OK sits above Cancel.
        Controls.AddRange(new Control[] { cbxCategory, cbxGroup, cbxStandard, tbxName, btnOk, btnCancel });
        Load += (_, _) => {
            cbxStandard.Items.AddRange(Seq.StandardList().ToArray());
            cbxGroup.Items.AddRange(Seq.GroupList().ToArray());
            cbxCategory.Items.AddRange(Seq.CategoryList().ToArray());
            tbxName.Text = Seq.CurrentMaterial.Name;
        };
        btnOk.Click += (_, _) => {
            // Only the name is trimmed. The combo texts are taken as typed, so they need not be
            // items of the lists.
            Seq.CurrentMaterial.Name = tbxName.Text.Trim();
            Seq.CurrentMaterial.Standard = cbxStandard.Text;
            Seq.CurrentMaterial.Group = cbxGroup.Text;
            Seq.CurrentMaterial.Category = cbxCategory.Text;
            var (ok, message) = Seq.CheckMaterial();
            // A failed check shows its message and leaves the dialog open for correction.
            if (!ok) { App.ShowErrMsgBox(message); return; }
            // A failed add shows the error box without a message text and also keeps the dialog
            // open.
            if (!Seq.AddMaterial()) { App.ShowErrMsgBox(); return; }
            DialogResult = DialogResult.OK;
            Close();
        };
    }
}
