using System.Windows;
using System.Windows.Media;

namespace Ralvero.Common.Wpf
{
    /// <summary>
    /// Attached Image property, for a button template to show a picture set per button.
    /// </summary>
    public static class ButtonMixIn
    {
        public static readonly DependencyProperty ImageProperty =
            DependencyProperty.RegisterAttached("Image", typeof(ImageSource), typeof(ButtonMixIn), new PropertyMetadata(null));

        public static ImageSource GetImage(DependencyObject obj) => (ImageSource)obj.GetValue(ImageProperty);

        public static void SetImage(DependencyObject obj, ImageSource value) => obj.SetValue(ImageProperty, value);
    }
}
