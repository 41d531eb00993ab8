/*
 * Shows a fixed, title-bar-only progress window with a message, a 0 to 100 bar and an optional
 * percentage label. BarStyle switches the bar between marquee and continuous modes and shows the
 * label only in Percentage mode. Value drives both the bar and the label. The window has no close
 * box, so the optional Cancel button is the user's only way to stop the work, and it does so only
 * by raising CancellationPending for the running code to poll.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Ralvero.Common.UI
{
    public enum ProgressFormBarStyle
    {
        /// <summary>
        /// The first member is the default, matching the bar's initial Marquee style.
        /// </summary>
        Marquee,
        Continuous,
        /// <summary>Continuous, with the value shown as a percentage.</summary>
        Percentage,
    }

    /// <summary>
    /// Progress window: a message, a bar whose Value runs from 0 to 100, and an optional Cancel
    /// button that sets CancellationPending.
    /// </summary>
    public class ProgressForm : Form
    {
        private Label lblMessage;
        private ProgressBar bar;
        private Label lblPercent;
        private Button btnCancel;

        public ProgressForm()
        {
            this.lblMessage = new Label { Dock = DockStyle.Top, Height = 40, TextAlign = ContentAlignment.MiddleCenter };
            this.bar = new ProgressBar { Dock = DockStyle.Top, Height = 20, Minimum = 0, Maximum = 100, Style = ProgressBarStyle.Marquee };
            this.lblPercent = new Label { Dock = DockStyle.Top, Height = 18, TextAlign = ContentAlignment.MiddleCenter, Visible = false };
            this.btnCancel = new Button { Text = "Cancel", Dock = DockStyle.Bottom, Visible = false };
            // Cancellation is one-shot: the button disables itself, and no member of this class
            // clears the flag.
            this.btnCancel.Click += (s, e) => { this.CancellationPending = true; this.btnCancel.Enabled = false; };
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.lblPercent);
            this.Controls.Add(this.bar);
            // Docked controls added later dock first, so the stack from the top reads message,
            // bar, percentage, with Cancel at the bottom.
            this.Controls.Add(this.lblMessage);
            this.Padding = new Padding(8);
            this.ClientSize = new Size(320, 110);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            // Without the control box the window has no close button.
            this.ControlBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
        }

        public string Message { get { return this.lblMessage.Text; } set { this.lblMessage.Text = value; } }

        public bool CancelButtonVisible { get { return this.btnCancel.Visible; } set { this.btnCancel.Visible = value; } }

        public bool CancellationPending { get; private set; }

        private ProgressFormBarStyle _BarStyle;
        public ProgressFormBarStyle BarStyle
        {
            get { return this._BarStyle; }
            set
            {
                this._BarStyle = value;
                this.bar.Style = value == ProgressFormBarStyle.Marquee ? ProgressBarStyle.Marquee : ProgressBarStyle.Continuous;
                this.lblPercent.Visible = value == ProgressFormBarStyle.Percentage;
            }
        }

        private double _Value;
        public double Value
        {
            get { return this._Value; }
            set
            {
                this._Value = value;
                // The bar gets a clamped, truncated value, while the label rounds the raw value.
                // So 99.9 shows a full-minus-one bar of 99 with "100%", and 120 shows a full bar
                // with "120%".
                this.bar.Value = (int)Math.Max(0, Math.Min(100, value));
                this.lblPercent.Text = $"{value:0}%";
            }
        }

        /// <summary>
        /// A borderless form has no frame of its own, so OnPaint draws a one-pixel outline.
        /// </summary>
        public void ChangeToBorderlessStyle()
        {
            this.FormBorderStyle = FormBorderStyle.None;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (this.FormBorderStyle == FormBorderStyle.None) { ControlPaint.DrawBorder(e.Graphics, this.ClientRectangle, SystemColors.ControlDark, ButtonBorderStyle.Solid); }
        }
    }
}
