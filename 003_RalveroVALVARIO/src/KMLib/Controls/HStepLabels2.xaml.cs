/*
 * Draws a row of step labels on a Canvas and marks the current step. Setting Names, MaxNo or No,
 * building the control outside design mode, or resizing it all lead to Draw. Draw adds HStepLabel2
 * children until there are MaxNo of them and then places and sizes each one from the canvas's
 * actual size.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Ralvero.Common.Data;
using Ralvero.Common.Wpf;

namespace Ralvero.VALVARIO.KMLib.Controls
{
    /// <summary>
    ///     HStepLabels2.xaml の相互作用ロジック
    /// </summary>
    public partial class HStepLabels2 : UserControl
    {
        int _maxNo;
        int _no;

        List<string> _names = new List<string>();

        public HStepLabels2()
        {
            InitializeComponent();

            // At design time the constructor returns before drawing, so the designer never runs
            // the layout code.
            if (App.IsDesignMode) return;

            Draw();
        }

        public List<string> Names
        {
            get { return _names; }
            set { Property.Set(ref _names, value, Draw); }
        }

        public int MaxNo
        {
            get { return _maxNo; }
            set { Property.Set(ref _maxNo, value, Draw); }
        }

        public int No
        {
            get { return _no; }
            set { Property.Set(ref _no, value, Draw); }
        }

        void Draw()
        {
            // Children are only ever added here, never removed. If MaxNo shrinks, the extra
            // children get numbers of 0 or less and are hidden below.
            while (this.Canvas.Children.Count < MaxNo)
            {
                var ch = new HStepLabel2();
                Canvas.Children.Add(ch);
            }

            // Steps are numbered from the right: child 0 is step MaxNo at the right edge. For
            // example, with MaxNo 3, a canvas 300 wide and height 20, width is 100. Child 0 gets
            // No 3, left 200 and width 100 with no arrowhead. Child 1 gets No 2, left 100 and
            // width 110. Child 2 gets No 1, left 0 and width 110.
            foreach (var (ch, i) in Canvas.Children.Cast<HStepLabel2>().ToList().AndIndex())
            {
                ch.No = MaxNo - i;
                ch.ArrowheadVisible = ch.No != MaxNo;

                Canvas.SetTop(ch, 0);

                var width = Canvas.ActualWidth.Div(MaxNo);
                // Every step except the last is widened by half the canvas height, so its
                // arrowhead runs into the next step on the right.
                ch.Width = width + (ch.No == MaxNo ? 0 : Canvas.ActualHeight / 2);
                ch.Height = Canvas.ActualHeight;
                Canvas.SetLeft(ch, width * (ch.No - 1));

                // Step No n takes its text from Names[n-1], and "" is passed as the fallback
                // value.
                ch.Text = Names.ValueOrDefault(ch.No - 1, "");
                ch.IsHighlighted = ch.No == No;
                ch.SetVisible(ch.No >= 1);
            }
        }

        /// <summary>
        /// The layout depends on ActualWidth and ActualHeight, so the whole row is laid out again
        /// whenever the size changes.
        /// </summary>
        void UserControl_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            Draw();
        }
    }
}
