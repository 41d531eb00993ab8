/*
 * Shows the sequence's infos as a stack of InfoView rows docked to the top of infoViewPanel, one
 * row per info. Draw numbers the infos from 1 and marks the one whose Id matches Seq.SelectedInfo.
 * It adds rows until there are as many as infos but never removes any, so rows past the end are
 * faded and collapsed instead. Each row gets its display info from Seq.DisplayInfo, and
 * StartVisibleAnime animates its height and opacity together.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Ralvero.Common;
using Ralvero.Common.Data;
using Ralvero.VALVARIO.KMLib.Controls;
using Ralvero.Common.Wpf;
using Microsoft.Win32;
using GalleVio.SqlServerModel;
using Ralvero.VALVARIO.ViewerPluginBase;
using GalleVio;

namespace Ralvero.VALVARIO.WorkEnvironmentAndonPlugin.Forms
{
    /// <summary>
    /// InfoListView.xaml の相互作用ロジック
    /// </summary>
    public partial class InfoListView : UserControl
    {
        internal AndonSeq Seq { get; set; }

        public InfoListView()
        {
            InitializeComponent();

            if (Program.IsDesignMode) return;

            this.Background = Gui.BackColor.ToSolidColorBrush();
        }

        public void Draw()
        {
            // Seq.SelectedInfo is dereferenced for every info, so it must be non-null whenever the
            // list is not empty.
            var infos = Seq.Infos
                .Select((x, index) => (No: index + 1,
                    Info: x,
                    Selected: x.Id == Seq.SelectedInfo.Id
                ))
                .ToList();

            while (infoViewPanel.Children.Count < infos.Count)
            {
                // New rows start at zero height and opacity, so their first appearance is animated
                // in rather than popping.
                var view = new InfoView()
                {
                    Seq = Seq,
                    Height = 0,
                    Opacity = 0,
                };

                DockPanel.SetDock(view, Dock.Top);

                infoViewPanel.Children.Add(view);
            }

            foreach (var (view, i) in infoViewPanel.Children.Cast<InfoView>().AndIndex())
            {
                // Rows with no matching info (info null) are collapsed but kept in the panel for
                // reuse when the list grows again.
                var (no, info, selected) = infos.ValueOrDefault(i);

                if (info is null)
                {
                    StartVisibleAnime(view, false);
                }
                else
                {
                    var disp = Seq.DisplayInfo(info);
                    view.Draw(no, disp);

                    // The selected info's row is hidden in this list and every other row is shown.
                    StartVisibleAnime(view, selected.Not());
                }
            }
        }

        private void StartVisibleAnime(InfoView view, bool visible)
        {
            // The duration scales with how far opacity still has to go, so an interrupted
            // animation keeps the same speed. For example, showing a row at opacity 0.25 takes 400
            // × 0.75 = 300 ms.
            var time = TimeSpan.FromMilliseconds(400 * Math.Abs((visible ? 1.0 : 0.0) - view.Opacity));

            var animes = new System.Windows.Media.Animation.Storyboard();

            var heightAnime = new System.Windows.Media.Animation.DoubleAnimation();

            System.Windows.Media.Animation.Storyboard.SetTarget(heightAnime, view);
            System.Windows.Media.Animation.Storyboard.SetTargetProperty(heightAnime, new PropertyPath(HeightProperty));

            heightAnime.To = 0;

            if (visible)
            {
                // 68 is the expanded row height; hidden rows animate to 0.
                heightAnime.To = 68;
            }

            heightAnime.Duration = time;

            animes.Children.Add(heightAnime);

            var opacityAnime = new System.Windows.Media.Animation.DoubleAnimation();

            System.Windows.Media.Animation.Storyboard.SetTarget(opacityAnime, view);
            System.Windows.Media.Animation.Storyboard.SetTargetProperty(opacityAnime, new PropertyPath(OpacityProperty));

            opacityAnime.To = visible ? 1 : 0;

            opacityAnime.Duration = time;

            animes.Children.Add(opacityAnime);

            animes.Begin();
        }
    }
}
