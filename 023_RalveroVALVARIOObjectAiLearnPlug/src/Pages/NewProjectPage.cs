/*
 * Page for the project name. The name is shown on Init, and on leaving it is written back trimmed
 * and then validated.
 */
using System.Windows.Forms;

namespace Ralvero.VALVARIO.ObjectAiLearnPlugin.Pages
{
    /// <summary>新規プロジェクト: the project's name.</summary>
    internal class NewProjectPage : PageBase
    {
        private readonly TextBox txtName = new TextBox { Dock = DockStyle.Top };

        public NewProjectPage()
        {
            Controls.Add(txtName);
        }

        public override void Init(CommonSeq seq)
        {
            base.Init(seq);
            // A null name is shown as an empty box.
            txtName.Text = Seq.Project.ProjectName ?? "";
        }

        public override void OnPageLeaving()
        {
            Seq.Project.ProjectName = txtName.Text.Trim();
            Seq.Validate();
        }
    }
}
