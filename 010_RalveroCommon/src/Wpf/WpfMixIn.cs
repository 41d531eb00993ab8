/*
 * Extension helpers for WPF elements, windows and colours, plus conversions of System.Drawing
 * colours, icons and images into WPF colours, brushes and bitmaps. Each method stands alone. The
 * only chains are colour to Media colour to brush, and icon to Bitmap to a PNG-encoded
 * BitmapImage.
 */
using System;
using System.Drawing.Imaging;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace Ralvero.Common.Wpf {
    public static partial class UIElementMixIn {
        /// <summary>Visible, or Collapsed (no room kept) when visible is false.</summary>
        public static void SetVisible(this UIElement element, bool visible) => element.Visibility = visible ? Visibility.Visible : Visibility.Collapsed;

        /// <summary>Text of a TextBlock or TextBox, content of any other content control.</summary>
        public static void SetText(this FrameworkElement element, string text) {
            // TextBlock and TextBox need their own cases because neither one is a ContentControl.
            switch (element) {
                case TextBlock tb: tb.Text = text; break;
                case TextBox box: box.Text = text; break;
                case ContentControl cc: cc.Content = text; break;
                // Any other element type throws an exception naming the type, instead of being
                // ignored.
                default: throw new NotSupportedException(element.GetType().Name);
            }
        }

        /// <summary>Tag as TValue; defaultValue when it is not one.</summary>
        public static TValue TagOrDefault<TValue>(this FrameworkElement element, TValue defaultValue = default(TValue)) => element.Tag is TValue v ? v : defaultValue;
    }

    public static partial class WindowMixIn {
        /// <summary>Centres the window in the working area of screen.</summary>
        public static void MoveCenterToScreen(this Window window, System.Windows.Forms.Screen screen) {
            var area = screen.WorkingArea;
            window.WindowStartupLocation = WindowStartupLocation.Manual;
            // Width and Height must already hold numbers, because an unset (NaN) size would make
            // the position NaN as well.
            window.Left = area.Left + (area.Width - window.Width) / 2;
            window.Top = area.Top + (area.Height - window.Height) / 2;
        }
    }

    public static partial class MediaColorMixIn {
        public static SolidColorBrush ToBrush(this Color color) => new SolidColorBrush(color);

        /// <summary>color moved towards other by rate (0: color, 1: other).</summary>
        public static Color Blend(this Color color, Color other, double rate) {
            // Each channel, alpha included, is interpolated linearly and rounded. For example, R
            // 100 blended towards 200 at rate 0.25 gives 100 + 25 = 125. Rate 0 returns color's
            // channels and rate 1 returns other's.
            byte Mix(byte a, byte b) => (byte)Math.Round(a + (b - a) * rate);
            return Color.FromArgb(Mix(color.A, other.A), Mix(color.R, other.R), Mix(color.G, other.G), Mix(color.B, other.B));
        }
    }
}

namespace Ralvero.Common.Data {
    /// <summary>System.Drawing values made into WPF ones.</summary>
    public static partial class DrawingToWpfMixIn {
        public static System.Windows.Media.Color ToMediaColor(this System.Drawing.Color color) => System.Windows.Media.Color.FromArgb(color.A, color.R, color.G, color.B);
        public static SolidColorBrush ToSolidColorBrush(this System.Drawing.Color color) => new SolidColorBrush(color.ToMediaColor());
        public static SolidColorBrush ToBrush(this System.Drawing.Color color) => color.ToSolidColorBrush();

        /// <summary>The image as a frozen WPF bitmap (PNG-encoded copy).</summary>
        public static ImageSource ToImageSource(this System.Drawing.Image image) {
            using (var ms = new MemoryStream()) {
                image.Save(ms, ImageFormat.Png);
                // Save leaves the stream position at the end, so the stream is rewound for the
                // decoder to read from the start.
                ms.Position = 0;
                var ret = new BitmapImage();
                ret.BeginInit();
                // OnLoad makes the bitmap read all its pixels during EndInit, so the stream can be
                // disposed when the using block ends. Freeze then makes the result read-only and
                // usable from other threads.
                ret.CacheOption = BitmapCacheOption.OnLoad;
                ret.StreamSource = ms;
                ret.EndInit();
                ret.Freeze();
                return ret;
            }
        }

        public static ImageSource ToImageSource(this System.Drawing.Icon icon) {
            // The temporary Bitmap is disposed once its PNG copy has been made.
            using (var bmp = icon.ToBitmap()) return bmp.ToImageSource();
        }
    }
}
