/*
 * Shows a bitmap in an image view and keeps the view's movable frames in step with a LabelEditSeq.
 * Mouse events on the frames become calls on the sequence: a left click selects the frame under
 * the cursor, a left double click adds an item at a point, and a right-button press and release
 * adds an item for the dragged rectangle. Seq is null until Init is called, so Draw and the mouse
 * handlers need Init first. Reset swaps the bitmap and drops all frames, and Draw then rebuilds
 * the frames from Seq.LabelList and Seq.SelectedItem.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using Ralvero.Common.Data;
using Ralvero.Common.UI;
using Ralvero.VALVARIO.KMLib.Controls;

namespace Ralvero.VALVARIO.ObjectAiLearnPlugin
{
    internal partial class LabelEditImageCtl : UserControl
    {
        private LabelEditSeq Seq { get; set; }
        public MovableFrames MovableFrames { get { return imageView.MovableFrames; } }

        /// <summary>
        /// Set by a frame's Moved handler and read and cleared on the next left click, so the click
        /// that ends a move does not change the selection.
        /// </summary>
        private bool IsRectMoving { get; set; } = false;
        public Bitmap Image { get; private set; } = new Bitmap(1, 1);
        /// <summary>
        /// (-1, -1) means no drag has started; the right-button MouseUp handler ignores a release
        /// while either coordinate is negative and puts this value back after use.
        /// </summary>
        private Point MouseDragStart { get; set; } = new Point(-1, -1);

        public LabelEditImageCtl()
        {
            InitializeComponent();

            Gui.Init(this);

            MovableFrames.Click += (sd, ev) =>
            {
                // Click delivers a plain EventArgs, so events that do not carry mouse data are
                // ignored.
                var e = ev as MouseEventArgs;
                if (e == null)
                {
                    return;
                }

                var pt = new Point(e.X, e.Y);

                if (e.Button == MouseButtons.Left)
                {
                    OnFrameLeftMouseUp(pt);
                }
            };

            MovableFrames.DoubleClick += (sd, ev) =>
            {
                var e = ev as MouseEventArgs;
                if (e == null)
                {
                    return;
                }

                var pt = new Point(e.X, e.Y);

                if (e.Button == MouseButtons.Left)
                {
                    OnFrameLeftDoubleClick(pt);
                }
            };

            MovableFrames.MouseDown += (_, ev) =>
            {
                // Any button press records a start point, replacing the one before it.
                MouseDragStart = new Point(ev.X, ev.Y);
            };

            MovableFrames.MouseUp += (_, ev) =>
            {
                // Only a right-button release creates a rectangle, for example a press at (10, 20)
                // and a release at (110, 80) passes both client points on.
                if (ev.Button != MouseButtons.Right)
                {
                    return;
                }
                if (MouseDragStart.X < 0 || MouseDragStart.Y < 0)
                {
                    return;
                }

                OnFrameLeftDrag(MouseDragStart, new Point(ev.X, ev.Y));
                MouseDragStart = new Point(-1, -1);
            };

            // 最初はアドジャストされない減少を防止
            imageView.Visible = false;
        }

        public void Init(LabelEditSeq seq)
        {
            Seq = seq;
        }

        public void Reset(Bitmap bmp)
        {
            // フォームの Paint の中から呼び出されると
            // Bitmap が読み込めないので少し先送り
            Image = bmp;
            imageView.Image = Image;
            VisibleAndAdjustZoomDelay();

            ClearFrames();
        }

        /// <summary>
        /// The zoom is adjusted at once, and while the view is still hidden a 1 ms timer shows it
        /// and adjusts the zoom again; the timer disables itself in its handler, so that second
        /// adjustment runs only once.
        /// </summary>
        private void VisibleAndAdjustZoomDelay()
        {
            imageView.AdjustZoom(imageView.Image.Size);

            if (imageView.Visible)
            {
                return;
            }

            var timer = new Timer()
            {
                Enabled = true,
                Interval = 1,
            };

            timer.Tick += (_, _) =>
            {
                timer.Enabled = false;
                imageView.Visible = true;
                imageView.AdjustZoom(imageView.Image.Size);
            };
        }

        public void Draw()
        {
            // 名前などを更新
            foreach (var x in MovableFrames.Items)
            {
                var item = x.TagOrDefault<LabelEditItem>();
                x.Name = item.DispName;
                x.Color = item.Color;
            }

            // SelectedLabels と一致させる
            var items = MovableFrames.Items.Select(x => x.TagOrDefault<LabelEditItem>()).ToList();
            // append holds labels that have no frame yet, and delItems holds frames whose label is
            // no longer in Seq.LabelList.
            var append = Seq.LabelList.Except(items);
            var delItems = items.Except(Seq.LabelList);

            // 列挙してるのでいったん退避して Remove
            foreach (var x in MovableFrames.Items.Where(x => delItems.Contains(x.TagOrDefault<LabelEditItem>())).ToList())
            {
                MovableFrames.Items.Remove(x);
            }

            // 色とか一括に戻す
            MovableFrames.Items.ForEach(x => SetFocus(x, false));

            // 新規追加分
            foreach (var x in append)
            {
                AddItem(x);
            }

            // 選択状態にする
            if (Seq.SelectedItem != null)
            {
                // Every frame tagged with the selected item gets focus, so it becomes movable and
                // is drawn thicker.
                MovableFrames.Items.Where(x => x.TagOrDefault<LabelEditItem>() == Seq.SelectedItem).ToList().ForEach(x => SetFocus(x, true));
            }

            MovableFrames.Refresh();
        }

        private void OnFrameLeftMouseUp(Point pt)
        {
            // クリック位置にあるアイテムを選択状態にする
            MovableFrames.IsHit(pt, out var item);

            // クリックで矩形移動の場合は選択状態にしない
            var isMove = IsRectMoving;
            IsRectMoving = false;

            if (isMove)
            {
                return;
            }

            // When no frame is under the point, item is null and null is passed to SelectItem.
            Seq.SelectItem(item?.TagOrDefault<LabelEditItem>());
        }

        private void OnFrameLeftDoubleClick(Point pt)
        {
            // ClientToReal maps the clicked view point into image coordinates before the item is
            // added.
            Seq.AddNewItem(MovableFrames.ClientToReal(pt));
        }

        private void OnFrameLeftDrag(Point pt1, Point pt2)
        {
            var p1 = MovableFrames.ClientToReal(pt1);
            var p2 = MovableFrames.ClientToReal(pt2);
            // Both corners are mapped to image coordinates first, so the rectangle does not depend
            // on the current zoom.
            var rc = PointMixIn.ToRect(p1, p2);
            Seq.AddNewItem(rc);
        }

        public void AddItem(LabelEditItem item)
        {
            // The frame starts at the label's stored rectangle, and the Tag links it back to the
            // item that Draw and the click handlers look up.
            var frame = MovableFrames.Add(item.Label.Rect);

            frame.Tag = item;
            frame.Name = item.DispName;
            frame.Color = item.Color;
            frame.Style = MovableFrameStyle.Outside;
            frame.NameIsFill = true;
            frame.LineAlpha = 255;
            frame.FillAlpha = 0;
            frame.MaxGripSize = 15;

            // 初期は非選択
            SetFocus(frame, false);

            // Moving a frame selects its label and sets IsRectMoving, so the click that ends the
            // move does not change the selection again.
            frame.Moved += (s, e) =>
            {
                // 移動すれば選択状態
                var label = frame.TagOrDefault<LabelEditItem>();
                if (label == null)
                {
                    return;
                }

                Seq.SelectItem(label);
                IsRectMoving = true;
            };
        }

        public void ClearFrames()
        {
            MovableFrames.Items.Clear();
        }

        /// <summary>
        /// A focused frame can be moved, resized and hit, and has a line width of 4; an unfocused
        /// frame is locked, with a line width of 2.
        /// </summary>
        private void SetFocus(MovableItem item, bool isFocus)
        {
            (item as MovableFrame).IgnoreOutRangeClick = isFocus;
            (item as MovableFrame).CanMove = isFocus;
            (item as MovableFrame).CanResize = isFocus;
            (item as MovableFrame).CanHitImage = isFocus;
            (item as MovableFrame).Width = isFocus ? 4 : 2;
        }
    }
}
