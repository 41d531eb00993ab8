/*
 * A WPF user control whose content is a vertically centred text box; SearchText reads and writes
 * its text, and setting it to a new value also raises SearchTextChange.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace Ralvero.VALVARIO.KMLib.Controls
{
    /// <summary>A text box for filtering the menu's apps; SearchTextChange follows every edit.</summary>
    public class SearchBox : UserControl
    {
        private readonly TextBox box = new TextBox { VerticalContentAlignment = VerticalAlignment.Center };

        public SearchBox()
        {
            box.TextChanged += (s, e) => SearchTextChange?.Invoke(this, EventArgs.Empty);
            Content = box;
        }

        public string SearchText
        {
            get => box.Text;
            set => box.Text = value;
        }

        public event EventHandler SearchTextChange;
    }
}
