using System;
using System.Windows.Forms;

namespace Ralvero.VALVARIO.KMLib.Controls
{
    /// <summary>
    /// The button that writes a shortcut file of the screen's current state; the owner writes it
    /// on OutputShortcut. TextVisible shows the button's text, FlatButtonEnabled draws it flat.
    /// </summary>
    public class OutputShortcutFileCtrl : UserControl
    {
        private readonly KmButton button = new KmButton { Dock = DockStyle.Fill };
        private bool textVisible;

        public OutputShortcutFileCtrl()
        {
            button.Click += (s, e) => OutputShortcut?.Invoke(this, EventArgs.Empty);
            Controls.Add(button);
            TextVisible = true;
        }

        public event EventHandler OutputShortcut;

        public bool TextVisible
        {
            get => textVisible;
            set
            {
                textVisible = value;
                button.Text = value ? ResStr(1) : "";
            }
        }

        public bool FlatButtonEnabled
        {
            get => button.FlatStyle == FlatStyle.Flat;
            set
            {
                button.FlatStyle = value ? FlatStyle.Flat : FlatStyle.Standard;
                button.FlatAppearance.BorderSize = value ? 0 : 1;
            }
        }

        private static string ResStr(int no) => App.ResStr.Get(nameof(OutputShortcutFileCtrl), no);
    }
}
