using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Ralvero.Common.Data;
using Ralvero.Common.Wpf;

namespace Ralvero.VALVARIO.KMLib.Menu
{
    /// <summary>
    /// Every app of the menu, one button column (<see cref="MenuButtonsPanel"/>) per category in
    /// the order of <see cref="MenuCategoryMixIn.GetAll"/>; the app filter keeps the apps whose
    /// text contains it. With the desktop in use its top bar has a button back to the desktop, and
    /// with category buttons one button per category that scrolls to it.
    /// </summary>
    public class AllMenuPanel : UserControl
    {
        private readonly WrapPanel categoryPanels = new WrapPanel { Orientation = Orientation.Horizontal };
        private readonly ScrollViewer scroll = new ScrollViewer { VerticalScrollBarVisibility = ScrollBarVisibility.Auto };
        private readonly WrapPanel topBar = new WrapPanel { Margin = new Thickness(8, 4, 8, 4) };
        private readonly Dictionary<MenuCategory, MenuButtonsPanel> panels = new Dictionary<MenuCategory, MenuButtonsPanel>();
        private readonly Dictionary<MenuCategory, string> subTitles = new Dictionary<MenuCategory, string>();
        private List<MenuItem> items = new List<MenuItem>();
        private System.Drawing.Size buttonSize;
        private string appFilter = "";
        private bool changed = true;

        public AllMenuPanel()
        {
            var dock = new DockPanel();
            DockPanel.SetDock(topBar, Dock.Top);
            dock.Children.Add(topBar);
            scroll.Content = categoryPanels;
            dock.Children.Add(scroll);
            Content = dock;
        }

        public event EventHandler DesktopMenuSwitching;

        public void Init(List<MenuItem> menuItems, System.Drawing.Size buttonSize, bool categoryButtonVisible, bool useDesktop)
        {
            items = menuItems.ToList();
            this.buttonSize = buttonSize;
            topBar.Children.Clear();
            if (useDesktop)
            {
                var desktop = new Button { Content = "Desktop", Padding = new Thickness(10, 2, 10, 2), Margin = new Thickness(0, 0, 8, 0) };
                desktop.Click += (s, e) => DesktopMenuSwitching?.Invoke(this, EventArgs.Empty);
                topBar.Children.Add(desktop);
            }
            if (categoryButtonVisible)
            {
                foreach (var category in MenuCategoryMixIn.GetAll())
                {
                    var button = new Button { Content = category.Name(), Padding = new Thickness(10, 2, 10, 2), Margin = new Thickness(0, 0, 4, 0) };
                    button.Click += (s, e) => { if (panels.TryGetValue(category, out var p) && p.IsVisible) p.BringIntoView(); };
                    topBar.Children.Add(button);
                }
            }
            topBar.SetVisible(topBar.Children.Count > 0);
            changed = true;
            Draw();
        }

        /// <summary>The given apps of category take the place of those with the same identifier; new ones are added.</summary>
        public void RefreshMenuItems(List<MenuItem> menuItems, MenuCategory category)
        {
            var ids = menuItems.Select(x => x.Identifier).ToList();
            items = items.Where(x => !(x.Category == category && ids.Contains(x.Identifier))).Concat(menuItems).ToList();
            changed = true;
        }

        public void SetAppFilter(string filter)
        {
            appFilter = filter ?? "";
            changed = true;
        }

        /// <summary>The subtitle (empty: none) shown under the category's name.</summary>
        public void SetSubTitle(MenuCategory category, string subTitle)
        {
            subTitles[category] = subTitle ?? "";
            if (panels.TryGetValue(category, out var panel)) SetCategoryLabel(panel, category);
        }

        /// <summary>Rebuilds the category columns when the apps or the filter changed since the last draw.</summary>
        public void Draw()
        {
            if (!changed) return;
            changed = false;
            var shown = items.Where(x => appFilter == "" || (x.Text ?? "").IndexOf(appFilter, StringComparison.OrdinalIgnoreCase) >= 0).ToList();
            foreach (var category in MenuCategoryMixIn.GetAll())
            {
                var categoryItems = shown.Where(x => x.Category == category).ToList();
                if (!panels.TryGetValue(category, out var panel))
                {
                    if (!categoryItems.Any()) continue;
                    panel = new MenuButtonsPanel { Width = buttonSize.Width, Margin = new Thickness(8) };
                    panels.Add(category, panel);
                    categoryPanels.Children.Add(panel);
                }
                panel.SetVisible(categoryItems.Any());
                panel.Init(categoryItems, category, buttonSize.Height);
                SetCategoryLabel(panel, category);
            }
        }

        private void SetCategoryLabel(MenuButtonsPanel panel, MenuCategory category)
        {
            var subTitle = subTitles.TryGetValue(category, out var s) ? s : "";
            panel.CategoryNameLabel.Content = subTitle.IsNullOrEmpty() ? category.Name() : category.Name() + "\n" + subTitle;
        }
    }
}
