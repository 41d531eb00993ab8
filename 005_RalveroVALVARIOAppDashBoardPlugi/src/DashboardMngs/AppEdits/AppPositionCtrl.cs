/*
 * Builds an app tile for the dashboard edit canvas entirely in code: a bordered grid with icon and
 * name, an invisible full-size move thumb, link and close buttons, and four invisible edge thumbs.
 * The tile moves itself by shifting Canvas.Left and Canvas.Top, while resizing is left to
 * subscribers of the size events. SetItem binds a menu item and its config, and IsSelected
 * recolors the border.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media;
using Ralvero.Common.Data;

namespace Ralvero.VALVARIO.AppDashBoardPlugin.DashboardMngs.AppEdits
{
    /// <summary>
    /// An app's tile on the dashboard edit grid: its name and icon, a close and a link button, a
    /// body that is dragged to move it and edge thumbs that resize it (sender of the size events).
    /// </summary>
    public class AppPositionCtrl : UserControl
    {
        /// <summary>
        /// Each event starts with an empty delegate, so it can be raised without a null check.
        /// </summary>
        public event EventHandler DragStart = delegate { };
        public event EventHandler DragEnd = delegate { };
        public event EventHandler AppCloseClick = delegate { };
        public event EventHandler AppLinkClick = delegate { };
        public event EventHandler AppClicked = delegate { };
        public event DragStartedEventHandler SizeDragStart = delegate { };
        public event DragDeltaEventHandler SizeDragDelta = delegate { };
        public event DragCompletedEventHandler SizeDragComp = delegate { };

        private readonly Border border = new Border { BorderThickness = new Thickness(2), Background = Brushes.WhiteSmoke };
        private readonly TextBlock txtName = new TextBlock { Margin = new Thickness(4), TextWrapping = TextWrapping.Wrap };
        private readonly Image imgIcon = new Image { Width = 32, Height = 32, Margin = new Thickness(4) };
        /// <summary>
        /// Invisible but still hit-testable, so dragging anywhere on the body moves the tile.
        /// </summary>
        private readonly Thumb moveThumb = new Thumb { Opacity = 0 };
        private bool isSelected;

        public DashboardAppChildConfig AppConfig { get; private set; }
        public string AppId => AppConfig?.AppId;

        public bool IsSelected
        {
            get => isSelected;
            set { isSelected = value; Draw(); }
        }

        public AppPositionCtrl()
        {
            var btnClose = new Button { Content = "×", Width = 22, HorizontalAlignment = HorizontalAlignment.Right, VerticalAlignment = VerticalAlignment.Top };
            var btnLink = new Button { Content = "…", Width = 22, Margin = new Thickness(0, 0, 24, 0), HorizontalAlignment = HorizontalAlignment.Right, VerticalAlignment = VerticalAlignment.Top };
            btnClose.Click += (s, e) => AppCloseClick(this, EventArgs.Empty);
            btnLink.Click += (s, e) => AppLinkClick(this, EventArgs.Empty);
            var moveStart = new Point();
            // Raises AppClicked before DragStart, so listeners see the click before the drag
            // begins.
            moveThumb.DragStarted += (s, e) => { moveStart = new Point(Canvas.GetLeft(this), Canvas.GetTop(this)); AppClicked(this, EventArgs.Empty); DragStart(this, EventArgs.Empty); };
            // Needs a Canvas parent with Left and Top already set: Canvas.GetLeft returns NaN when
            // unset, and NaN plus a delta stays NaN.
            moveThumb.DragDelta += (s, e) => { Canvas.SetLeft(this, Canvas.GetLeft(this) + e.HorizontalChange); Canvas.SetTop(this, Canvas.GetTop(this) + e.VerticalChange); };
            moveThumb.DragCompleted += (s, e) => DragEnd(this, EventArgs.Empty);

            var body = new StackPanel { Orientation = Orientation.Horizontal, VerticalAlignment = VerticalAlignment.Top };
            body.Children.Add(imgIcon);
            body.Children.Add(txtName);
            var grid = new Grid();
            grid.Children.Add(body);
            // Added after the body and before the buttons, so later children lie above it and the
            // buttons stay clickable.
            grid.Children.Add(moveThumb);
            grid.Children.Add(btnLink);
            grid.Children.Add(btnClose);
            // Adds four 6-pixel edge thumbs. Left and right span the height with a horizontal
            // resize cursor; top and bottom span the width with a vertical one.
            foreach (var (h, v) in new[] { (HorizontalAlignment.Left, VerticalAlignment.Stretch), (HorizontalAlignment.Right, VerticalAlignment.Stretch),
                                          (HorizontalAlignment.Stretch, VerticalAlignment.Top), (HorizontalAlignment.Stretch, VerticalAlignment.Bottom) })
            {
                var thumb = new Thumb { HorizontalAlignment = h, VerticalAlignment = v, Opacity = 0, Cursor = h == HorizontalAlignment.Stretch ? Cursors.SizeNS : Cursors.SizeWE };
                if (h == HorizontalAlignment.Stretch) thumb.Height = 6; else thumb.Width = 6;
                // Start and delta pass the edge thumb as sender, so handlers can tell which edge
                // moves from its alignment; completion passes the tile instead.
                thumb.DragStarted += (s, e) => { AppClicked(this, EventArgs.Empty); SizeDragStart(s, e); };
                thumb.DragDelta += (s, e) => SizeDragDelta(s, e);
                thumb.DragCompleted += (s, e) => SizeDragComp(this, e);
                grid.Children.Add(thumb);
            }
            border.Child = grid;
            Content = border;
        }

        /// <summary>
        /// Takes the name and icon from the menu item; a menu item without an icon leaves the image
        /// empty.
        /// </summary>
        public void SetItem(KMLib.MenuItem mi, DashboardAppChildConfig config)
        {
            AppConfig = config;
            txtName.Text = mi.Text;
            imgIcon.Source = mi.Icon?.ToImageSource();
            Draw();
        }

        public void Draw()
        {
            border.BorderBrush = IsSelected ? Brushes.DodgerBlue : Brushes.Gray;
        }

        /// <summary>The tile's top-left on the screen, moved by half a cell so the grid index rounds to the nearest cell.</summary>
        public Point DragLocation((int Width, int Height) cellSize)
        {
            // PointToScreen requires the tile to be connected to a presentation source, as when
            // shown in a window. For a 100 by 60 cell and a tile at screen point (230, 145), the
            // result is (280, 175).
            var pt = PointToScreen(new Point(0, 0));
            return new Point(pt.X + cellSize.Width / 2.0, pt.Y + cellSize.Height / 2.0);
        }
    }
}
