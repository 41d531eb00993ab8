/*
 * Shows a modal dialog with an optional message, one text box and OK and/or Cancel buttons, and
 * hands the typed text back to the caller. The constructor builds the controls and wires each
 * button to record itself in Result. The Show overloads create the box and show it modally. They
 * copy the text out only after OK and report a None result as Cancel.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Ralvero.Common.UI
{
    /// <summary>
    /// Asks for one line of text.
    /// </summary>
    public class InputBox : DialogBase
    {
        private TextBox txtValue;
        /// <summary>
        /// Set only by a button's Click handler; closing the box any other way leaves its initial
        /// value.
        /// </summary>
        private MsgBoxButtons Result { get; set; }

        private InputBox(string message, string title, MsgBoxButtons buttons, string value)
        {
            this.Text = title;
            this.ClientSize = new Size(360, 0);
            this.AutoSize = true;
            // With a zero client height, GrowAndShrink sizes the form to fit the panel.
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            var panel = new FlowLayoutPanel { FlowDirection = FlowDirection.TopDown, AutoSize = true, Padding = new Padding(8), Dock = DockStyle.Fill };
            if (!string.IsNullOrEmpty(message)) { panel.Controls.Add(new Label { Text = message, AutoSize = true, MaximumSize = new Size(340, 0) }); }
            this.txtValue = new TextBox { Text = value, Width = 340 };
            panel.Controls.Add(this.txtValue);
            var buttonPanel = new FlowLayoutPanel { FlowDirection = FlowDirection.RightToLeft, AutoSize = true, Width = 340 };
            // Cancel is added first, so in the right-to-left row it sits at the right end with OK
            // to its left; a button is made only when buttons shares its bits.
            foreach (var b in new[] { MsgBoxButtons.Cancel, MsgBoxButtons.OK })
            {
                if ((buttons & b) == 0) { continue; }
                var btn = new Button { Text = b.ToString(), DialogResult = b == MsgBoxButtons.OK ? DialogResult.OK : DialogResult.Cancel };
                btn.Click += (s, e) => this.Result = b;
                buttonPanel.Controls.Add(btn);
                // Enter presses OK and Escape presses Cancel, and both run the Click handler that
                // records Result.
                if (b == MsgBoxButtons.OK) { this.AcceptButton = btn; } else { this.CancelButton = btn; }
            }
            panel.Controls.Add(buttonPanel);
            this.Controls.Add(panel);
        }

        /// <summary>Returns the text entered, or defaultValue when cancelled.</summary>
        public static string Show(string defaultValue, string title)
        {
            var value = defaultValue;
            return Show(title, ref value).IsOk() ? value : defaultValue;
        }

        public static MsgBoxButtons Show(string title, ref string value) => Show(null, title, MsgBoxButtons.OKCancel, ref value);

        /// <summary>value gets the text entered when OK is pressed.</summary>
        public static MsgBoxButtons Show(string message, string title, MsgBoxButtons buttons, ref string value)
        {
            using (var box = new InputBox(message, title, buttons, value))
            {
                box.StartPosition = FormStartPosition.CenterScreen;
                box.ShowDialog();
                // The text box is read before the using block disposes the form; on any result but
                // OK the caller's value stays as passed in.
                if (box.Result == MsgBoxButtons.OK) { value = box.txtValue.Text; }
                return box.Result == MsgBoxButtons.None ? MsgBoxButtons.Cancel : box.Result;
            }
        }
    }
}
