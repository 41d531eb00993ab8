using System.Linq;
using System.Windows.Forms;
using Ralvero.Common.Data;

namespace Ralvero.VALVARIO.ObjectAiLearnPlugin.Pages
{
    /// <summary>アノテーション設定: the tags, one name a line. A tag an image uses cannot be dropped.</summary>
    internal class AnnotationConfigPage : PageBase
    {
        private readonly TextBox txtTags = new TextBox { Dock = DockStyle.Fill, Multiline = true, ScrollBars = ScrollBars.Vertical };

        public AnnotationConfigPage()
        {
            Controls.Add(txtTags);
        }

        public override void Init(CommonSeq seq)
        {
            base.Init(seq);
            txtTags.Lines = Seq.Project.LearnCond.Tags.Select(x => x.Name).ToArray();
        }

        public override void OnPageLeaving()
        {
            var cond = Seq.Project.LearnCond;
            var names = txtTags.Lines.Select(x => x.Trim()).Where(x => x != "").Distinct().ToList();
            if (cond.Tags.Any(x => !names.Contains(x.Name) && Seq.CheckTagUsing(x)))
                ViewerPluginBase.Program.ThrowCancel();
            // Tags keep their ids (and so their labels) by name; new names get new tags.
            var kept = names.Select(x => cond.Tags.FirstOrDefault(t => t.Name == x)).ToList();
            cond.Tags.Clear();
            foreach (var (tag, name) in kept.Zip(names, (t, n) => (t, n)))
            {
                if (tag == null)
                    cond.AddTag(name);
                else
                    cond.Tags.Add(tag);
            }
            Seq.Validate();
            Seq.SaveProject();
            Seq.RefreshImages(true);
        }
    }
}
