/*
 * Holds the editing state for one image's annotation: a list of labelled rectangles, each tied to
 * a tag, plus the current selection and a no-object flag. Init must run first, because it stores
 * the shared sequence and hands this object to the image control and the list control. Load
 * rebuilds the list from an image config and a fresh copy of the project's learning condition. The
 * editing calls (adding, selecting, retagging, deleting, copying the previous image's labels)
 * change the list and then redraw both controls. Apply writes the edited rectangles and labels
 * back into a config and validates it.
 */
using Ralvero.Common.Data;
using Ralvero.Common.UI;
using Ralvero.VALVARIO.KMLib.Controls;
using Ralvero.VALVARIO.ViewerPluginBase;
using GalleVio.SqlServerModel;
using OpenCvSharp;
using Point = System.Drawing.Point;
using Size = System.Drawing.Size;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace Ralvero.VALVARIO.ObjectAiLearnPlugin
{
    class LabelEditSeq
    {
        public CommonSeq Seq { get; private set; }
        public LabelEditImageCtl ImageCtl { get; private set; }
        LabelEditListCtl ListCtl { get; set; }

        /// <summary>
        /// Refilled from the project's LearnCond on every Load. Tag lookups use this copy, but
        /// Apply validates against the project's LearnCond directly.
        /// </summary>
        public ObjectAiLearnCondition Cond { get; private set; } = new ();

        public List<LabelEditItem> LabelList { get; set; } = new ();
        public LabelEditItem SelectedItem { get; set; }
        public LabelEditItem LastSelectedItem { get; set; }

        public bool IsNoObject { get; set; }

        public ObjectAiLearnImageConfig PrevImage
        {
            get
            {
                // The neighbour is taken relative to the project's last annotated image, not the
                // loaded image. For example, if that image is at index 3, the image at index 2 is
                // returned, but only when it is marked annotated.
                var prev = Seq.Images.ValueOrDefault(
                    Seq.Images.FindIndex(x => x.ImageId == Seq.Project.LastAnnotatedImageId) - 1);
                return prev?.AnnotInfo.IsAnnotated == true ? prev : null;
            }
        }


        Size DefaultRectSize => new Size(100, 100);

        public void Init(CommonSeq seq, LabelEditImageCtl ctl, LabelEditListCtl select)
        {
            Seq = seq;
            ImageCtl = ctl;
            ListCtl = select;
            ImageCtl.Init(this);
            ListCtl.Init(this);
        }

        public void Draw()
        {
            ListCtl.Draw();
            ImageCtl.Draw();
        }

        public void Load(ObjectAiLearnImageConfig image)
        {
            Cond.CopyFrom(Seq.Project.LearnCond);
            var im = new ObjectAiLearnImageConfig();
            im.CopyFrom(image);

            SelectedItem = null;
            IsNoObject = im.AnnotInfo.IsNoObject;

            LabelList.Clear();
            foreach (var label in im.AnnotInfo.Labels)
            {
                var item = new LabelEditItem(this, label);
                // A label whose TagId matches no tag gets an empty tag, and SetTag then writes
                // that tag's TagId back into the label.
                var tag = Cond.Tags.FirstOrDefault(x => x.TagId == label.TagId) ?? new();
                item.SetTag(tag);
                LabelList.Add(item);
            }
            RefreshNo();

            var bmp = Seq.GetImage(im);
            ImageCtl.Reset(bmp);
            Draw();
        }

        private void RefreshNo()
{
            foreach (var (item, i) in LabelList.AndIndex())
            {
                // Numbers items from 1 in list order, so three items become 1, 2 and 3. This runs
                // after every rebuild, add or delete, so DispName follows the item's position.
                item.No = i + 1;
            }

        }
        public void Apply(ObjectAiLearnImageConfig image)
        {
            // The control's frames hold the positions after dragging, so they are copied into each
            // item's label before the labels are saved. Each frame's tag is expected to be a
            // LabelEditItem.
            foreach (MovableFrame mItem in ImageCtl.MovableFrames.Items)
            {
                var item = mItem.TagOrDefault<LabelEditItem>();
                item.Label.Rect = mItem.Rect;
            }

            image.AnnotInfo.IsNoObject = IsNoObject;
            image.AnnotInfo.Labels = LabelList.Select(x => x.Label).ToList();
            image.ValidateAll(Seq.Project.LearnCond);
        }


        Rectangle GetNotOverlapPoint(Rectangle rect)
        {
            var margin = 3; // マージン。三マス空きのないように、当たり判定を広げておく。
            var rc = ImageCtl.Image.Size.ToRect();
            var maxX = rc.Width - rect.Width;
            var maxY = rc.Height - rect.Height;
            var ptList = LabelList.Select(x =>
            new Point(x.Label.Rect.X, x.Label.Rect.Y)).ToList();
            var ret = rect;
            // Steps diagonally by 2 × margin = 6 px, clamping X to 0..maxX and Y to 0..maxY. It
            // returns the first spot where no existing top-left corner lies within ±3 px on both
            // axes. Example: placing at (10,10) next to a label at (12,11) collides at i = 0. At i
            // = 6 the spot is (16,16), and 12 falls outside 13..19, so (16,16) is returned. If no
            // spot is found, the original rect is kept.
            for (int i = 0; i < (maxX, maxY).Max(); i += margin * 2)
            {
                ret.X = (rect.X + i).ToBetween(0, maxX);
                ret.Y = (rect.Y + i).ToBetween(0, maxY);
                if (ptList.Any(x =>
                x.X.IsBetween(ret.X - margin, ret.X + margin) &&
                x.Y.IsBetween(ret.Y - margin, ret.Y + margin)) is false)
                {
                    return ret;
                }
            }
            return rect;
        }

        public void AddNewItem(Point pt)
        {
            var rect = new Rectangle(pt.X, pt.Y, DefaultRectSize.Width, DefaultRectSize.Height);
            AddNewItem(rect);
        }
        public void AddNewItem(Rectangle rect)
        {
            // No frame is added when the image is marked as having no object or the condition has
            // no tags.
            if (IsNoObject) return;
            if (Cond.Tags.IsNullOrEmpty()) return;

            rect = GetNotOverlapPoint(rect);
            var label = new ObjectAiLearnLabelInfo() { Rect = rect };
            var item = new LabelEditItem(this, label);
            // A new item reuses the tag of the last selected item, or the first tag if nothing has
            // been selected yet.
            var tag = LastSelectedItem?.Tag ?? Cond.Tags.FirstOrDefault();
            item.SetTag(tag);
            LabelList.Add(item);
            RefreshNo();

            Draw();
            SelectItem(item);
        }

        public void SelectItem(LabelEditItem item)
        {
            // Reselecting the same item skips the redraw. LastSelectedItem keeps the last non-null
            // selection, so clearing the selection does not lose it.
            if (SelectedItem == item) return;
            SelectedItem = item;
            Draw();
            if (SelectedItem != null)
                LastSelectedItem = SelectedItem;
        }

        public bool ProcessShortcutKeys(Keys keyData)
        {
            if (keyData == Keys.Delete)
                if (DeleteLabel())
                    return true;
            // Top-row and numpad digits both map to 0 to 9, and any other key gives -1.
            int lebelNo =
                (int)keyData is >= (int)Keys.NumPad0 and <= (int)Keys.NumPad9 ? (int)keyData - (int)Keys.NumPad0 :
                (int)keyData is >= (int)Keys.D0 and <= (int)Keys.D9 ? (int)keyData - (int)Keys.D0 : -1;

            if (ChangeTag(lebelNo))
                return true;
            return false; 
        }

        private bool ChangeTag(int lebelNo)
        {
            if (SelectedItem is null) return false;

            // Without UseBrightness, key 1 selects Tags[0]. With it, key 0 selects Tags[0].
            var tag = Cond.Tags.ValueOrDefault(lebelNo - (Cond.UseBrightness ? 0 : 1));
            if (tag is null) return false;

            SelectedItem.SetTag(tag);
            Draw();
            return true;
        }



        public bool DeleteLabel()
        {
            if (SelectedItem is null) return false;

            var selectedItem = SelectedItem;
            // The selection is cleared before removal, so the redraw shows nothing selected.
            SelectedItem = null;
            LabelList.Remove(selectedItem);
            RefreshNo();
            Draw();
            // The removed item is no longer in LabelList, so RefreshNo leaves its number unchanged
            // and the message shows its old number.
            Toast.Show(ResStr(1).FormatStr(selectedItem.DispName));
            return true;
        }
        public void CopyLabelsFromPrevImage()
        {
            var prev = PrevImage;
            if (prev is null) return;

            // If the image already has labels or is marked no-object, the user is asked to confirm
            // with OK or Cancel before they are replaced.
            if (LabelList.Any() || IsNoObject)
                MsgBox.Show(ResStr(2), Program.Name, MsgBoxButtons.OKCancel, MessageBoxIcon.Warning).IfNotOkThenCancel();


            SelectedItem = null;
            IsNoObject = prev.AnnotInfo.IsNoObject;

            LabelList.Clear();
            foreach (var label in prev.AnnotInfo.Labels)
            {
                // Only TagId and Rect are taken into fresh label objects, so the previous image's
                // label objects are not reused.
                var item = new LabelEditItem(this, new ()
                {
                    TagId = label.TagId,
                    Rect = label.Rect,
                });
                var tag = Cond.Tags.FirstOrDefault(x => x.TagId == label.TagId) ?? new();
                item.SetTag(tag);
                LabelList.Add(item);
            }
            RefreshNo();
            Draw();
            Toast.Show(ResStr(3));
        }


        #region リソース
        private static string ResStr(int no) => ViewerPlugin.ResStr.Get(nameof(LabelEditSeq), no);
        #endregion
    }
    class LabelEditItem
    {
        LabelEditSeq Seq { get; }
        public int No { get; set; }
        public ObjectAiLearnLabelInfo Label { get; }
        /// <summary>
        /// For example, No 2 with Name "car" gives "2:car".
        /// </summary>
        public string DispName => $"{No}:{Name}";

        public ObjectAiLearnTagInfo Tag { get; private set; } = new();
        public string Name { get; private set; } = "";
        public Color Color { get; private set; } = Color.Black;

        public LabelEditItem(LabelEditSeq seq, ObjectAiLearnLabelInfo label)
        {
            Seq = seq;
            Label = label;
        }

        /// <summary>
        /// Keeps Label.TagId in step with Tag, then gets Name and Color from the shared sequence
        /// using the updated label.
        /// </summary>
        public void SetTag(ObjectAiLearnTagInfo tag)
        {
            Tag = tag;
            Label.TagId = tag.TagId;
            (Name, Color) = Seq.Seq.GetLabelNameAndColor(Label);
        }
    }
}
