/*
 * Shows the currently selected info in a single InfoView, SelectedView, found by matching
 * Seq.SelectedInfo.Id among Seq.Infos. Draw redraws it on every call. It runs the fade and slide
 * animation only when the shown Id differs from PrevId, so repeated redraws of the same selection
 * don't restart it. The view starts at opacity 0 until the first selection arrives.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Ralvero.Common;
using Ralvero.Common.Data;
using Ralvero.VALVARIO.KMLib.Controls;
using Ralvero.Common.Wpf;
using GalleVio;
using Ralvero.VALVARIO.ViewerPluginBase;

namespace Ralvero.VALVARIO.WorkEnvironmentAndonPlugin.Forms
{
    /// <summary>
    /// SelectedInfoView.xaml の相互作用ロジック
    /// </summary>
    public partial class SelectedInfoView : UserControl
    {
        internal AndonSeq Seq { get; set; }
        private string PrevId { get; set; } = "";

        public SelectedInfoView()
        {
            InitializeComponent();

            if (Program.IsDesignMode) return;

            this.Background = Gui.BackColor.ToSolidColorBrush();
            SelectedView.Opacity = 0;
        }

        public void Draw()
        {
            // When nothing matches, FirstOrDefault yields the default tuple: No 0, Info null,
            // Selected false.
            var info = Seq.Infos
                .Select((x, index) => (No: index + 1,
                    Info: x,
                    Selected: x.Id == Seq.SelectedInfo.Id))
                .ToList()
                .Where(x => x.Selected)
                .FirstOrDefault();

            SelectedView.Seq = Seq;

            var disp = Seq.DisplayInfo(info.Info);

            SelectedView.Draw(info.No, disp);

            // Switching from info A to B animates B in. Redrawing B again leaves it alone. Losing
            // the selection (Info null) animates the view out once and stores null.
            if (PrevId != info.Info?.Id)
            {
                StartVisibleAnime(SelectedView, info.Selected);
                PrevId = info.Info?.Id;
            }
        }

        private void StartVisibleAnime(InfoView view, bool visible)
        {
            var time = TimeSpan.FromMilliseconds(400);

            var animes = new System.Windows.Media.Animation.Storyboard();

            if (visible)
            {
                // When showing, SlidePanel's width shrinks from SelectedView's current width to 0
                // while the view fades in.
                var widthAnime = new System.Windows.Media.Animation.DoubleAnimation();

                System.Windows.Media.Animation.Storyboard.SetTarget(widthAnime, SlidePanel);
                System.Windows.Media.Animation.Storyboard.SetTargetProperty(widthAnime, new PropertyPath(WidthProperty));

                widthAnime.From = SelectedView.ActualWidth;
                widthAnime.To = 0;

                widthAnime.Duration = time;

                animes.Children.Add(widthAnime);
            }

            var opacityAnime = new System.Windows.Media.Animation.DoubleAnimation();

            System.Windows.Media.Animation.Storyboard.SetTarget(opacityAnime, view);
            System.Windows.Media.Animation.Storyboard.SetTargetProperty(opacityAnime, new PropertyPath(OpacityProperty));


            // From is set explicitly, so each selection change restarts the fade from fully hidden
            // or fully shown.
            opacityAnime.From = visible ? 0 : 1;
            opacityAnime.To = visible ? 1 : 0;

            opacityAnime.Duration = time;

            animes.Children.Add(opacityAnime);

            animes.Begin();
        }
    }
}
