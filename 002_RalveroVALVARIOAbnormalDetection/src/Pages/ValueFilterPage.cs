using System.Windows.Forms;

namespace Ralvero.VALVARIO.AbnormalDetectionAiPlugin.Pages
{
    /// <summary>The filter of the values the machines learn from (the config dialog of the auto learning).</summary>
    internal class ValueFilterPage : CommonLearningPageBase
    {
        private readonly ValueFilterEditer editer = new ValueFilterEditer { Dock = DockStyle.Top };

        public ValueFilterPage()
        {
            pnlMain.Controls.Add(editer);
        }

        public override void OnNavigating(object seq)
        {
            base.OnNavigating(seq);
            editer.Config = ((MultiAutoLearningSeq)seq).Config.ValueFilter;
        }
    }
}
