/*
 * Form that shows one project's learning result in a read-only property grid. Show fetches the
 * results for that project id from the service and adds the form as a child of the viewer. The
 * constructor is private, so Show is the only way to open it.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using GalleVio.ServiceArgses;
using Ralvero.Common.Data;
using Ralvero.VALVARIO.KMLib.Forms;
using Ralvero.VALVARIO.ViewerPluginBase;

namespace Ralvero.VALVARIO.ObjectAiLearnPlugin
{
    /// <summary>学習結果: the state and the condition of a project's learning run, as the server has them.</summary>
    internal class ResultForm : MdiChildFormBase
    {
        private readonly PropertyGrid grid = new PropertyGrid { Dock = DockStyle.Fill, ToolbarVisible = false };

        private ResultForm(ObjectAiLearnResult result)
        {
            Controls.Add(grid);
            grid.SelectedObject = result;
        }

        public override string MenuId => ViewerPlugin.MenuId;

        public static void Show(string projectId)
        {
            var results = Program.Viewer.Service.GetObjectAiLearnResults(new GetObjectAiLearnResultsArgs
            {
                ProjectIds = new List<string> { projectId },
            });
            // When the server returns no result, a new result that carries only the project id is
            // shown instead of nothing.
            Program.Viewer.AddChildForm(new ResultForm(results.FirstOrDefault(new ObjectAiLearnResult { ProjectId = projectId })));
        }
    }
}
