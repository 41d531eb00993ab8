/*
 * Edits where a tab's apps sit on a grid of GridColumnCount by GridRowCount cells. RefreshAppItems
 * builds one AppPositionCtrl per app on AppCanvas, at pixel positions of cell index times
 * OneCellSize, then adds AppGrid with its faint corner crosses. Drag and resize handlers turn
 * pixel positions back into cell units and drop any result that leaves the grid. They pass the
 * rest to CalcAndUpdatePosition, which writes the new rectangle into the edited config only when
 * it overlaps no other app. Draw then puts every control back where the config says, so rejected
 * edits snap back.
 */
using Ralvero.Common;
using Ralvero.Common.Data;
using Ralvero.Common.Wpf;
using Ralvero.VALVARIO.AppDashBoardPlugin.Properties;
using Ralvero.VALVARIO.KMLib;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media;
using Point = System.Drawing.Point;
using Size = System.Drawing.Size;

namespace Ralvero.VALVARIO.AppDashBoardPlugin.DashboardMngs.AppEdits
{
    /// <summary>
    /// アプリランチョンの位置表示コントロールを提供します。
    /// </summary>
    public partial class AppGridCtrl : UserControl
    {
        #region -- Member --

        /// <summary>
        /// Raised with false only when a move drag ends inside the grid bounds, whether or not the
        /// overlap check accepted the new place.
        /// </summary>
        public event EventHandler<EventArgs<bool>> CtrlChange = delegate { };

        #endregion

        #region -- Propertie --

        private DashboardMngSeq Seq { get; set; }

        /// <summary>
        /// 表示領域の横幅分割数を取得して返します。
        /// </summary>
        private int GridColumnCount => DashboardAppConfig.GridColumnCount;
        /// <summary>
        /// 表示領域の縦分割数を取得して返します。
        /// </summary>
        private int GridRowCount => DashboardAppConfig.GridRowCount;

        /// <summary>
        /// 1つのグリッドの大きさを求めて返します。
        /// </summary>
        private (int Width, int Height) OneCellSize =>
            (Width: (int)(AppCanvas.ActualWidth / GridColumnCount), Height: (int)(AppCanvas.ActualHeight / GridRowCount));

        /// <summary>
        /// When Seq or its EditedConfig is null, each access returns a fresh config, so edits to it
        /// are not kept.
        /// </summary>
        public DashboardAppConfig Config => Seq?.EditedConfig ?? new DashboardAppConfig();

        /// <summary>
        /// タブページIdを取得します。
        /// </summary>
        public string TabId { get; }

        /// <summary>
        /// 現在のタブページに登録したアプリのアプリIdリストを取得して返します。
        /// </summary>
        private List<string> AppIds => Config.TabPages.FirstOrDefault(x => x.TabId == TabId)?.AppIds ?? new List<string>();

        /// <summary>
        /// A new dictionary is built from Config on each access, holding only the apps listed for
        /// this tab; removals go through Config.Apps.
        /// </summary>
        private Dictionary<string, DashboardAppChildConfig> Apps => Config.Apps.Where(x => AppIds.Contains(x.Key)).ToDictionary();

        /// <summary>
        /// アプリの位置表示コントロールリストを取得して返します。
        /// </summary>
        private List<AppPositionCtrl> PositionCtrlList { get; } = new List<AppPositionCtrl>();

        #endregion

        #region -- Constructor --

        /// <summary>
        /// OneCellSize follows AppCanvas.ActualWidth and ActualHeight, so pixel values are zero
        /// until the canvas has been laid out.
        /// </summary>
        public AppGridCtrl(DashboardMngSeq seq, string tabId)
        {
            InitializeComponent();

            Seq = seq;
            TabId = tabId;
            // Gives AppGrid as many column and row definitions as the grid has cells across and
            // down.
            AppGrid.ColumnDefinitions.Resize(GridColumnCount, () => new ColumnDefinition());
            AppGrid.RowDefinitions.Resize(GridRowCount, () => new RowDefinition());
        }

        #endregion

        #region -- Event --

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
        }

        /// <summary>
        /// Clears the controls, the canvas and the crosses, then rebuilds all three from the
        /// current config.
        /// </summary>
        public void RefreshAppItems()
        {
            PositionCtrlList.Clear();
            AppCanvas.Children.Clear();
            AppGrid.Children.Clear();

            SetCrossImg();

            foreach (var (_, item) in Apps)
            {
                var mi = ViewerPlugin.GetMenuItem(item.AppType);
                // An app whose type has no menu item gets no control, and Draw skips it because
                // its id matches no control.
                if (mi == null) continue;

                var ctrl = new AppPositionCtrl();
                var location = item.AppPosition;

                ctrl.HorizontalAlignment = HorizontalAlignment.Stretch;
                ctrl.VerticalAlignment = VerticalAlignment.Stretch;
                ctrl.DragStart += AppItem_DragStart;
                ctrl.DragEnd += AppItem_DragEnd;
                ctrl.AppCloseClick += AppItem_AppCloseClick;
                ctrl.AppLinkClick += AppItem_AppLinkClick;
                ctrl.AppClicked += AppItem_Clicked;
                ctrl.SizeDragDelta += AppItem_SizeDragDelta;
                ctrl.SizeDragComp += AppItem_SizeDragComp;
                ctrl.SizeDragStart += AppItem_SizeDragStart;

                // Cells become pixels: with 100 by 80 pixel cells, position (2,1) of size 3 by 2
                // gives left 200, top 80, 300 by 160.
                ctrl.Width = OneCellSize.Width * location.Width;
                ctrl.Height = OneCellSize.Height * location.Height;
                Canvas.SetLeft(ctrl, location.X * OneCellSize.Width);
                Canvas.SetTop(ctrl, location.Y * OneCellSize.Height);

                PositionCtrlList.Add(ctrl);
                AppCanvas.Children.Add(ctrl);

                ctrl.SetItem(mi, item);
                ctrl.IsSelected = false;
            }

            // AppGrid is added after the app controls, so the cross images sit above them in child
            // order.
            AppCanvas.Children.Add(AppGrid);
        }

        /// <summary>
        /// Z-index 1 lifts the resized item above unselected items at 0 and shows the crosses for
        /// the duration of the drag.
        /// </summary>
        private void AppItem_SizeDragStart(object sender, DragStartedEventArgs e)
        {
            SetVisibleDesktopCross(true);
            Panel.SetZIndex(sender as AppPositionCtrl, 1);
        }

        private void AppItem_SizeDragComp(object sender, DragCompletedEventArgs e)
        {
            try
            {
                var ctrl = sender as AppPositionCtrl;
                var id = ctrl.AppId;
                var oldTop = Canvas.GetTop(ctrl);
                var oldLeft = Canvas.GetLeft(ctrl);

                // 横座標計算
                var newColumn = (int)Math.Floor(oldLeft / OneCellSize.Width);
                // The left edge snaps to the nearest column line: with 100 pixel cells, left 260
                // is in column 2 with remainder 60, over 50, so it becomes column 3; exactly half
                // rounds down.
                var isCellLeft = oldLeft % OneCellSize.Width <= OneCellSize.Width * 0.5;
                var newLeft = newColumn + (isCellLeft ? 0 : 1);

                //　縦座標計算
                var newRow = (int)Math.Floor(oldTop / OneCellSize.Height);
                var isCellTop = oldTop % OneCellSize.Height <= OneCellSize.Height * 0.5;
                var newTop = newRow + (isCellTop ? 0 : 1);

                // 横サイズ
                var newWidth = (int)Math.Round(ctrl.Width / OneCellSize.Width);
                var newHeight = (int)Math.Round(ctrl.Height / OneCellSize.Height);

                // The left and top edges must fall in 0 to count minus 1, and the right and bottom
                // edges in 1 to count; any failure returns with the config unchanged.
                if (!newLeft.IsBetween(0, GridColumnCount - 1)) return;
                if (!newTop.IsBetween(0, GridRowCount - 1)) return;
                if (!(newLeft + newWidth).IsBetween(1, GridColumnCount)) return;
                if (!(newTop + newHeight).IsBetween(1, GridRowCount)) return;

                CalcAndUpdatePosition(new Point(newLeft, newTop), new Size(newWidth, newHeight), id);
            }
            finally
            {
                // Runs on every path, early returns included, so the crosses hide, the z-index
                // resets and Draw moves the control back to its stored rectangle.
                SetVisibleDesktopCross(false);
                Panel.SetZIndex(sender as AppPositionCtrl, 0);
                Draw();
            }
        }

        private void AppItem_SizeDragDelta(object sender, DragDeltaEventArgs e)
        {
            // Only the item selected by AppItem_Clicked is resized; before any click this does
            // nothing.
            if (SelectedAppItem == null) return;

            // The thumb's alignment names the edge being dragged: top and left move the origin and
            // change the size by the opposite amount, while bottom and right only change the size,
            // never below one cell.
            var thumb = sender as Thumb;

            switch (thumb.VerticalAlignment)
            {
                case VerticalAlignment.Top:
                    var dy1 = e.VerticalChange;
                    var oldTop = Canvas.GetTop(SelectedAppItem);
                    // With top 80 and a change of -30, the top moves to 50 and the height grows by
                    // 30; the top is clamped to the canvas, and the height changes only when the
                    // unclamped top stays inside it.
                    if (SelectedAppItem.ActualHeight - dy1 >= OneCellSize.Height)
                    {
                        Canvas.SetTop(SelectedAppItem, (oldTop + dy1).ToBetween(0, AppCanvas.ActualHeight));
                        if ((oldTop + dy1).IsBetween(0, AppCanvas.ActualHeight))
                            SelectedAppItem.Height = Math.Max(SelectedAppItem.ActualHeight - dy1, OneCellSize.Height);
                    }
                    break;
                case VerticalAlignment.Bottom:
                    var dy2 = e.VerticalChange;
                    SelectedAppItem.Height = Math.Max(SelectedAppItem.ActualHeight + dy2, OneCellSize.Height);
                    break;
            }

            switch (thumb.HorizontalAlignment)
            {
                case HorizontalAlignment.Left:
                    var dx1 = e.HorizontalChange;
                    var oldLeft = Canvas.GetLeft(SelectedAppItem);
                    if (SelectedAppItem.ActualWidth - dx1 >= OneCellSize.Width)
                    {
                        Canvas.SetLeft(SelectedAppItem, (oldLeft + dx1).ToBetween(0, AppCanvas.ActualWidth));
                        if ((oldLeft + dx1).IsBetween(0, AppCanvas.ActualWidth))
                            SelectedAppItem.Width = Math.Max(SelectedAppItem.ActualWidth - dx1, OneCellSize.Width);
                    }
                    break;
                case HorizontalAlignment.Right:
                    var dx2 = e.HorizontalChange;
                    SelectedAppItem.Width = Math.Max(SelectedAppItem.ActualWidth + dx2, OneCellSize.Width);
                    break;
            }

            // Marks the drag as consumed.
            e.Handled = true;
        }

        /// <summary>
        /// Every item returns to z-index 0 and the clicked one goes to 2, above a dragged item at
        /// 1; Draw then marks only this one as selected.
        /// </summary>
        private void AppItem_Clicked(object sender, EventArgs e)
        {
            SelectedAppItem = sender as AppPositionCtrl;
            PositionCtrlList.ForEach(x => Panel.SetZIndex(x, 0));
            Panel.SetZIndex(SelectedAppItem, 2);
            Draw();
        }

        public AppPositionCtrl SelectedAppItem { get; set; }

        private void AppItem_AppLinkClick(object sender, EventArgs e)
        {
            // Uses the selected app's id, not the sender, then redraws every position control.
            Seq.EditAppLink(SelectedAppItem.AppId);
            PositionCtrlList.ForEach(x => x.Draw());
        }

        private void AppItem_AppCloseClick(object sender, EventArgs e)
        {
            // Once the app is removed from Config.Apps it also drops out of Apps, so the rebuild
            // leaves out its control.
            if (!(sender is AppPositionCtrl ctrl)) return;

            Config.Apps.Remove(ctrl.AppConfig.AppId);
            Config.Validate();

            RefreshAppItems();
        }

        private void AppItem_DragEnd(object sender, EventArgs e)
        {
            var ctrl = sender as AppPositionCtrl;
            var id = ctrl.AppId;

            // AppCanvasからの相対座標を取得します。
            var pos = ctrl.DragLocation(OneCellSize);
            // DragLocation gives a screen point, which PointFromScreen turns into a point relative
            // to AppCanvas.
            var point = AppCanvas.PointFromScreen(new System.Windows.Point(pos.X, pos.Y));

            SetVisibleDesktopCross(false);

            var config = Config.Apps[id];

            // Divides by the exact cell size, not the truncated OneCellSize, and converts the
            // result to a cell index with ToInt.
            var newX = (point.X / (AppCanvas.ActualWidth / GridColumnCount)).ToInt();
            var newY = (point.Y / (AppCanvas.ActualHeight / GridRowCount)).ToInt();

            // A move that would leave the grid resets the z-index and redraws the old place
            // without raising CtrlChange.
            if (!(newX.IsBetween(0, GridColumnCount - 1)
                && newY.IsBetween(0, GridRowCount - 1)
                && (newX + config.AppPosition.Width).IsBetween(1, GridColumnCount)
                && (newY + config.AppPosition.Height).IsBetween(1, GridRowCount)))
            {
                Panel.SetZIndex(ctrl, 0);
                Draw();
                return;
            }

            var newLocation = new Point(newX, newY);
            // A move keeps the app's stored size and changes only its location.
            CalcAndUpdatePosition(newLocation, config.AppPosition.Size, id);

            Panel.SetZIndex(sender as AppPositionCtrl, 0);

            Draw();

            CtrlChange(this, new EventArgs<bool>(false));
        }

        /// <summary>
        /// The new rectangle is kept only if it hits no other app on this tab; otherwise the old
        /// one stays and the caller's Draw shows it.
        /// </summary>
        private void CalcAndUpdatePosition(Point newLocation, Size newSize, string id)
        {
            var config = Config.Apps[id];
            var newRect = new Rectangle(newLocation, newSize);

            if (Apps.Where(x => x.Key != id).All(x => !x.Value.HitAppPosition(newRect)))
                config.AppPosition = new Rectangle(newLocation, newSize);
        }
        /// <summary>
        /// Sizes AppGrid to the canvas, resets each control's pixel rectangle from the config,
        /// clears every selection mark, then marks the selected item again.
        /// </summary>
        private void Draw()
        {
            AppGrid.Width = AppCanvas.ActualWidth;
            AppGrid.Height = AppCanvas.ActualHeight;

            foreach (var (id, item) in Apps)
            {
                var ctrl = PositionCtrlList.FirstOrDefault(x => x.AppId == id);
                if (ctrl != null)
                {
                    var rect = item.AppPosition;
                    ctrl.Width = OneCellSize.Width * rect.Width;
                    ctrl.Height = OneCellSize.Height * rect.Height;
                    Canvas.SetLeft(ctrl, rect.X * OneCellSize.Width);
                    Canvas.SetTop(ctrl, rect.Y * OneCellSize.Height);
                    ctrl.IsSelected = false;
                }
            }

            if (SelectedAppItem != null) SelectedAppItem.IsSelected = true;
        }

        /// <summary>
        /// Redraws each control's content without moving or resizing it.
        /// </summary>
        public void DrawPositions() =>
            PositionCtrlList.ForEach(x => x.Draw());

        private void AppItem_DragStart(object sender, EventArgs e)
        {
            SetVisibleDesktopCross(true);
            Panel.SetZIndex(sender as AppPositionCtrl, 1);
        }

        /// <summary>
        /// Adds one image per inner grid corner: 6 columns and 4 rows give 5 times 3, or 15,
        /// images, each spanning the 2 by 2 cell block around corner (w+1, h+1).
        /// </summary>
        private void SetCrossImg()
        {
            foreach (var w in (GridColumnCount - 1).Times())
            {
                foreach (var h in (GridRowCount - 1).Times())
                {
                    var child = new System.Windows.Controls.Image();
                    child.Source = Properties.Resources.DragPoint.ToImageSource();
                    child.Opacity = 0.2d;
                    child.Stretch = Stretch.None;
                    Grid.SetColumn(child, w);
                    Grid.SetRow(child, h);
                    Grid.SetColumnSpan(child, 2);
                    Grid.SetRowSpan(child, 2);
                    AppGrid.Children.Add(child);
                }
            }

            // The crosses stay hidden until a move or resize drag starts.
            SetVisibleDesktopCross(false);
        }

        private void SetVisibleDesktopCross(bool visible)
        {
            foreach (var x in AppGrid.Children.OfType<System.Windows.Controls.Image>())
                x.SetVisible(visible);
        }

        /// <summary>
        /// Cell size follows the canvas size, so each resize rescales every control.
        /// </summary>
        private void UserControl_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            Draw();
        }
        #endregion

    }


}
