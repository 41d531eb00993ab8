/*
 * Builds the buttons of a menu panel for one menu category and colors the panel from that
 * category. Init must run after the constructor's InitializeComponent, since it fills ButtonsPanel
 * and sets the category label, gradient colors, image and button brushes through the MenuCategory
 * extension methods. The BackPnlVisible and IconVisible setters change the same XAML elements
 * independently of Init. ButtonCount reports how many buttons are in the panel, or 0 when
 * ButtonsPanel is null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;
using Ralvero.Common.Data;
using Ralvero.Common.Wpf;



namespace Ralvero.VALVARIO.KMLib
{
    /// <summary>
    /// MenuButtonsPanel.xaml の相互作用ロジック
    /// </summary>
    public partial class MenuButtonsPanel : UserControl
    {

        /// <summary>
        /// The button count of the panel.
        /// </summary>
        public int ButtonCount => ButtonsPanel?.Children.Count?? 0;

        /// <summary>
        /// Defines whether the background of the panel is shown.
        /// </summary>
        public bool BackPnlVisible { set {
                // Only false has an effect; setting true later does not restore the background.
                if (!value) {
                    DockP1.Background = System.Drawing.Color.Transparent.ToSolidColorBrush();
                }
            }
        }

        /// <summary>
        /// Defines the icon appearance of the panel
        /// </summary>
        public bool IconVisible{ set{
                var vis = value? Visibility.Visible : Visibility.Collapsed;

                CategoryNameLabel.Visibility = vis;
                IconGrid.Visibility = vis;
                SpaceGrid.Visibility = vis;

                // The 40-unit top margin applies only when the icon parts are visible; hiding them
                // moves DockP1 up to the top.
                DockP1.Margin = new Thickness(0, vis.Equals(Visibility.Visible) ? 40 : 0, 0, 0);
            }
        }

        /// <summary>
        /// The constructor.
        /// </summary>
        public MenuButtonsPanel()
        {

            InitializeComponent();
        }
        
        /// <summary>
        /// Initial Method.
        /// </summary>
        /// <param name="items">Menu item to be displayed </param>
        /// <param name="category">The category that is the target of display.</param>
        /// <param name="buttonHeight"> Button height</param>
        /// <param name="toolTips">Button explanation display definition</param>
        public void Init(List<MenuItem> items, MenuCategory category, Double buttonHeight, List<MenuButtonDescription> toolTips = null)
        {
            // Tooltips are later matched by index into this filtered, PriorityNo-sorted list, not
            // into items, so toolTips must follow the same order.
            List<MenuItem> menuItems = items.Where(x => x.Category == category).OrderBy(x => x.PriorityNo).ToList();

            // Clearing first lets a second Init call replace the buttons instead of appending to
            // them.
            ButtonsPanel.Children.Clear();
            foreach(int index in menuItems.Indexes())
            {
                MenuItem menuItem = menuItems[index];
                Button button = new Button() { Content = menuItem.Text };
                ButtonMixIn.SetImage(button, menuItem.Icon?.ToImageSource());
               
                // Only the last button loses its margin, so no gap is left below it.
                if (index == menuItems.LastIndex()) { button.Margin = new Thickness(0, 0, 0, 0); }

                // The panel was cleared before the loop, so Children.Count is the position this
                // button is about to take.
                if (ButtonsPanel.Children.Count.IsOdd()) { button.Background = Color.FromArgb(0xFF, 0xE4, 0xE4, 0xE4).ToBrush(); }


                // menuItem is declared inside the loop, so each button's handler runs the action
                // of its own item.
                button.Click += (s, e) => menuItem.Action();
                button.Height = buttonHeight;

                //カーソルが重なったボタンのメニュー画面への説明の表示
                if (toolTips != null && toolTips.ContainsIndex(index))
                {
                    button.ToolTip = toolTips[index];
                    // int.MaxValue milliseconds keeps the tooltip open for as long as the cursor
                    // stays over the button.
                    ToolTipService.SetShowDuration(button, int.MaxValue);
                    ToolTipService.SetPlacement(button, System.Windows.Controls.Primitives.PlacementMode.Left);
                    ToolTipService.SetHorizontalOffset(button, -8);     //ツールチップの横位置を調整し
                }
                ButtonsPanel.Children.Add(button);
            }
            
            CategoryNameLabel.Content = category.Name();
            CategoryColor1.Color = category.DarkColor().ToMediaColor();
            CategoryColor2.Color = category.LightColor().ToMediaColor();
            CategoryImage.Source = category.Image().ToImageSource();
            this.Resources["ButtonBrush"] = Color.FromRgb(196, 198, 200).ToBrush();
            // The mouse-over and click brushes both blend the category's light color with white,
            // using weights 0.6 and 0.4.
            this.Resources["ButtonMouseOverBrush"] = category.LightColor().Blend(System.Drawing.Color.White, 0.6).ToMediaColor().ToBrush();
            this.Resources["ButtonMouseClickBrush"] = category.LightColor().Blend(System.Drawing.Color.White, 0.4).ToMediaColor().ToBrush();
        }
    }
}
