/*
 * Shows a borderless, topmost message window that does not take focus and closes itself after a
 * fixed time. Show builds the form through the private constructor, which already starts the close
 * timer. Show then centres the form horizontally, 40 pixels above the bottom of the owner's client
 * area or of the primary screen's working area.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Ralvero.Common.UI
{
    /// <summary>
    /// A short message that shows for a few seconds near the bottom of the owner (or of the
    /// screen) and closes itself.
    /// </summary>
    public class Toast : Form
    {
        private const int ShowMsec = 3000;

        private Toast(string msg)
        {
            this.FormBorderStyle = FormBorderStyle.None;
            this.ShowInTaskbar = false;
            this.TopMost = true;
            this.StartPosition = FormStartPosition.Manual;
            this.BackColor = Color.FromArgb(64, 64, 64);
            this.AutoSize = true;
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.Controls.Add(new Label { Text = msg, AutoSize = true, ForeColor = Color.White, Padding = new Padding(16, 10, 16, 10) });
            var timer = new Timer { Interval = ShowMsec };
            // The timer disposes itself before closing the form, so it ticks only once. The
            // countdown starts here, before Show places the form.
            timer.Tick += (s, e) => { timer.Dispose(); this.Close(); };
            timer.Start();
        }

        protected override bool ShowWithoutActivation => true;

        public static void Show(string msg) => Show(null, msg);

        public static void Show(IWin32Window owner, string msg)
        {
            var toast = new Toast(msg);
            // Any owner that is not a Control, including null, falls back to the primary screen.
            var area = owner is Control c ? c.RectangleToScreen(c.ClientRectangle) : Screen.PrimaryScreen.WorkingArea;
            var size = toast.PreferredSize;
            toast.Location = new Point(area.Left + (area.Width - size.Width) / 2, area.Bottom - size.Height - 40);
            toast.Show(owner);
        }
    }
}
