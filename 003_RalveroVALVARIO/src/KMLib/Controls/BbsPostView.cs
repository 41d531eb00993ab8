/*
 * A WPF user control showing one post as a date docked on the left and a wrapping title that fills
 * the rest, under a hand cursor. Set Post, then call Draw to copy its values into the text blocks;
 * nothing redraws on its own.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using GalleVio;

namespace Ralvero.VALVARIO.KMLib.Controls
{
    /// <summary>One notice of the menu's notice list: its date and title; the owner opens it on click.</summary>
    public class BbsPostView : UserControl
    {
        private readonly TextBlock dateText = new TextBlock { Margin = new Thickness(4, 2, 8, 2) };
        private readonly TextBlock titleText = new TextBlock { Margin = new Thickness(0, 2, 4, 2), TextWrapping = TextWrapping.Wrap };

        public BbsPostView()
        {
            var panel = new DockPanel();
            DockPanel.SetDock(dateText, Dock.Left);
            panel.Children.Add(dateText);
            panel.Children.Add(titleText);
            Content = panel;
            Cursor = Cursors.Hand;
        }

        public BbsPost Post { get; set; } = new BbsPost();

        public void Draw()
        {
            // A default date, as in a fresh BbsPost, shows an empty date instead of 0001/01/01.
            dateText.Text = Post.Date == default ? "" : Post.Date.ToString("yyyy/MM/dd");
            titleText.Text = Post.Title;
        }
    }
}
