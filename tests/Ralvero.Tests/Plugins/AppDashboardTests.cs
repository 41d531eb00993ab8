using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Ralvero.Common.UI;
using Ralvero.Tests.KMV;
using Ralvero.VALVARIO.AppDashBoardPlugin;
using Ralvero.VALVARIO.AppDashBoardPlugin.DashboardApps;
using Ralvero.VALVARIO.AppDashBoardPlugin.DashboardMngs;
using Xunit;

namespace Ralvero.Tests.Plugins
{
    /// <summary>
    /// The app dashboard's parts that run without WPF: the app tile (WinForms) and the dashboard config the edit grid
    /// works on. The edit grid and its tiles (AppGridCtrl, AppPositionCtrl) are WPF controls, which Mono lacks, and the
    /// app lookup (ViewerPlugin.GetMenuItem) goes through ViewerHost.GetMenuItems, whose MenuForm holds a WPF host: not tested.
    /// </summary>
    [Collection("Viewer")]
    public class AppDashboardTests
    {
        public AppDashboardTests(ViewerFixture viewer) { }

        // A tile takes over the controls of the app's form and its grid position; its size button toggles the maximized
        // state and reports it, SetMaximized only sets it.
        [Fact]
        public void AppTileHoldsTheFormsControlsAndTogglesMaximized()
        {
            using var form = new Form();
            var label = new Label();
            form.Controls.AddRange(new Control[] { label, new TextBox() });
            var config = new DashboardAppChildConfig { AppId = "a", AppPosition = new Rectangle(1, 2, 3, 4) };
            var reported = new List<bool>();

            using var tile = new AppCtrl(config, form);
            tile.SizeChangeClicked += (_, e) => reported.Add(e.Maximize);
            var button = tile.Controls.OfType<Button>().Single();
            button.PerformClick();
            var afterClick = tile.IsMaximized;
            tile.SetMaximized(false);

            Assert.Empty(form.Controls);
            Assert.Same(tile, tile.Controls.OfType<PanelEx>().Single().Controls.OfType<Label>().Single().Parent.Parent);
            Assert.Equal(new Rectangle(1, 2, 3, 4), tile.Position);
            Assert.True(afterClick);
            Assert.False(tile.IsMaximized);
            Assert.Equal(new[] { true }, reported);
        }

        // The config rules of the edit grid: removed apps leave their tabs, the link toggles on a placed app only, and a
        // position hits another app only where they overlap.
        [Fact]
        public void DashboardConfigDropsRemovedAppsTogglesLinksAndFindsOverlaps()
        {
            var seq = new DashboardMngSeq();
            var config = seq.EditedConfig;
            config.Apps["a"] = new DashboardAppChildConfig { AppId = "a", AppPosition = new Rectangle(0, 0, 2, 2) };
            config.TabPages.Add(new DashboardTabPageConfig { TabId = "t", AppIds = { "a", "gone" } });

            config.Validate();
            seq.EditAppLink("a");
            seq.EditAppLink("gone");

            Assert.Equal(new[] { "a" }, config.TabPages[0].AppIds);
            Assert.True(config.Apps["a"].Linked);
            Assert.True(config.Apps["a"].HitAppPosition(new Rectangle(1, 1, 2, 2)));
            Assert.False(config.Apps["a"].HitAppPosition(new Rectangle(2, 0, 2, 2)));
        }
    }
}
