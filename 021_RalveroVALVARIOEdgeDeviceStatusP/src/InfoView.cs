/*
 * Displays one device row: a priority number, a small image brush and the running PC name, laid
 * out horizontally. The mouse handlers pass the stored Info to AndonSeq; until Draw has run that
 * is an empty EdgeDeviceMngInfo. The owner sets Seq after construction, and both Draw and the
 * handlers use it.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using GalleVio.SqlServerModel;

namespace Ralvero.VALVARIO.EdgeDeviceStatusPlugin.Andons
{
    /// <summary>One row of the board: priority, small image and PC name; click selects, right-click opens the menu.</summary>
    public class InfoView : UserControl
    {
        internal AndonSeq Seq { get; set; } = null!;
        EdgeDeviceMngInfo Info { get; set; } = new();
        TextBlock Priority { get; } = new() { Width = 40, FontSize = 24, VerticalAlignment = VerticalAlignment.Center };
        Border Image { get; } = new() { Width = 60, Height = 60, Margin = new Thickness(4) };
        TextBlock Name { get; } = new() { FontSize = 18, VerticalAlignment = VerticalAlignment.Center };

        public InfoView()
        {
            var panel = new StackPanel { Orientation = Orientation.Horizontal };
            panel.Children.Add(Priority);
            panel.Children.Add(Image);
            panel.Children.Add(Name);
            Content = panel;
            MouseLeftButtonUp += (_, _) => Seq.SetSelectedInfo(Info);
            MouseRightButtonUp += (_, _) => Seq.ShowMenu(Info);
        }

        public void Draw(int priority, EdgeDeviceMngInfo info)
        {
            Info = info;
            Priority.Text = priority.ToString();
            Name.Text = info.RunningPcName;
            Image.Background = Seq.GetSmallImageBrush(info);
            // The highlight is set only here, so a new selection shows on a row once that row is
            // drawn again.
            Background = info.Id == Seq.SelectedInfo.Id ? Brushes.LightSkyBlue : Brushes.Transparent;
        }
    }
}
