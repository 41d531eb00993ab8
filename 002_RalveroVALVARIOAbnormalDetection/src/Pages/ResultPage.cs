using System;
using System.Linq;
using System.Windows.Forms;
using GalleVio.Ai;
using Ralvero.Common.Data;

namespace Ralvero.VALVARIO.AbnormalDetectionAiPlugin.Pages
{
    /// <summary>学習結果: the items with their abnormal values and judgements.</summary>
    internal class ResultPage : CommonLearningPageBase
    {
        private readonly LearningResultItemGrid grid = new LearningResultItemGrid { Dock = DockStyle.Fill };

        public ResultPage()
        {
            Controls.Add(grid);
            grid.ResultPage = this;
        }

        public override void OnNavigating(object seq)
        {
            base.OnNavigating(seq);
            grid.Init(Seq.Result, Seq.Items.Cast<LearningItem>().ToList());
            grid.Draw();
        }

        /// <summary>Runs act while the progress is shown; the screen waits for it.</summary>
        public void ExecAsync(Action act)
        {
            Skin.Progress("", act);
        }
    }
}
