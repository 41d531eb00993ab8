/*
 * Shows a desktop of app tiles built from two lists of identifiers: the favourites from
 * FavoriteAppConfig and the usage history. Each identifier is matched to a MenuItem held since
 * Init or RefreshMenuItems. Init stores the items and the history and draws at once, but
 * RefreshMenuItems and SetAppFilter only change state, so Draw must be called before their effect
 * shows. Draw clears and refills both panels, and clicking a tile runs its item's Action.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using Ralvero.Common.Data;
using Ralvero.Common.Wpf;
using Ralvero.VALVARIO.KMV.Configs;

namespace Ralvero.VALVARIO.KMLib.Menu
{
    /// <summary>
    /// The menu's desktop: the favourite apps as tiles in the grid of
    /// <see cref="FavoriteAppConfig"/> (favourites order) and, below them, a row of the apps of the
    /// usage history (most recent first). Its top bar has a button to the list of all apps.
    /// </summary>
    public class DesktopMenuPanel : UserControl
    {
        /// <summary>
        /// Its column count is taken from FavoriteAppConfig.DesktopColCount on every Draw, and the
        /// number of rows follows from how many tiles are added.
        /// </summary>
        private readonly UniformGrid favoriteGrid = new UniformGrid { VerticalAlignment = VerticalAlignment.Top, Margin = new Thickness(8) };
        private readonly WrapPanel historyPanel = new WrapPanel { Margin = new Thickness(8) };
        private List<MenuItem> items = new List<MenuItem>();
        /// <summary>
        /// Holds identifiers, not items; Fill looks each one up in items and skips those that have
        /// no match.
        /// </summary>
        private List<string> usageHistory = new List<string>();
        private System.Drawing.Size buttonSize;
        private string appFilter = "";

        public DesktopMenuPanel()
        {
            var allApps = new Button { Content = "All apps", Padding = new Thickness(10, 2, 10, 2), Margin = new Thickness(8, 4, 8, 4), HorizontalAlignment = HorizontalAlignment.Left };
            allApps.Click += (s, e) => AllMenuSwitching?.Invoke(this, EventArgs.Empty);
            var dock = new DockPanel();
            DockPanel.SetDock(allApps, Dock.Top);
            // The top and bottom children are docked before the ScrollViewer is added, so the
            // favourites grid, as the last child, fills the space left between them.
            DockPanel.SetDock(historyPanel, Dock.Bottom);
            dock.Children.Add(allApps);
            dock.Children.Add(historyPanel);
            dock.Children.Add(new ScrollViewer { Content = favoriteGrid, VerticalScrollBarVisibility = ScrollBarVisibility.Auto });
            Content = dock;
        }

        /// <summary>
        /// Draw reads DesktopColCount and GetFavorites from this object, so a different config must
        /// be assigned before Init or Draw to take effect.
        /// </summary>
        public FavoriteAppConfig FavoriteAppConfig { get; set; } = new FavoriteAppConfig();

        public event EventHandler AllMenuSwitching;

        public void Init(List<MenuItem> menuItems, List<string> usageHistory, System.Drawing.Size buttonSize)
        {
            items = menuItems.ToList();
            this.usageHistory = usageHistory ?? new List<string>();
            this.buttonSize = buttonSize;
            Draw();
        }

        /// <summary>The given apps of category take the place of those with the same identifier; new ones are added.</summary>
        public void RefreshMenuItems(List<MenuItem> menuItems, MenuCategory category)
        {
            var ids = menuItems.Select(x => x.Identifier).ToList();
            // Only items that have both this category and one of the given identifiers are
            // dropped, and the given items go to the end. For example, items [A, B] of category X
            // refreshed with [A2], which has A's identifier, become [B, A2]. Nothing is redrawn
            // here.
            items = items.Where(x => !(x.Category == category && ids.Contains(x.Identifier))).Concat(menuItems).ToList();
        }

        public void SetAppFilter(string filter) => appFilter = filter ?? "";

        public void Draw()
        {
            favoriteGrid.Columns = FavoriteAppConfig.DesktopColCount;
            Fill(favoriteGrid, FavoriteAppConfig.GetFavorites());
            // The history shows at most one row's worth. With DesktopColCount 4 and ten history
            // ids, only the first four are tried, and any that are unknown or filtered out leave
            // fewer tiles.
            Fill(historyPanel, usageHistory.Take(FavoriteAppConfig.DesktopColCount));
        }

        private void Fill(Panel panel, IEnumerable<string> ids)
        {
            panel.Children.Clear();
            foreach (var id in ids)
            {
                // The first match wins, so if two categories hold the same identifier, the earlier
                // item in items is the one shown.
                var item = items.FirstOrDefault(x => x.Identifier == id);
                if (item == null) continue;
                // The test is a case-insensitive substring match. A null Text counts as empty, so
                // that item fails any non-empty filter.
                if (appFilter != "" && (item.Text ?? "").IndexOf(appFilter, StringComparison.OrdinalIgnoreCase) < 0) continue;
                var tile = new Button { Width = buttonSize.Width, Height = buttonSize.Height, Margin = new Thickness(2), HorizontalContentAlignment = HorizontalAlignment.Left };
                var content = new StackPanel { Orientation = Orientation.Horizontal };
                content.Children.Add(new Image { Source = item.Icon?.ToImageSource(), Width = 32, Height = 32, Margin = new Thickness(4, 0, 8, 0) });
                content.Children.Add(new TextBlock { Text = item.Text, VerticalAlignment = VerticalAlignment.Center, TextWrapping = TextWrapping.Wrap });
                tile.Content = content;
                // item is declared inside the loop, so each handler keeps its own item; a null
                // Action makes the click do nothing.
                tile.Click += (s, e) => item.Action?.Invoke();
                panel.Children.Add(tile);
            }
        }
    }
}
