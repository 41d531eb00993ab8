/*
 * Page that shows the project's learning condition in a property grid, where it is edited in
 * place. The button then validates the project, saves it and starts learning on the server, in
 * that order.
 */
using System.Windows.Forms;

namespace Ralvero.VALVARIO.ObjectAiLearnPlugin.Pages
{
    /// <summary>学習: the learning condition, and the start of the learning on the server.</summary>
    internal class LearnPage : PageBase
    {
        private readonly PropertyGrid grid = new PropertyGrid { Dock = DockStyle.Fill, ToolbarVisible = false };
        private readonly Button btnLearn = new Button { Dock = DockStyle.Bottom, Height = 32 };

        public LearnPage()
        {
            Controls.Add(grid);
            Controls.Add(btnLearn);
            btnLearn.Click += (s, e) =>
            {
                // If Validate throws, the project is neither saved nor sent for learning.
                Seq.Validate();
                Seq.SaveProject();
                Seq.StartLearning();
            };
        }

        public override void Init(CommonSeq seq)
        {
            base.Init(seq);
            // The button caption reuses the name of this page.
            btnLearn.Text = Seq.GetPageName(typeof(LearnPage));
            grid.SelectedObject = Seq.Project.LearnCond;
        }
    }
}
