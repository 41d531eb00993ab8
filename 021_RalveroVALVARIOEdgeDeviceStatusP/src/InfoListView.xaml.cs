/*
 * Renders the sequence's devices as a stack of InfoView rows that only grows. Missing rows are
 * appended while collapsed, and surplus rows are animated to hidden. Each remaining row is redrawn
 * with its 1-based position and animated according to whether it matches the selected device. Seq
 * must be set before Draw is called.
 */
using Ralvero.Common.Data;
using Ralvero.Common.Wpf;
using GalleVio.SqlServerModel;
using System.Linq;
using WpfControls = System.Windows.Controls;
using System.Windows.Media.Animation;
using System;
using Ralvero.VALVARIO.KMLib.Controls;
using Ralvero.Common.UI;
using Ralvero.Common;

namespace Ralvero.VALVARIO.EdgeDeviceStatusPlugin.Andons
{
    public partial class InfoListView : WpfControls.UserControl
    {
        internal AndonSeq Seq { get; set; } = null!;

        public InfoListView()
        {
            InitializeComponent();
            if (ViewerPluginBase.Program.IsDesignMode) return;
            Background = Gui.BackColor.ToSolidColorBrush();
        }

        public void Draw()
        {
            // Each tuple holds the 1-based position, the device, and whether it is the selected
            // device.
            var indexed = Seq.Infos.Select((x, index) => (index + 1, x, x.Id == Seq.SelectedInfo.Id)).ToList();

            for (; ; )
            {
                // Rows are appended until their count matches; for example, 3 rows and 5 devices
                // add 2 rows at height 0 and opacity 0, so they can animate in.
                if (infoViewPanel.Children.Count >= indexed.Count) break;
                //コンポーネントを追加する
                var view = new InfoView() { Seq = Seq, Height = 0, Opacity = 0 };
                WpfControls.DockPanel.SetDock(view, WpfControls.Dock.Top);
                infoViewPanel.Children.Add(view);
            }

            foreach (var (view, index) in infoViewPanel.Children.Cast<InfoView>().AndIndex())
            {
                // An index past the end of the list gives the default tuple, whose info is null.
                var (priority, info, visible) = indexed.ValueOrDefault(index);
                if (info == null)
                {
                    //表示しない
                    StartVisibleAnime(view, false);
                }
                else
                {
                    view.Draw(priority, info);
                    StartVisibleAnime(view, visible.Not());
                }
            }
        }

        void StartVisibleAnime(InfoView view, bool visible)
        {
            // The duration scales with the opacity that is left to change; showing a row at
            // opacity 0.5 takes 200 ms, and a row already at its target takes 0 ms.
            var duration = TimeSpan.FromMilliseconds(400 * ((visible ? 1 : 0) - view.Opacity).Abs());
            var story = new Storyboard();

            var animeHeight = new DoubleAnimation();
            Storyboard.SetTarget(animeHeight, view);
            Storyboard.SetTargetProperty(animeHeight, new(HeightProperty));
            animeHeight.To = 0;
            if (visible)
            {
                // A shown row animates to a fixed height of 68.
                animeHeight.To = 68;
            }
            animeHeight.Duration = duration;
            story.Children.Add(animeHeight);

            var animeOpacity = new DoubleAnimation();
            Storyboard.SetTarget(animeOpacity, view);
            Storyboard.SetTargetProperty(animeOpacity, new(OpacityProperty));
            animeOpacity.To = visible ? 1 : 0;
            animeOpacity.Duration = duration;
            story.Children.Add(animeOpacity);

            story.Begin();
        }
    }
}
