/*
 * Hosts the menu screen of a WinForms-hosted WPF control: a top bar, a list of board posts, a
 * first-run message, and two switchable app panels (all apps and desktop). Init wires the menu
 * items, buttons and brushes into both panels, and the owning WinForms control gates every redraw.
 * Nearly every state change (favorites, search text, size, timer ticks, closing messages) ends in
 * Draw. Draw re-renders the whole control on the owner's thread. The two panels swap by a short
 * fade-and-slide storyboard, and InAnimation blocks overlapping swaps.
 */
using Ralvero.Common;
using Ralvero.Common.Data;
using Ralvero.Common.UI;
using Ralvero.Common.Wpf;
using Ralvero.VALVARIO.KMLib.Controls;
using Ralvero.VALVARIO.KMLib.Menu;
using Ralvero.VALVARIO.KMLib.Properties;
using Ralvero.VALVARIO.KMV.Configs;
using GalleVio;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;

namespace Ralvero.VALVARIO.KMLib
{
    public partial class MenuPanel : UserControl
    {
        /// <summary>
        /// Draw uses this control for two things: to skip redraws until its handle exists, and to
        /// run the redraw on its thread. It stays unset when the constructor returns early in
        /// design mode.
        /// </summary>
        private System.Windows.Forms.Control Owner { get; }
        public bool LogoVisible { get; set;  }
        public bool AiChatButtonVisible { get; set;  }
        public bool ManualButtonVisible { get; set;  }
        public bool TutorialButtonVisible { get; set;  }
        public bool AppSearchButtonVisible { get; set;  }

        public bool CanShowFirstMessage { get; set;  }
        public bool UseDesktop { get; set;  }
        public bool InAnimation { get; set;  }
        
        [Obsolete("Use another constructor!!!")]
        public MenuPanel() : this(null) { }
        public MenuPanel(System.Windows.Forms.Control owner)
        {
            InitializeComponent();

            // In design mode the constructor stops right after InitializeComponent, so the owner,
            // background, logo and captions are never set.
            if (App.IsDesignMode)
            {
                return;
            }

            Owner = owner;
                        
            DrawBackground(App.DeveloperDebug);

            BbsPostHistoriesMainPanel.SetVisible(false);

            LogoImage.Source = Gui.LogoImage.ToImageSource();
            VerButton.Content = "Ver.{0}".FormatStr(System.Windows.Forms.Application.ProductVersion);

            BbsPostHistoriesHeader.Content = ResStr(3);
            BbsPostHistoriesCloseButton.Content = ResStr(4);
        }

        /// <summary>
        /// Set UseDesktop, the button-visibility flags, FavoriteAppConfig and UsageHistory before
        /// calling this, because they are read here. The desktop panel keeps the FavoriteAppConfig
        /// reference it receives at this point.
        /// </summary>
        public void Init(List<MenuItem> menuItems, System.Drawing.Size buttonSize, bool endButtonVisible, Func<bool> getEnabledFunc, bool categoryButtonVisible)
        {
            // Until this runs, GetEnabledFunc returns false, so any earlier Draw leaves the
            // control disabled.
            GetEnabledFunc = getEnabledFunc;

            FavoriteAppConfig.CalcDesktopColRowCount(buttonSize);

            foreach (var i in menuItems)
            {
                i.FavoriteAction = ChangeFavorite;
            }
                        
            AllMenuPanel.Init(menuItems, buttonSize, categoryButtonVisible, UseDesktop);

            // Both panels start hidden at zero opacity so that SwitchMenuPanel at the end can fade
            // in the starting panel.
            AllMenuPanel.Opacity = 0;
            AllMenuPanel.SetVisible(false);

            // This assignment must come before DesktopMenuPanel.Init so the panel initializes
            // against the same favorites config this control edits.
            desktopMenuPanel.FavoriteAppConfig = FavoriteAppConfig;

            DesktopMenuPanel.Init(menuItems, UsageHistory, buttonSize);

            DesktopMenuPanel.Opacity = 0;
            DesktopMenuPanel.SetVisible(false);


            EndButton.SetVisible(endButtonVisible);
            EndButton.Image = Properties.Resources.End.ToImageSource();
            EndButton.Action = () => EndClick(this, EventArgs.Empty);


            AiChatButtonMargin.SetVisible(AiChatButtonVisible);
            AiChatButton.SetVisible(AiChatButtonVisible);
            AiChatButton.Action = () => AiChatClick(this, EventArgs.Empty);

            ManualButtonMargin.SetVisible(ManualButtonVisible);
            ManualButton.SetVisible(ManualButtonVisible);
            ManualButton.Image = Properties.Resources.Manual.ToImageSource();
            ManualButton.Items.AddMany(
                new ExpandButtonItem(Properties.Resources.ViewerManual24.ToImageSource(), ResStr(8), () => ViewerManualClick(this, EventArgs.Empty)),
                new ExpandButtonItem(Properties.Resources.LoggerManual24.ToImageSource(), ResStr(10), () => LoggerManualClick(this, EventArgs.Empty)),
                new ExpandButtonItem(Properties.Resources.Bbs24.ToImageSource(), ResStr(12), () => BbsClick(this, EventArgs.Empty)));

            TutorialButtonMargin.SetVisible(TutorialButtonVisible);
            TutorialButton.SetVisible(TutorialButtonVisible);
            TutorialButton.Text = ResStr(14);
            TutorialButton.Image = Properties.Resources.Tutorial.ToImageSource();
            TutorialButton.Action = () => TutorialClick(this, EventArgs.Empty);

            SearchBoxMargin.SetVisible(AppSearchButtonVisible);
            SearchBox.SetVisible(AppSearchButtonVisible);
            SearchDummyBorder.SetVisible(AppSearchButtonVisible);

            // The hover and pressed brushes are the base button colour mixed toward white by 0.3
            // and 0.2, so hovered buttons look lighter than pressed ones.
            var buttonColor = System.Windows.Media.Color.FromRgb(58, 65, 73);
            Resources["ButtonBrush"] = buttonColor.ToBrush();
            Resources["ButtonMouseOverBrush"] = buttonColor.Blend(System.Windows.Media.Colors.White, 0.3).ToBrush();
            Resources["ButtonMouseClickBrush"] = buttonColor.Blend(System.Windows.Media.Colors.White, 0.20).ToBrush();

            Draw();

            // The desktop panel is the starting view only when UseDesktop is true; otherwise the
            // all-apps panel is.
            var visiblePanel = !UseDesktop? (UserControl)AllMenuPanel : DesktopMenuPanel;
            SwitchMenuPanel(visiblePanel);
        }

        public void RefreshMenuItems(List<MenuItem> menuItems, MenuCategory category)
        {
            menuItems.ForEach(x =>
            {
                x.FavoriteAction = ChangeFavorite;
                // The OR means a refresh can mark an item as a favorite but never clears a flag
                // the item already carries.
                x.Favorite |= FavoriteAppConfig.GetFavorites().Contains(x.Identifier);
            });
            AllMenuPanel.RefreshMenuItems(menuItems, category);
            DesktopMenuPanel.RefreshMenuItems(menuItems, category);
            var cache = FavoriteAppConfig.GetFavorites();
            // Items that arrived already flagged as favorites but are missing from the config are
            // added to it, which keeps the config in step with the refreshed list.
            var newArranged = menuItems.Where(x => x.Favorite).ToList(x => x.Identifier).Except(cache).ToList();
            foreach (var i in newArranged)
            {
                FavoriteAppConfig.AddToFavorite(i);
            }
            FavoriteAppConfig.Validate();
            Draw();

        }

        /// <summary>
        /// Each item calls this through FavoriteAction when its favorite state toggles. The config
        /// is validated after each change and the whole menu is redrawn.
        /// </summary>
        private void ChangeFavorite(string id, bool on)
        {
            if (on)
            {
                FavoriteAppConfig.AddToFavorite(id);
            }
            if (!on)
            {
                FavoriteAppConfig.RemoveFromFavorite(id);
            }
            FavoriteAppConfig.Validate();
            Draw();
        }

        /// <summary>
        /// Every event starts with an empty handler, so raising it with no subscribers does nothing
        /// instead of throwing.
        /// </summary>
        public event EventHandler VersionClick = (a, b) => { };

        public event EventHandler EndClick = (a, b) => { };

        public event EventHandler<EventArgs<BbsPost>> BbsPostClick = (a, b) => { };

        public event EventHandler LoggerManualClick = (a, b) => { };

        public event EventHandler ViewerManualClick = (a, b) => { };

        public event EventHandler BbsClick = (a, b) => { };

        public event EventHandler TutorialClick = (a, b) => { };

        public event EventHandler AiChatClick = (a, b) => { };
        public Func<bool> GetAiChatActiveFunc { get; set; } = () => false;

        public FavoriteAppConfig FavoriteAppConfig { get; set; } = new FavoriteAppConfig();
        public List<string> UsageHistory { get; set; } = new List<string>();

        private AllMenuPanel AllMenuPanel => allMenuPanel;
        private DesktopMenuPanel DesktopMenuPanel => desktopMenuPanel;

        /// <summary>
        /// Any previous timer is cancelled first so that reloading does not leave two timers
        /// running. After that, Draw runs at once and then once an hour.
        /// </summary>
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            Timer?.CancelAndWait(3000);
            Timer = new TimerWork(TimeSpan.FromHours(1), Draw);
            Draw();
        }

        private void UserControl_Unloaded(object sender, RoutedEventArgs e)
        {
            Timer?.CancelAndWait(3000);
        }

        /// <summary>
        /// Nothing is drawn until the owner's handle is created. The body runs through the owner's
        /// BeginInvokeIfRequired, so calls from other threads are marshalled onto the owner's
        /// thread rather than touching WPF elements directly.
        /// </summary>
        public void Draw()
        {
            if (!Owner.Created)
            {
                return;
            }
            Owner.BeginInvokeIfRequired(() =>
            {
                FirstMessagePanel.SetVisible(CanShowFirstMessage);

                // The enabled state is taken from the callback on every redraw, not stored.
                IsEnabled = GetEnabledFunc.Invoke();

                DrawBbsPostHistories();

                DrawLogo();
                DrawSupportText();
                ResizeTopBar();

                AllMenuPanel.Draw();
                desktopMenuPanel.Draw();

                AiChatButton.Image = GetAiChatActiveFunc.Invoke() ? Properties.Resources.AiChat_On.ToImageSource() : Properties.Resources.AiChat.ToImageSource();

            });
        }

        /// <summary>
        /// The threshold width depends on which buttons are shown. Example: with the logo, the AI
        /// chat button and the manual button visible, the threshold is 700 + 170 + 170 = 1040. At a
        /// width of 1000, detail is 0.8, so the end button is 60 + 80·0.8 = 124 wide with a font
        /// size of 11.2.
        /// </summary>
        private void ResizeTopBar()
        {
            var detailMinWidth = LogoVisible ? 700 : 900;
            if (AiChatButtonVisible) detailMinWidth += 210 - 40;
            if (ManualButtonVisible) detailMinWidth += 210 - 40;
            if (TutorialButtonVisible) detailMinWidth += 220 - 40;
            if (AppSearchButtonVisible) detailMinWidth += 120;

            // Only two scales exist: 1 above the threshold and 0.8 at or below it.
            var detail = ActualWidth > detailMinWidth ? 1d : 0.8;

            EndButton.Width = 60 + 80 * detail;
            EndButton.FontSize = 14 * detail;

            AiChatButton.Width = 60 + 100 * detail;
            AiChatButton.FontSize = 14 * detail;

            ManualButton.Width = 60 + 100 * detail;
            ManualButton.FontSize = 14 * detail;

            TutorialButton.Width = 60 + 110 * detail;
            TutorialButton.FontSize = 14 * detail;

            SearchDummyBorder.Width = 
            SearchBox.Width = SearchBox.MinWidth = 60 + 60 * detail;
            SearchBox.FontSize = 14 * detail;

            SupportText.FontSize = 12 * detail;
            VerButton.FontSize = 15 * detail;
            MedcText.FontSize = 15 * detail;

            LogoText.FontSize = 22 * detail;
            LogoImageMargin.Width = 40 * detail;
            LogoText.Content = "Manufacturing Innovation\nCloud System";
            // The logo text is two lines on narrow layouts and one line only when the width
            // exceeds the threshold.
            if (ActualWidth > detailMinWidth)
            {
                LogoText.Content = LogoText.Content.ToString().Replace("\n", " ");
            }
            LogoImage.Height = 50 * detail;
            // The top margin centres the shrunken image in the full-size 50-unit space. At detail
            // 0.8 the image is 40 high and the margin is 50·0.2/2 = 5.
            LogoImage.Margin = new Thickness(0, 50 * (1 - detail) / 2, 0, 0);
        }

        private void DrawSupportText()
        {
            var texts = new List<string>();
            if (!SupportMailAddress.IsNullOrEmpty())
            {
                texts.Add("mail: " + SupportMailAddress);
            }
            if (!SupportPhone.IsNullOrEmpty())
            {
                texts.Add("tel: " + SupportPhone);
            }

            // The localized heading is added only when at least one contact entry exists, so with
            // no mail and no phone there is nothing to join.
            if (texts.Any())
            {
                texts.Insert(0, ResStr(5));
            }

            SupportText.Text = texts.JoinStr("   ");
        }

        public string SupportMailAddress { get; set; } = "";
        public string SupportPhone { get; set; } = "";

        /// <summary>
        /// Post views are only ever added, never removed. Views beyond the current post count are
        /// hidden and given a blank post. Each view's MouseUp handler is attached once, when the
        /// view is created.
        /// </summary>
        private void DrawBbsPostHistories()
        {
            var posts = BbsPostHistories.OrderBy(true, x => x.Date).ToList();
            while (BbsPostPanel.Children.Count < posts.Count)
            {
                var view = new BbsPostView();
                view.MouseUp += BbsPostView_MouseUp;
                DockPanel.SetDock(view, Dock.Top);
                BbsPostPanel.Children.Add(view);
            }
            // The whole history section is hidden when there are no posts.
            BbsPostHistoriesMainPanel.SetVisible(posts.Any());
            foreach (var (view, index) in BbsPostPanel.Children.Cast<BbsPostView>().ToList().AndIndex())
            {
                var post = posts.ValueOrDefault(index);
                view.SetVisible(post != null);
                view.Post = post ?? new BbsPost();
                view.Draw();
            }
        }

        private void BbsPostView_MouseUp(object sender, MouseButtonEventArgs e)
        {
            if (e.ChangedButton != MouseButton.Left)
            {
                return;
            }
            // Only visible views can be clicked, and those always hold a real post from the
            // history list.
            var post = (sender as BbsPostView)?.Post;
            if (post == null)
            {
                return;
            }
            BbsPostClick(sender, new EventArgs<BbsPost>(post));
        }

        private void DrawLogo()
        {
            LogoImage.SetVisible(LogoVisible);
            LogoText.SetVisible(!LogoVisible);
        }

        private static string ResStr(int no) => App.ResStr.Get("MenuPanel", no);

        private void VerButton_Click(object sender, RoutedEventArgs e)
        {
            VersionClick(this, EventArgs.Empty);
        }

        /// <summary>
        /// Null or empty lists are ignored. While a history is already shown, new lists are also
        /// ignored, until the close button clears it.
        /// </summary>
        public void ShowBbsPostHistories(List<BbsPost> posts)
        {
            if (posts.IsNullOrEmpty())
            {
                return;
            }
            if (BbsPostHistories.Any())
            {
                return;
            }
            BbsPostHistories.Initialize(posts);
            Draw();
        }

        private void BbsPostHistoriesCloseButton_Click(object sender, RoutedEventArgs e)
        {
            // Clearing the list hides the section on the next Draw and lets a later
            // ShowBbsPostHistories call show posts again.
            BbsPostHistories.Clear();
            Draw();
        }

        /// <summary>
        /// This list holds the posts DrawBbsPostHistories renders. It changes only through
        /// ShowBbsPostHistories and the close button.
        /// </summary>
        private List<BbsPost> BbsPostHistories { get; } = new List<BbsPost>();

        public void SetSubTitle(MenuCategory category, string subTitle)
        {
            AllMenuPanel.SetSubTitle(category, subTitle);
        }

        /// <summary>
        /// This timer drives the hourly redraw. It is replaced on each load and cancelled on
        /// unload.
        /// </summary>
        private TimerWork Timer { get; set; } = new TimerWork();
        private Func<bool> GetEnabledFunc { get; set; } = () => false;

        private void UserControl_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            Draw();
        }

        private void FirstMessageSkipButton_Click(object sender, RoutedEventArgs e)
        {
            // After skipping, the first-run message stays hidden on every later Draw, because Draw
            // reads this flag.
            CanShowFirstMessage = false;
            Draw();
        }

        private void FirstMessageTutorialButton_Click(object sender, RoutedEventArgs e)
        {
            TutorialClick(this, EventArgs.Empty);
            CanShowFirstMessage = false;
            Draw();
        }

        private void desktopMenuPanel_AllMenuSwitching(object sender, EventArgs e)
        {
            SwitchMenuPanel(AllMenuPanel);
        }

        private void allMenuPanel_DesktopMenuSwitching(object sender, EventArgs e)
        {
            SwitchMenuPanel(DesktopMenuPanel);
        }


        /// <summary>
        /// Requests that arrive during a running switch are dropped, not queued. Without the
        /// desktop mode only the all-apps panel is animated. The sign is +1 when the all-apps panel
        /// is the target and -1 otherwise, and it sets the slide direction for both panels.
        /// </summary>
        private void SwitchMenuPanel(UserControl visiblePanel)
        {
            if (InAnimation)
            {
                return;
            }

            List<UserControl> targetCtls = new List<UserControl> { AllMenuPanel };
            if (UseDesktop)
            {
                targetCtls.Add(DesktopMenuPanel);
            }
            var sign = visiblePanel == allMenuPanel ? 1 : -1;
            foreach (var ctl in targetCtls)
            {
                StartVisibleAnime(ctl, ctl == visiblePanel, sign);
            }
        }

        /// <summary>
        /// Each panel gets its own storyboard lasting 0.5 s. The opacity changes only in the middle
        /// half, starting at 0.125 s and lasting 0.25 s, while the slide runs for the full time.
        /// </summary>
        private void StartVisibleAnime(UserControl ctl, bool visible, int sign)
        {
            var time = 0.5.Sec();

            var sb = new Storyboard();

            // The panel is made visible first so that a fading-out panel stays rendered during its
            // animation. When the storyboard completes, the panel's final visibility is set.
            ctl.SetVisible(true);
            var da = new DoubleAnimation();
            Storyboard.SetTarget(da, ctl);
            Storyboard.SetTargetProperty(da, new PropertyPath(UIElement.OpacityProperty));
            da.To = visible ? 1 : 0;
            da.BeginTime = time.Multiply(0.25);
            da.Duration = time.Multiply(0.5);
            da.AccelerationRatio = 0;
            da.DecelerationRatio = 0;
            sb.Children.Add(da);

            var da2 = new DoubleAnimation();
            da2.AccelerationRatio = visible ? 0 : 0.25;
            da2.DecelerationRatio = visible ? 0.25 : 0.0;
            Storyboard.SetTarget(da2, ctl);
            Storyboard.SetTargetProperty(da2, new PropertyPath("RenderTransform.X"));
            // Example: with a width of 800 and sign 1, the incoming panel slides from 40 to 0 and
            // the outgoing panel from 0 to -40. Both panels move left, and sign -1 mirrors this.
            // The "RenderTransform.X" path resolves only when the panel's RenderTransform has an X
            // property.
            da2.From = visible ? ctl.ActualWidth / 20 * sign : 0d;
            da2.To = visible ? 0d : ctl.ActualWidth / 20 * -1 * sign;
            da2.Duration = time;
            sb.Children.Add(da2);

            sb.Completed += (_, _) =>
            {
                ctl.SetVisible(visible);
                InAnimation = false;
            };
            // Each started storyboard sets the flag, and each completion clears it. Both
            // storyboards in a switch have the same duration.
            InAnimation = true;
            sb.Begin();

        }

        /// <summary>
        /// The same filter text goes to both panels so that switching panels keeps the filtered
        /// view.
        /// </summary>
        private void SearchBox_SearchTextChange(object sender, EventArgs e)
        {
            AllMenuPanel.SetAppFilter(SearchBox.SearchText);
            desktopMenuPanel.SetAppFilter(SearchBox.SearchText);
            Draw();
        }

        private void ctl_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // Any mouse press redraws the background unrotated, undoing the rotated version the
            // constructor draws when App.DeveloperDebug is set.
            DrawBackground(false);
        }

        private void DrawBackground(bool retateH)
        {
            var image = Properties.Resources.Background;
            if (retateH)
            {
                image = image.RotateH(0.5f);
            }
            // The texture is tiled at the image's own pixel size, in absolute units and without
            // stretching, so it repeats rather than scaling with the control.
            var texture = new ImageBrush(image.ToImageSource());
            texture.Stretch = Stretch.None;
            texture.TileMode = TileMode.Tile;
            texture.Viewport = new Rect(0, 0, Properties.Resources.Background.Width, Properties.Resources.Background.Height);
            texture.ViewportUnits = BrushMappingMode.Absolute;
            Background = texture;
        }
    }
}
