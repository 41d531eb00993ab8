/*
 * A WPF user control wrapping a borderless button whose content is a 24-pixel image followed by
 * text, with its background taken from the ButtonBrush resource. Image and Text pass straight
 * through to those inner elements. Each click goes through OnClick, which either runs Action or
 * builds a drop-down from Items.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media;

namespace Ralvero.VALVARIO.KMLib.Controls
{
    /// <summary>
    /// A flat button of the menu's top bar with an image and a text. A click runs Action, or, when
    /// the button has Items, opens them as a list below it and runs the chosen one's action.
    /// </summary>
    public class ExpandButton : UserControl
    {
        private readonly Button button = new Button { BorderThickness = new Thickness(0), Foreground = Brushes.White };
        private readonly Image image = new Image { Width = 24, Height = 24, Margin = new Thickness(0, 0, 6, 0) };
        private readonly TextBlock text = new TextBlock { VerticalAlignment = VerticalAlignment.Center };

        public ExpandButton()
        {
            var panel = new StackPanel { Orientation = Orientation.Horizontal };
            panel.Children.Add(image);
            panel.Children.Add(text);
            button.Content = panel;
            // A resource reference keeps following ButtonBrush if that resource is replaced,
            // unlike a one-time assignment.
            button.SetResourceReference(BackgroundProperty, "ButtonBrush");
            button.Click += (s, e) => OnClick();
            Content = button;
        }

        public ImageSource Image
        {
            get => image.Source;
            set => image.Source = value;
        }

        public string Text
        {
            get => text.Text;
            set => text.Text = value;
        }

        public System.Action Action { get; set; }

        public List<ExpandButtonItem> Items { get; } = new List<ExpandButtonItem>();

        private void OnClick()
        {
            // With no items this acts as a plain button, and a null Action does nothing.
            if (!Items.Any())
            {
                Action?.Invoke();
                return;
            }
            // The menu is rebuilt on every click, so edits to Items show on the next click; it
            // opens below this control.
            var menu = new ContextMenu { PlacementTarget = this, Placement = PlacementMode.Bottom };
            foreach (var item in Items)
            {
                var menuItem = new System.Windows.Controls.MenuItem { Header = item.Text, Icon = new Image { Source = item.Image, Width = 24, Height = 24 } };
                // Each handler captures its own item, so choosing an entry runs that entry's
                // action, and a null action does nothing.
                menuItem.Click += (s, e) => item.Action?.Invoke();
                menu.Items.Add(menuItem);
            }
            menu.IsOpen = true;
        }
    }
}
