using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace Ralvero.VALVARIO.AppDashBoardPlugin
{
    /// <summary>The dashboard's tabs and the apps placed on its grid.</summary>
    public class DashboardAppConfig
    {
        public static int GridColumnCount => 12;
        public static int GridRowCount => 8;

        public List<DashboardTabPageConfig> TabPages { get; set; } = new List<DashboardTabPageConfig>();

        /// <summary>Keyed by AppId.</summary>
        public Dictionary<string, DashboardAppChildConfig> Apps { get; set; } = new Dictionary<string, DashboardAppChildConfig>();

        /// <summary>Drops from the tabs the ids of apps no longer placed.</summary>
        public void Validate()
        {
            foreach (var tab in TabPages)
            {
                tab.AppIds = tab.AppIds.Where(Apps.ContainsKey).ToList();
            }
        }
    }

    public class DashboardTabPageConfig
    {
        public string TabId { get; set; } = "";
        public List<string> AppIds { get; set; } = new List<string>();
    }

    /// <summary>One app on the dashboard: its place on the grid, in cells.</summary>
    public class DashboardAppChildConfig
    {
        public string AppId { get; set; } = "";

        /// <summary>The identifier of the menu item whose dashboard form the app shows.</summary>
        public string AppType { get; set; } = "";

        public Rectangle AppPosition { get; set; }

        /// <summary>The app follows the machines chosen on the dashboard.</summary>
        public bool Linked { get; set; }

        public bool HitAppPosition(Rectangle rect) => AppPosition.IntersectsWith(rect);
    }
}
