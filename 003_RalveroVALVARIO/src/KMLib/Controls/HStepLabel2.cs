using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Shapes;

namespace Ralvero.VALVARIO.KMLib.Controls
{
    /// <summary>
    /// One step of <see cref="HStepLabels2"/>: a box with the step's text, pointed on the right
    /// when ArrowheadVisible (the point takes half the height), filled in the highlight colour
    /// when it is the current step.
    /// </summary>
    public class HStepLabel2 : Grid
    {
        private readonly Polygon shape = new Polygon { Stroke = Brushes.White, StrokeThickness = 1 };
        private readonly TextBlock text = new TextBlock { HorizontalAlignment = HorizontalAlignment.Center, VerticalAlignment = VerticalAlignment.Center };
        private bool arrowheadVisible;
        private bool isHighlighted;

        public HStepLabel2()
        {
            Children.Add(shape);
            Children.Add(text);
            SizeChanged += (s, e) => Draw();
            Draw();
        }

        public int No { get; set; }

        public string Text
        {
            get => text.Text;
            set => text.Text = value;
        }

        public bool ArrowheadVisible
        {
            get => arrowheadVisible;
            set { arrowheadVisible = value; Draw(); }
        }

        public bool IsHighlighted
        {
            get => isHighlighted;
            set { isHighlighted = value; Draw(); }
        }

        private void Draw()
        {
            var w = ActualWidth;
            var h = ActualHeight;
            var head = ArrowheadVisible ? h / 2 : 0;
            shape.Points = new PointCollection { new Point(0, 0), new Point(w - head, 0), new Point(w, h / 2), new Point(w - head, h), new Point(0, h) };
            shape.Fill = IsHighlighted ? Brushes.SteelBlue : Brushes.LightGray;
            text.Foreground = IsHighlighted ? Brushes.White : Brushes.Black;
            text.Margin = new Thickness(0, 0, head, 0);
        }
    }
}
