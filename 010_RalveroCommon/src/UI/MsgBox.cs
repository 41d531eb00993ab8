/*
 * Shows a modal message window whose buttons come from a flag combination and reports the one
 * button pressed. The constructor builds a message label, a bottom button panel and an optional
 * system icon, then assigns Buttons. That setter rebuilds the buttons in a fixed order and picks
 * the focused default. Each button click stores its flag in Result and closes the form. Show maps
 * a close without a click to a fallback button, and the static Show overloads create, show and
 * dispose a box in one call.
 */
using System;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;

namespace Ralvero.Common.UI
{
    /// <summary>
    /// Buttons of a MsgBox, combined as flags. The result of Show is the one button pressed.
    /// </summary>
    [Flags]
    public enum MsgBoxButtons
    {
        None = 0,
        /// <summary>
        /// Each button has its own bit, so any set of buttons fits in one value.
        /// </summary>
        OK = 1,
        Cancel = 2,
        Yes = 4,
        No = 8,
        Retry = 16,
        Ignore = 32,
        /// <summary>The second button gets the focus.</summary>
        Default2 = 256,
        OKCancel = OK | Cancel,
        YesNo = Yes | No,
        YesNoCancel = Yes | No | Cancel,
        RetryCancel = Retry | Cancel,
    }

    public static class MsgBoxButtonsFunction
    {
        /// <summary>
        /// Only a single pressed-button value counts. A combined value such as OKCancel, or None,
        /// is not OK.
        /// </summary>
        public static bool IsOk(this MsgBoxButtons result)
        {
            return result == MsgBoxButtons.OK || result == MsgBoxButtons.Yes || result == MsgBoxButtons.Retry;
        }

        public static bool IsNotOk(this MsgBoxButtons result)
        {
            return !result.IsOk();
        }

        public static bool IsCancel(this MsgBoxButtons result)
        {
            return result == MsgBoxButtons.Cancel;
        }

        /// <summary>Anything but OK cancels the operation, as Err.Common.ThrowCancel does.</summary>
        public static void IfNotOkThenCancel(this MsgBoxButtons result)
        {
            // No, Cancel, Ignore and None all reach this call.
            if (result.IsNotOk()) { Ralvero.Common.Data.Err.Common.ThrowCancel(); }
        }
    }

    public class MsgBox : Form
    {
        /// <summary>
        /// Left-to-right order of the buttons on screen. Only these six flags ever produce a
        /// button.
        /// </summary>
        private static readonly MsgBoxButtons[] ButtonOrder =
        {
            MsgBoxButtons.OK, MsgBoxButtons.Yes, MsgBoxButtons.No, MsgBoxButtons.Retry, MsgBoxButtons.Ignore, MsgBoxButtons.Cancel,
        };

        private Label lblMessage;
        private FlowLayoutPanel pnlButtons;

        public MsgBox() : this("", null, MsgBoxButtons.OK, MessageBoxIcon.None) { }

        public MsgBox(string message, string title, MsgBoxButtons buttons, MessageBoxIcon icon)
        {
            this.lblMessage = new Label { AutoSize = true, Padding = new Padding(12), Dock = DockStyle.Fill };
            this.pnlButtons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, AutoSize = true, Padding = new Padding(6) };
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.pnlButtons);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.KeyPreview = true;
            // Esc closes without a button, so Result stays None and Show applies its fallback.
            this.KeyDown += (s, e) => { if (e.KeyCode == Keys.Escape) { this.Close(); } };
            this.AutoSize = true;
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            // The box grows and shrinks with its content, but never becomes narrower than 240
            // pixels.
            this.MinimumSize = new Size(240, 0);
            this.Message = message;
            this.Title = title;
            // Only four icons get a picture. Error and Stop share Hand's value, Warning shares
            // Exclamation's, and Information shares Asterisk's, so those show pictures as well.
            var image = icon == MessageBoxIcon.Hand ? SystemIcons.Hand : icon == MessageBoxIcon.Question ? SystemIcons.Question
                : icon == MessageBoxIcon.Exclamation ? SystemIcons.Exclamation : icon == MessageBoxIcon.Asterisk ? SystemIcons.Asterisk : null;
            if (image != null) { this.Controls.Add(new PictureBox { Image = image.ToBitmap(), SizeMode = PictureBoxSizeMode.CenterImage, Dock = DockStyle.Left, Width = 48 }); }
            this.Buttons = buttons;
        }

        public string Message { get { return this.lblMessage.Text; } set { this.lblMessage.Text = value; } }

        /// <summary>
        /// A null title shows the application's product name instead.
        /// </summary>
        public string Title { get { return this.Text; } set { this.Text = value ?? Application.ProductName; } }

        public Font MessageFont { get { return this.lblMessage.Font; } set { this.lblMessage.Font = value; } }

        /// <summary>The button pressed; None while the box is open or when it was closed otherwise.</summary>
        public MsgBoxButtons Result { get; private set; }

        private MsgBoxButtons _Buttons;
        public MsgBoxButtons Buttons
        {
            get { return this._Buttons; }
            set
            {
                this._Buttons = value;
                this.pnlButtons.Controls.Clear();
                // The panel is hidden when no button bit is set, for example when only Default2 is
                // given.
                this.pnlButtons.Visible = (value & ~MsgBoxButtons.Default2) != MsgBoxButtons.None;
                // RightToLeft flow: the last added button is leftmost, so add in reverse order.
                for (var i = ButtonOrder.Length - 1; i >= 0; i--)
                {
                    var b = ButtonOrder[i];
                    if ((value & b) == 0) { continue; }
                    // The caption is the enum name, such as "Retry", and the Tag carries the flag
                    // that the click handler reads back.
                    var btn = new Button { Text = b.ToString(), Tag = b, AutoSize = true };
                    // Setting DialogResult ends ShowDialog; Result is set first, so Show sees the
                    // pressed button.
                    btn.Click += (s, e) => { this.Result = (MsgBoxButtons)((Control)s).Tag; this.DialogResult = DialogResult.OK; this.Close(); };
                    this.pnlButtons.Controls.Add(btn);
                }
                var count = this.pnlButtons.Controls.Count;
                if (count > 0)
                {
                    // Controls are in reverse order: the first button shown is the last one.
                    var focusIndex = (value & MsgBoxButtons.Default2) != 0 && count >= 2 ? count - 2 : count - 1;
                    // The focused button is also the accept button, so Enter presses it.
                    this.AcceptButton = (IButtonControl)this.pnlButtons.Controls[focusIndex];
                    this.ActiveControl = this.pnlButtons.Controls[focusIndex];
                }
            }
        }

        /// <summary>
        /// Shows the box modally. Closing it without a button (Esc or the close box) counts as
        /// Cancel, or No, or OK, the first of them that the box has.
        /// </summary>
        public MsgBoxButtons Show(bool topMost)
        {
            this.TopMost = topMost;
            this.ShowDialog();
            if (this.Result == MsgBoxButtons.None)
            {
                // Closing YesNo with Esc gives No, closing YesNoCancel gives Cancel, and closing
                // OK gives OK. Retry|Ignore has none of the three, so Result stays None.
                this.Result = new[] { MsgBoxButtons.Cancel, MsgBoxButtons.No, MsgBoxButtons.OK }.FirstOrDefault(x => (this.Buttons & x) != 0);
            }
            return this.Result;
        }

        public static MsgBoxButtons Show(string message)
        {
            return Show(message, null, MsgBoxButtons.OK, MessageBoxIcon.None);
        }

        public static MsgBoxButtons Show(string message, string title)
        {
            return Show(message, title, MsgBoxButtons.OK, MessageBoxIcon.None);
        }

        public static MsgBoxButtons Show(string message, string title, MsgBoxButtons buttons)
        {
            return Show(message, title, buttons, MessageBoxIcon.None);
        }

        public static MsgBoxButtons Show(string message, string title, MsgBoxButtons buttons, MessageBoxIcon icon)
        {
            using (var box = new MsgBox(message, title, buttons, icon))
            {
                return box.Show(false);
            }
        }

        public static MsgBoxButtons ShowTopMost(string message)
        {
            using (var box = new MsgBox(message, null, MsgBoxButtons.OK, MessageBoxIcon.None))
            {
                return box.Show(true);
            }
        }
    }
}
