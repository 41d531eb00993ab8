using System.Windows.Forms;
using GalleVio.SqlServerModel;

namespace Ralvero.VALVARIO.ObjectAiLearnPlugin.Pages
{
    /// <summary>
    /// アノテーション: the images of the project on the left, the chosen one with its boxes in the middle and
    /// its labels on the right. Moving to another image (or page) saves the boxes of the last one.
    /// </summary>
    internal class AnnotationPage : PageBase
    {
        private readonly ImageListCtl imageList = new ImageListCtl { Dock = DockStyle.Left, Width = 420 };
        private readonly LabelEditImageCtl imageCtl = new LabelEditImageCtl { Dock = DockStyle.Fill };
        private readonly LabelEditListCtl listCtl = new LabelEditListCtl { Dock = DockStyle.Right, Width = 300 };
        private readonly LabelEditSeq labelSeq = new LabelEditSeq();
        private ObjectAiLearnImageConfig Current { get; set; }

        public AnnotationPage()
        {
            Controls.Add(imageCtl);
            Controls.Add(imageList);
            Controls.Add(listCtl);
            imageList.SelectionChanged += (s, e) =>
            {
                SaveCurrent();
                Current = imageList.SelectedItem;
                if (Current != null)
                    labelSeq.Load(Current);
            };
            imageList.Changing += (s, e) => SaveCurrent();
            imageList.Changed += (s, e) => Current = null;
        }

        public override void Init(CommonSeq seq)
        {
            base.Init(seq);
            Seq.RefreshImages();
            imageList.Init(seq);
            labelSeq.Init(seq, imageCtl, listCtl);
            imageList.Draw();
        }

        public override void OnPageLeaving()
        {
            SaveCurrent();
        }

        private void SaveCurrent()
        {
            if (Current == null)
                return;
            labelSeq.Apply(Current);
            Seq.SaveAnnotation(Current);
            Seq.Project.LastAnnotatedImageId = Current.ImageId;
            Seq.SaveProject(true);
            Current = null;
            imageList.Draw();
        }
    }
}
