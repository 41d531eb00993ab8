/*
 * Edits a separate OutPgCommentInfo (Info) filled from the given one by CopyFrom, so the caller's
 * object is never written. The constructor builds a labelled input for each PrgCodeInfos key, and
 * Load fills the inputs. OK writes the trimmed texts back, runs Info.Validate, and closes only
 * when ValueIsValid holds. Show returns the edited Info on OK and the caller's original info
 * otherwise.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Ralvero.Common.Data;
using Ralvero.VALVARIO.KMLib.Forms;
using Ralvero.VALVARIO.KMLib.WorkMaterials;
using GalleVio.Enums;

namespace Ralvero.VALVARIO.KMLib.Mc.PrgCommentInfos
{
    /// <summary>
    /// プログラムコメント情報の編集画面: edits the output program name and each comment value of a
    /// copy of the info (the material from the selectable work materials or typed); OK sanitizes
    /// the values and closes only when they are valid.
    /// </summary>
    public class PgCommentInfoEditForm : KmDialogBase
    {
        private readonly TextBox tbxOutPgName = new TextBox { Dock = DockStyle.Top };
        private readonly Dictionary<PrgCodeInfoType, Control> valueCtrls = new Dictionary<PrgCodeInfoType, Control>();
        private readonly Button btnOk = new Button { Dock = DockStyle.Right, Text = "OK" };
        private readonly Button btnCancel = new Button { Dock = DockStyle.Right, Text = "Cancel", DialogResult = DialogResult.Cancel };

        public OutPgCommentInfo Info { get; } = new OutPgCommentInfo();

        public PgCommentInfoEditForm(OutPgCommentInfo pgInfo, WorkMaterialSelectArgs workMaterialSelectArgs)
        {
            Info.CopyFrom(pgInfo);
            Width = 420;
            // The height grows by 45 for each key; for example, 4 keys give 120 + 180 = 300.
            Height = 120 + Info.PrgCodeInfos.Count * 45;
            CancelButton = btnCancel;
            pnlMain.AutoScroll = true;
            // Top docking puts later-added controls higher. Keys are therefore added in reverse,
            // and each value box goes in before its label. The result shows the program name on
            // top, then each label above its value, in dictionary key order.
            foreach (var key in Info.PrgCodeInfos.Keys.Reverse())
            {
                // The DropDown style lets the user type a material name that is not in the list.
                Control ctrl = key == PrgCodeInfoType.Material && workMaterialSelectArgs != null
                    ? new ComboBox { Dock = DockStyle.Top, DropDownStyle = ComboBoxStyle.DropDown, DataSource = workMaterialSelectArgs.SelectItems.Select(x => x.Name).ToList() }
                    : new TextBox { Dock = DockStyle.Top };
                valueCtrls[key] = ctrl;
                pnlMain.Controls.Add(ctrl);
                pnlMain.Controls.Add(new Label { Dock = DockStyle.Top, Text = key.Name() });
            }
            pnlMain.Controls.Add(tbxOutPgName);
            pnlMain.Controls.Add(new Label { Dock = DockStyle.Top, Text = "Program" });
            pnlMenu.Controls.AddRange(new Control[] { btnOk, btnCancel });
            Load += (s, e) =>
            {
                tbxOutPgName.Text = Info.OutPgName;
                foreach (var (key, ctrl) in valueCtrls)
                {
                    ctrl.Text = Info.PrgCodeInfos[key];
                }
            };
            btnOk.Click += (s, e) =>
            {
                Info.OutPgName = tbxOutPgName.Text.Trim();
                foreach (var (key, ctrl) in valueCtrls)
                {
                    Info.PrgCodeInfos[key] = ctrl.Text.Trim();
                }
                Info.Validate();
                if (!Info.ValueIsValid())
                {
                    // The inputs are refilled from Info, so the user sees what Validate changed
                    // before trying again.
                    foreach (var (key, ctrl) in valueCtrls)
                    {
                        ctrl.Text = Info.PrgCodeInfos[key];
                    }
                    return;
                }
                DialogResult = DialogResult.OK;
                Close();
            };
        }

        /// <summary>On OK the edited copy, else false with the given info unchanged.</summary>
        public static (bool ret, OutPgCommentInfo outPgInfo) Show(IWin32Window owner, OutPgCommentInfo pgInfo, WorkMaterialSelectArgs workMaterialSelectArgs)
        {
            using (var form = new PgCommentInfoEditForm(pgInfo, workMaterialSelectArgs))
            {
                // form.Info is read before the using block disposes the form.
                return form.ShowDialog(owner) == DialogResult.OK ? (true, form.Info) : (false, pgInfo);
            }
        }
    }
}
