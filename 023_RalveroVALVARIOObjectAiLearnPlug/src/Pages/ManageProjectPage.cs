/*
 * Page that lists the saved projects from the service and preselects the one whose ProjectId
 * matches the sequence's current project. On leaving, the selected project replaces Seq.Project
 * and the image list is reloaded. Leaving with nothing selected is cancelled.
 */
using System.Linq;
using System.Windows.Forms;
using GalleVio.ServiceArgses;
using GalleVio.SqlServerModel;

namespace Ralvero.VALVARIO.ObjectAiLearnPlugin.Pages
{
    /// <summary>プロジェクト管理: the saved projects; the chosen one becomes the sequence's project.</summary>
    internal class ManageProjectPage : PageBase
    {
        private readonly ListBox lstProjects = new ListBox { Dock = DockStyle.Fill, DisplayMember = nameof(ObjectAiLearnProjectConfig.ProjectName) };

        public ManageProjectPage()
        {
            Controls.Add(lstProjects);
        }

        public override void Init(CommonSeq seq)
        {
            base.Init(seq);
            var projects = Seq.Service.GetObjectAiLearnProjcets(new GetObjectAiLearnProjectsArgs());
            lstProjects.DataSource = projects;
            // If no project matches, FirstOrDefault gives null and nothing is selected. The user
            // must then pick a project before leaving.
            lstProjects.SelectedItem = projects.FirstOrDefault(x => x.ProjectId == Seq.Project.ProjectId);
        }

        public override void OnPageLeaving()
        {
            var project = lstProjects.SelectedItem as ObjectAiLearnProjectConfig;
            // The cancel keeps the form on this page, and Seq.Project is left unchanged.
            if (project == null)
                ViewerPluginBase.Program.ThrowCancel();
            Seq.Project = project;
            Seq.RefreshImages(true);
        }
    }
}
