/*
 * Immutable entry of an ExpandButton's drop-down: the image and text become the menu item's icon
 * and header, and the action runs when it is chosen.
 */
using System;
using System.Windows.Media;

namespace Ralvero.VALVARIO.KMLib.Controls
{
    /// <summary>One entry of the list an <see cref="ExpandButton"/> opens.</summary>
    public class ExpandButtonItem
    {
        public ExpandButtonItem(ImageSource image, string text, Action action)
        {
            Image = image;
            Text = text;
            Action = action;
        }

        public ImageSource Image { get; }
        public string Text { get; }
        public Action Action { get; }
    }
}
