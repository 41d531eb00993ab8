/*
 * Builds the main menu of the application and hosts it in a MenuPanel that sits inside the form's
 * element host. The constructor does several things in order: it seeds the favorites on first use,
 * configures the panel's buttons and events, and asks GetMenuItems for the entries. GetMenuItems
 * adds items according to the server's permissions, wraps each action so that it records usage
 * history and, for admin entries, runs through Program.AdminFunctionsSeq. It then checks favorites
 * and history against the built identifiers and removes the menu ids the service disables.
 * CurrentMenus keeps the resulting list, which ShowByMenuId uses to run an entry by its identifier
 * and RefreshMenuItems uses to swap one category's refreshable entries. Device-state changes and a
 * two-second timer keep the panel redrawn and its admin subtitle current.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Ralvero.Common;
using Ralvero.Common.Data;
using Ralvero.Common.UI;
using Ralvero.VALVARIO.KMLib;
using Ralvero.VALVARIO.KMLib.AppDashBoards;
using Ralvero.VALVARIO.KMLib.Controls;
using Ralvero.VALVARIO.KMLib.Forms;
using Ralvero.VALVARIO.KMLib.Menu;
using Ralvero.VALVARIO.KMLib.SplashWindows;
using Ralvero.VALVARIO.KMLib.Tchmores;
using Ralvero.VALVARIO.KMLib.ToolRelated;
using Ralvero.VALVARIO.KMLib.Work;
using Ralvero.VALVARIO.KMV.Configs;
using Ralvero.VALVARIO.KMV.DB;
using Ralvero.VALVARIO.KMV.DataViews;
using Ralvero.VALVARIO.KMV.LoadResultForms;
using Ralvero.VALVARIO.KMV.McOperationViews;
using Ralvero.VALVARIO.KMV.Properties;
using Ralvero.VALVARIO.KMVL.AppDashboards;
using Ralvero.VALVARIO.KMVL.GoogleSearch;
using GalleVio;
using GalleVio.AzureDb;
using GalleVio.LoadViews;
using GalleVio.SqlServerModel;

namespace Ralvero.VALVARIO.KMV.Forms
{
    public partial class MenuForm : MdiChildFormBase
    {
        /// <summary>
        /// Folder offered as the starting point of the next shortcut-file dialog. It is null until
        /// a file has been opened, and after that it holds the chosen file's directory with a "/"
        /// appended.
        /// </summary>
        string BefoShortcutOpenFolder { get; set; }

        /// <summary>
        /// While true, AddHistory returns without recording. ShowByMenuId sets this flag so that
        /// the entry it runs is not added to the usage history.
        /// </summary>
        bool IsDisabledForAddingHistory { get; set; }

        public MenuForm()
        {
            InitializeComponent();

            // The MenuPanel property casts elementHost.Child, so every MenuPanel access below
            // depends on this assignment coming right after InitializeComponent has created the
            // host.
            elementHost.Child = new KMLib.MenuPanel(this);

            ControlMixIn.RefreshTabIndex(this);

            Gui.Init(this);

            if (Program.Config.App.EnableAutoDisplaySoftKey)
            {
                SoftKeyControl.SetKeyboardEvent(this);
            }

            // Replaces the title set by the designer with a localized resource string.
            Text = ResStr(7);
            List<KMLib.MenuItem> items;

            // Favorites are seeded only when none exist yet. The seed is the plugin manager's
            // default favorites plus the current-operation item, added in ascending PriorityNo
            // order. For example, defaults with priorities 30 and 5 plus the current-operation
            // item at 10 are added as 5, 10, 30.
            if (Program.EditedConfig.FavoriteApp.GetFavorites().IsNullOrEmpty())
            {
                var items2 = Program.PluginMng.GetDefaultFavoriteMenuItems().ToList();
                items2.Add(CurrentOperationMenuItem);
                items2.Sort((x, y) => x.PriorityNo.CompareTo(y.PriorityNo));

                foreach (var item in items2)
                {
                    Program.EditedConfig.FavoriteApp.AddToFavorite(item.Identifier);
                }
            }

            // Panel options and the favorite and history sources are set before the items are
            // built and passed to Init.
            MenuPanel.UseDesktop = true;
            MenuPanel.AiChatButtonVisible = true;
            MenuPanel.ManualButtonVisible = true;
            MenuPanel.TutorialButtonVisible = true;
            MenuPanel.AppSearchButtonVisible = true;
            MenuPanel.FavoriteAppConfig = Program.EditedConfig.FavoriteApp;
            MenuPanel.UsageHistory = Program.EditedConfig.App.UsageHistory;
            items = GetMenuItems();

            // The lambda lets the panel ask whether menu actions may run now. It returns false
            // while Program.DevMng reports busy.
            MenuPanel.Init(
                items,
                new Size(300, 70),
                true,
                () =>
                {
                    return !Program.DevMng.IsBusy;
                },
                true);

            // Kept so that ShowByMenuId can look items up and RefreshMenuItems can replace them
            // later.
            CurrentMenus = items;

            MenuPanel.VersionClick += (_, _) =>
            {
                new VersionForm
                {
                    CompanyName = Program.Config.App.CompanyName
                }.ShowDialogAndDispose(Program.MainForm);
            };

            MenuPanel.EndClick += (_, _) =>
            {
                Program.MainForm.Close();
            };

            MenuPanel.BbsPostClick += (_, e) =>
            {
                Program.PluginMng.ShowBbs(e.Value.Url);
            };

            MenuPanel.LoggerManualClick += (_, _) =>
            {
                Program.Manual.ShowLogger();
            };

            MenuPanel.ViewerManualClick += (_, _) =>
            {
                Program.Manual.ShowViewer();
            };

            MenuPanel.BbsClick += (_, _) =>
            {
                Program.PluginMng.ShowBbs("");
            };

            MenuPanel.TutorialClick += (_, _) =>
            {
                Program.Manual.ShowTutorial();
            };

            MenuPanel.AiChatClick += (_, _) =>
            {
                Program.MainForm.SwitchAiChat();
            };

            // Lets the panel query the main form's AI chat state whenever it needs it, instead of
            // caching a value.
            MenuPanel.GetAiChatActiveFunc = () => Program.MainForm.AiChatVisible;

            // The logo is shown only when the machine's current location name matches one of the
            // server's LogoUseCountries names. The splash window below copies the same decision.
            MenuPanel.LogoVisible = Program.Service.ServerInfo.LogoUseCountries.Any(x => x.Name == RegionAndLanguageHelper.GetMachineCurrentLocation().Name);
            MenuPanel.SupportMailAddress = Program.Service.ServerInfo.SupportMailAddress;
            MenuPanel.SupportPhone = Program.Service.ServerInfo.SupportPhone;

            KmSplashWindow.LogoVisible = MenuPanel.LogoVisible;

            // The first message is passed to the panel once, and the edited config's flag is
            // cleared so that later runs read it as false.
            if (Program.Config.CanShowFirstMessage)
            {
                MenuPanel.CanShowFirstMessage = true;
                Program.EditedConfig.CanShowFirstMessage = false;
            }
        }

        public List<KMLib.MenuItem> CurrentMenus { get; private set; }

        /// <summary>
        /// Fixed identifier of this form, returned on every access.
        /// </summary>
        public override string MenuId { get { return "20B48721-3DAD-46EA-838F-BFAD9F5B56DF"; } }

        /// <summary>
        /// Returns null if the host's child is not a MenuPanel. The constructor assigns one before
        /// any use.
        /// </summary>
        MenuPanel MenuPanel
        {
            get
            {
                return elementHost.Child as MenuPanel;
            }
        }

        /// <summary>
        /// Builds a new MenuItem on every access, so the seeding step in the constructor and
        /// GetMenuItems each get their own instance. The item has priority 10 in the OcService
        /// category and carries OperationViewSeq's form factory for dashboards.
        /// </summary>
        KMLib.MenuItem CurrentOperationMenuItem
        {
            get
            {
                return new KMLib.MenuItem(
                    ResStr(19),
                    ShowCurrentOperation,
                    Resources.RealtimeOperatingStatus,
                    10,
                    MenuCategory.OcService,
                    ResStr(51),
                    McOperationViewForm.GetMenuId(),
                    OperationViewSeq.GetFormFunc());
            }
        }

        /// <summary>
        /// Items are grouped by category, and PriorityNo orders them within a category. Admin and
        /// plugin items are appended after the built-in ones. The actions are then wrapped,
        /// favorites and history are checked, and disabled ids are removed from the list that is
        /// returned.
        /// </summary>
        public List<KMLib.MenuItem> GetMenuItems()
        {
            var items = new List<KMLib.MenuItem>();
            var info = Program.Service.ServerInfo;

            if (Program.IsMenuInfoFileCreateOnly)
            {
                // 取得したメニューIDは言語に依存しないため、JPで取得
                ResString.Language = "JP";
            }

            // 現在生産
            if (info.AccessableMcExists)
            {
                // 機械監視ボタン追加
                items.Add(CurrentOperationMenuItem);

                // 製作実績
                items.Add(NewLoadResultMenuItem(
                    ResStr(27),
                    new List<LoadGraphType>() { LoadGraphType.MachineTool },
                    Resources.TimeChart,
                    40,
                    MenuCategory.OcService,
                    ResStr(55)));

                // ネックプロセス検索
                items.Add(new KMLib.MenuItem(
                    ResStr(31),
                    ShowNeckProcessSearch,
                    Resources.BottleneckSearch,
                    50,
                    MenuCategory.OcService,
                    ResStr(56),
                    NeckProcessSearchForm.GetMenuId()));

                // 工程実績
                items.Add(new KMLib.MenuItem(
                    ResStr(44),
                    ShowProcessDataDetails,
                    Resources.ProcessData,
                    60,
                    MenuCategory.OcService,
                    ResStr(57),
                    CutResultForm.GetMenuId()));

                // 切削抵抗平準化
                items.Add(new KMLib.MenuItem(
                    ResStr(45),
                    CuttingForceStabilized,
                    Resources.CuttingForceStabilized,
                    70,
                    MenuCategory.OcService,
                    ResStr(58),
                    LoadEqualizeForm.GetMenuId()));

                // Nested inside the accessible-machine block, so this item needs both machine
                // access and at least one of the two distribution flags.
                if (info.TchmoreDistributionEnabled
                    || info.Tchmore2DistributionEnabled)
                {
                    // スマotプ起動
                    items.Add(new KMLib.MenuItem(
                        ResStr(87),
                        ShowTchmore,
                        Resources.Tchmore,
                        80,
                        MenuCategory.OcService,
                        ResStr(88),
                        "Tchmore"));
                }
            }

            // 設定変更
            if (info.AccessableMcExists)
            {
                // 溶接条件DB
                items.Add(NewHistoryMenuItem(
                    ResStr(40),
                    new List<MessageType>() { MessageType.WeldingConditionDb },
                    Resources.WeldingConditionDb,
                    10,
                    ResStr(53)));

                // 標準切削条件DB
                items.Add(NewHistoryMenuItem(
                    ResStr(32),
                    new List<MessageType>() { MessageType.CuttingConditionDb },
                    Resources.CuttingConditionDb,
                    20,
                    ResStr(52)));

                // ギヤホブ切削条件DB
                items.Add(NewHistoryMenuItem(
                    ResStr(94),
                    new List<MessageType>() { MessageType.GearHobbingConditionDb },
                    Resources.GearHobbingConditionDb,
                    21,
                    ResStr(95)));

                // 切削工具管理
                items.Add(new KMLib.MenuItem(
                    ResStr(21),
                    ShowToolManage,
                    Resources.ManageCuttingTools,
                    30,
                    MenuCategory.ChangeSetting,
                    ResStr(62),
                    ToolsEditForm.GetMenuId()));
            }

            // 製作状況
            if (info.AccessableMcExists)
            {
                // 生産数確認
                items.Add(NewLoadResultMenuItem(
                    ResStr(28),
                    new List<LoadGraphType>() { LoadGraphType.AddedValue },
                    Resources.ProductionVolume,
                    10,
                    MenuCategory.ProductionStatus,
                    ResStr(59)));

                // 稼働状況詳細
                items.Add(NewLoadResultMenuItem(
                    ResStr(18),
                    new List<LoadGraphType>() { LoadGraphType.StopReason, LoadGraphType.MachineToolNames, LoadGraphType.Load },
                    Resources.OperatingStatusDetail,
                    30,
                    MenuCategory.ProductionStatus,
                    ResStr(60)));

                // 稼働率
                items.Add(new KMLib.MenuItem(
                    ResStr(26),
                    ShowOperationRate,
                    Resources.OperatingStatusMonitor,
                    40,
                    MenuCategory.ProductionStatus,
                    ResStr(61),
                    OperationRateForm.GetMenuId()));
            }

            // 履歴確認（アラームは機上ベンダー権限含む）
            if (info.AccessableMcExists
                || info.IsMachineMaker)
            {
                // アラーム履歴
                items.Add(NewHistoryMenuItem(
                    ResStr(33),
                    new List<MessageType>() { MessageType.Alarm },
                    Resources.Alerm,
                    10,
                    ResStr(63)));
            }

            // These history kinds require accessible machines. Unlike the alarm history above,
            // machine makers without machine access do not get them.
            if (info.AccessableMcExists)
            {
                // 切削条件履歴
                items.Add(NewHistoryMenuItem(
                    ResStr(34),
                    new List<MessageType>() { MessageType.CuttingCondition },
                    Resources.CuttingCondition,
                    20,
                    ResStr(64)));

                // 溶接条件履歴
                items.Add(NewHistoryMenuItem(
                    ResStr(41),
                    new List<MessageType>() { MessageType.WeldingCondition },
                    Resources.WeldingCondition,
                    25,
                    ResStr(65)));

                // 工程開始履歴
                items.Add(NewHistoryMenuItem(
                    ResStr(86),
                    new List<MessageType> { MessageType.ProcessStart },
                    Resources.ProcessStart,
                    29,
                    ResStr(85)));

                // 工程終了履歴
                items.Add(NewHistoryMenuItem(
                    ResStr(35),
                    new List<MessageType>() { MessageType.ProcessEnd },
                    Resources.ProcessEnd,
                    30,
                    ResStr(66)));

                // 加工中停止履歴
                items.Add(NewHistoryMenuItem(
                    ResStr(36),
                    new List<MessageType>() { MessageType.ProcessPause },
                    Resources.StopInPrg,
                    40,
                    ResStr(67)));

                // エラー停止履歴
                items.Add(NewHistoryMenuItem(
                    ResStr(50),
                    new List<MessageType>() { MessageType.ProcessStop },
                    Resources.ProcessStop,
                    41,
                    ResStr(68)));

                // 稼働履歴
                items.Add(NewHistoryMenuItem(
                    ResStr(37),
                    new List<MessageType>() { MessageType.Aggregate },
                    Resources.OperatingStatus,
                    50,
                    ResStr(69)));

                // オンオフ履歴
                items.Add(NewHistoryMenuItem(
                    ResStr(38),
                    new List<MessageType>() { MessageType.McPowerOnOff },
                    Resources.OnOff,
                    60,
                    ResStr(70)));

                // チップ交換履歴
                items.Add(NewHistoryMenuItem(
                    ResStr(43),
                    new List<MessageType> { MessageType.CuttingChipsChange },
                    Resources.ChipChangeMenu,
                    70,
                    ResStr(71)));

                // 消耗品交換履歴
                items.Add(NewHistoryMenuItem(
                    ResStr(100),
                    new List<MessageType> { MessageType.ConsumableChange },
                    Resources.ConsumableChangeMenu,
                    75,
                    ResStr(101)));

                // 生産数履歴
                items.Add(NewHistoryMenuItem(
                    ResStr(49),
                    new List<MessageType>() { MessageType.ProductionVolume },
                    Resources.ProductionVolumeHistory,
                    80,
                    ResStr(72)));

                // AIアラーム履歴
                items.Add(NewHistoryMenuItem(
                    ResStr(83),
                    new List<MessageType>() { MessageType.AiAlarm },
                    Resources.AiAlarm,
                    90,
                    ResStr(84)));

                // Photo履歴
                items.Add(NewHistoryMenuItem(
                    ResStr(92),
                    new List<MessageType>() { MessageType.Photo },
                    Resources.Photo,
                    100,
                    ResStr(93)));

                // 判定画像履歴
                items.Add(NewHistoryMenuItem(
                    ResStr(104),
                    new List<MessageType>() { MessageType.ImageJudge },
                    Resources.ImageJudge,
                    100,
                    ResStr(105)));

                // 工程記録履歴
                items.Add(NewHistoryMenuItem(
                    ResStr(96),
                    new List<MessageType>() { MessageType.ProcessRecord },
                    Resources.ProcessRecord,
                    100,
                    ResStr(97)));

                //各テータ履歴
                items.Add(NewHistoryMenuItem(
                    ResStr(98),
                    new List<MessageType>() { MessageType.McIndicatorData },
                    Resources.IndicatorHistoryMenu,
                    110,
                    ResStr(99)));

                // 自動吊具点検履歴
                items.Add(NewHistoryMenuItem(
                    ResStr(102),
                    new List<MessageType>() { MessageType.CraneInspection },
                    Resources.CraneInspectionHistory,
                    120,
                    ResStr(103)));

                // 自動エクスポート
                items.Add(new KMLib.MenuItem(
                    ResStr(46),
                    HistoryExport,
                    Resources.AutoExport,
                    120,
                    MenuCategory.HistoryView,
                    ResStr(73),
                    "AutoExport"));
            }

            // 生産機械情報
            if (info.AccessableMcExists
                || info.IsMachineMaker)
            {

                // A machine maker gets the machine-maker category even when it also has accessible
                // machines.
                var category = (info.IsMachineMaker
                    ? MenuCategory.McInfoMachineMaker
                    : MenuCategory.McInfo);

                // 生産機械情報
                items.Add(new KMLib.MenuItem(
                    ResStr(20),
                    ShowMcInfoView,
                    Resources.MachineryInfo,
                    10,
                    category,
                    ResStr(74),
                    McInfoViewForm.GetMenuId()));
            }

            // ソフト設定
            items.Add(new KMLib.MenuItem(
                ResStr(25),
                ShowConfirmation,
                Resources.UserStatistics,
                10,
                MenuCategory.System,
                ResStr(75),
                LoginAggregateForm.GetMenuId()));

            // The system items from here on use fixed string identifiers instead of a form's
            // GetMenuId.
            items.Add(new KMLib.MenuItem(
                ResStr(13),
                ShowConfig,
                Resources.Setting,
                20,
                MenuCategory.System,
                ResStr(76),
                "Setting"));

            items.Add(new KMLib.MenuItem(
                ResStr(12),
                ShowUpdateInfo,
                Resources.UpdateHistory,
                40,
                MenuCategory.System,
                ResStr(78),
                "UpdateHistory"));

            items.Add(new KMLib.MenuItem(
                ResStr(42),
                OpenShortcutFile,
                Resources.shortcutFile,
                60,
                MenuCategory.System,
                ResStr(80),
                "shortcutFile"));

            items.Add(new KMLib.MenuItem(
                ResStr(47),
                OpenTermsForm,
                KMLib.Properties.Resources.TermsMenuIcon,
                70,
                MenuCategory.System,
                ResStr(81),
                "TermsMenuIcon"));

            // 実験的メニュー
            if (Program.PluginMng.GetExperimentalMenuItems().Any())
            {
                // Offered only when the plugin manager has experimental items and the user holds
                // the master id or developer debug is on. Priority 10000 places it after the other
                // system items, and its summary is empty.
                if (Program.Service.IsMasterId()
                    || Program.Config.DeveloperDebug)
                {
                    items.Add(new KMLib.MenuItem(
                        ResStr(48),
                        ShowExperimentalMenu,
                        Resources.Experimental,
                        10000,
                        MenuCategory.System,
                        "",
                        "Experimental"));
                }
            }

            // The tooling-list search is offered to users with accessible machines or to tool
            // makers. The anonymous cutting-condition search below is offered to tool makers only.
            if (info.AccessableMcExists
                || info.IsToolMaker)
            {
                // 工具-被削材リスト検索
                items.Add(NewHistoryMenuItem(
                    ResStr(89),
                    new List<MessageType>() { MessageType.ToolingList },
                    Resources.SearchToolingList,
                    10000,
                    ""));
            }

            if (info.IsToolMaker)
            {
                // 工作機械切削条件検索
                items.Add(NewHistoryMenuItem(
                    ResStr(90),
                    new List<MessageType>() { MessageType.AnonymousCuttingCondition },
                    Resources.AnonymousCuttingConditionMenu,
                    11000,
                    ""));
            }

            // Admin-function and plugin items are appended here, so they go through the same
            // wrapping, validation and filtering as the built-in items.
            items.AddRange(Program.AdminFunctionsSeq.CreateMenuItems(this));

            items.AddRange(Program.PluginMng.GetMenuItems());

            // History wrapping is applied before the admin wrapping below. For admin items, the
            // action handed to AdminFunctionsSeq.Execute is therefore the one that records
            // history.
            AddHistoryAction(items);

            foreach (var item in items)
            {
                // An item counts as admin when its category is one of the two admin categories or
                // when its identifier is in AdminFunctionPluginNames.
                bool isSetAdmin = item.Category.EqualsAny(
                    MenuCategory.SystemAdminFunction,
                    MenuCategory.AdminFunction)
                    || AdminFunctionPluginNames.Contains(item.Identifier);

                if (isSetAdmin)
                {
                    // The current action is captured before reassigning. A lambda that read
                    // item.Action at call time would invoke itself.
                    var originalAction = item.Action;

                    item.Action = () =>
                    {
                        Program.AdminFunctionsSeq.Execute(this, originalAction);
                    };
                }
            }

            // The identifiers cover every built item, including ones removed later as disabled.
            // The favorites and the usage history are checked against this full set.
            var ids = items.Select(x => x.Identifier).ToList();

            var favApp = Program.EditedConfig.FavoriteApp;
            favApp.Validate(ids);

            foreach (var item in items)
            {
                // Set after favApp.Validate, so the flag reflects the favorites as they stand once
                // validated.
                item.Favorite = favApp.GetFavorites().Contains(item.Identifier);
            }

            Program.EditedConfig.App.ValidateHistory(ids);

            // The info file is written before disabled ids are removed, so it lists every item
            // that is not AlwaysEnabled.
            if (Program.IsMenuInfoFileCreateOnly
                || Program.Config.DeveloperDebug)
            {
                WriteMenuInfoFile(items);
            }

            if (!Program.IsMenuInfoFileCreateOnly)
            {
                // 無効なメニューIDリスト取得。ユーザーにアプリ権限ある場合は、空リスト。
                var dependItemIds = items.Where(x => !x.AlwaysEnabled).Select(x => x.Identifier).ToList();
                // Only items that are not AlwaysEnabled are sent to the service. In create-only
                // mode this step is skipped, and the filter below uses whatever
                // Program.DisableAppMenuIds already holds.
                Program.DisableAppMenuIds = Program.Service.GetDisableAppMenuIds(dependItemIds).AsReadOnly();

                if (Program.Config.DeveloperDebug)
                {
                    // Developer debug replaces the service's answer with an empty list, so nothing
                    // is hidden.
                    Program.DisableAppMenuIds = new List<string>().AsReadOnly();
                }
            }

            // 表示可能なリスト
            items = items.Where(x => !Program.DisableAppMenuIds.Contains(x.Identifier)).ToList();

            return items;
        }

        /// <summary>
        /// A new list is built on each access. It names plugin identifiers that receive admin
        /// wrapping even though their category is not an admin one.
        /// </summary>
        List<string> AdminFunctionPluginNames
        {
            get
            {
                return new List<string>()
                {
                    "TransferRobotArmLinkPlugin",
                };
            }
        }

        /// <summary>
        /// Adds the id at the front of the usage history, calls Validate on the config, and redraws
        /// the panel. For example, history [B, A] becomes [C, B, A] when C runs, before Validate is
        /// applied.
        /// </summary>
        void AddHistory(string id)
        {
            if (IsDisabledForAddingHistory)
            {
                return;
            }

            Program.EditedConfig.App.UsageHistory.Insert(0, id);
            Program.EditedConfig.App.Validate();
            Draw();
        }

        /// <summary>
        /// The duplicate check runs only in developer debug. It shows an error box and then still
        /// writes the file. Reassigning the items parameter does not change the caller's list.
        /// </summary>
        void WriteMenuInfoFile(List<KMLib.MenuItem> items)
        {
            if (Program.Config.DeveloperDebug)
            {
                // 開発者モードのとき項目重複チェック

                if (items.Select(x => x.Identifier).ToList().IsUnique() == false)
                {
                    Program.ShowErrMsgBox("Menu ID Error", MsgBoxButtons.OK);
                }
            }

            // AlwaysEnabled items are left out of the file, the same subset that GetMenuItems
            // sends to the service for disable checks.
            items = items.Where(x => !x.AlwaysEnabled).ToList();

            var info = new KMLib.Menu.MenuInfo
            {
                Items = items.ToList(x => x.ToInfo()),
            };

            info.Write();
        }

        void OpenTermsForm()
        {
            Program.PluginMng.ShowNonAcceptTerms();
        }

        /// <summary>
        /// The dialog edits a copy of the export config. Only an OK result copies its enable
        /// information back, so cancelling leaves Program.HistoryExportConfig untouched.
        /// </summary>
        void HistoryExport()
        {
            var form = new HistoryExportForm();
            form.Config.CopyFrom(Program.HistoryExportConfig);

            if (form.ShowDialogAndDispose().IsNotOk())
            {
                return;
            }
            Program.HistoryExportConfig.CopyEnableInfo(form.Config);
        }

        void ShowExperimentalMenu()
        {
            var form = new KmSelectForm<System.Action>();

            // The experimental items are listed in ascending PriorityNo order, each one paired
            // with its own action and icon.
            var items = Program.PluginMng.GetExperimentalMenuItems()
                .OrderBy(x => x.PriorityNo)
                .Select(x => new KmSelectFormItem<System.Action>(
                    x.Text, x.Action, x.Icon));

            form.SetItems(items);

            form.ShowDialogAndDispose(this);

            // Returns when the dialog is cancelled.
            if (form.DialogResult.IsCancel())
            {
                return;
            }

            form.SelectedValue();
        }

        void ShowProcessDataDetails()
        {
            Program.AddChildForm(new CutResultForm
            {
                SearchEnabled = true,
            });
        }

        void CuttingForceStabilized()
        {
            Program.AddChildForm(new LoadEqualizeForm
            {
                SearchEnabled = true,
            });
        }

        void OpenShortcutFile()
        {
            // Only the two shortcut extensions are offered. The dialog starts in the last folder
            // used, or in the dialog's default when none has been used yet.
            var exts = new List<string> { "komv", "koms" };
            var filePath = Utils.SelectReadFile(Program.MainForm, exts, BefoShortcutOpenFolder, true);

            // A cancelled or empty selection returns without logging, opening or remembering a
            // folder.
            if (filePath.IsNullOrEmpty())
            {
                return;
            }

            Program.AddLog(this.Method(), filePath.ToFile().Name, false);

            ShareFileMng.OpenForm(filePath);

            // Set only after OpenForm returns, so the folder is remembered only for a file whose
            // open call completed.
            BefoShortcutOpenFolder = Path.GetDirectoryName(filePath) + "/";
        }

        void ShowConfig()
        {
            Program.EditedConfig.Show();
        }

        void ShowTchmore()
        {
            TchmoreStartSelector.ShowMenuOrStart(this);
        }

        /// <summary>
        /// Brings an existing operation-view window to the front if there is one. Otherwise it
        /// starts a new OperationViewSeq, so at most this path opens a second window only when none
        /// is active.
        /// </summary>
        void ShowCurrentOperation()
        {
            if (!Program.MainForm.ActivateMdiChild<McOperationViewForm>())
            {
                new OperationViewSeq(null).Show();
            }
        }

        void ShowUpdateInfo()
        {
            Program.PluginMng.ShowUpdateInfoTerms(true);
        }

        /// <summary>
        /// Same pattern as ShowCurrentOperation: an existing McInfoViewForm is activated instead of
        /// adding a second one.
        /// </summary>
        void ShowMcInfoView()
        {
            if (!Program.MainForm.ActivateMdiChild<McInfoViewForm>())
            {
                Program.AddChildForm(new McInfoViewForm());
            }
        }

        void ShowConfirmation()
        {
            Program.AddChildForm(new LoginAggregateForm());
        }

        private KMLib.MenuItem NewLoadResultMenuItem(
            string name,
            IList<LoadGraphType> types,
            Bitmap icon,
            double priorityNo,
            MenuCategory category,
            string summary)
        {
            // The identifier comes from the first graph type only. For the list {StopReason,
            // MachineToolNames, Load}, the id is StopReason's menu id.
            var menuId = types.First().MenuId();
            // A dashboard form factory is provided only when some dashboard app type reports the
            // same menu id. Otherwise getForm stays null.
            System.Func<AppDashboardSeq, Form> getForm = DashboardAppTypeMixIn.GetAll().Select(x => x.GetMenuId()).Any(x => x == menuId)
                ? (x => LoadResultFormSeq.CreateForm(new LoadResult(), types, x))
                : null;

            return new KMLib.MenuItem(
                name,
                () => ShowLoadResult(types),
                icon,
                priorityNo,
                category,
                summary,
                menuId,
                getForm);
        }

        /// <summary>
        /// A history search item; the condition databases are offered among the settings, the
        /// other kinds among the histories.
        /// </summary>
        private KMLib.MenuItem NewHistoryMenuItem(
            string name,
            IList<MessageType> types,
            Bitmap icon,
            double priorityNo,
            string summary)
        {
            // Both the identifier and the dashboard factory are taken from the types. The
            // identifier uses the first type's menu id.
            return new KMLib.MenuItem(
                name,
                () => ShowHistoryDataSearch(types),
                icon,
                priorityNo,
                types.Any(x => x.IsConditionDb()) ? MenuCategory.ChangeSetting : MenuCategory.History,
                summary,
                types.First().MenuId(),
                GetHistoryDataSearchFormFunc(types));
        }

        void ShowLoadResult(IList<LoadGraphType> types)
        {
            LoadResultFormSeq.Show(types);
        }

        void ShowToolManage()
        {
            Program.AddChildForm(new ToolsEditForm
            {
                EnableAutoDisplaySoftKey = Program.Config.App.EnableAutoDisplaySoftKey,
                OnToolWebSearchDele = selected =>
                {
                    // The maker name is found by looking up the selected tool's Tool_ChipMaker in
                    // selected.Item1. Together with ModelNo1, it forms the search keywords.
                    string chipMaker = selected.Item1.FindManufacture(selected.Item2.Tool_ChipMaker).GetName();
                    var keysList = GoogleSearchHelper.CreateKeywordsForToolPdf(selected.Item2.ModelNo1, chipMaker);
                    // With no keywords, the handler returns and no web page is opened.
                    if (keysList == null) return;
                    Program.PluginMng.ShowWebWithFindFirstUrlByGoogleSearch(keysList, ResStr(91));
                },
            });
        }

        void ShowHistoryDataSearch(IList<MessageType> types)
        {
            HistoryDataSearchForm.Show(types);
        }

        System.Func<AppDashboardSeq, Form> GetHistoryDataSearchFormFunc(IList<MessageType> types)
        {
            // A dashboard form is only offered for a single, supported message type. Multi-type
            // items get null.
            if (types.Count != 1)
            {
                return null;
            }

            var type = types.First();

            if (!type.CheckIsSupported())
            {
                return null;
            }

            return x => HistoryDataSearchForm.GetForm(x, type);
        }

        void ShowOperationRate()
        {
            Program.AddChildForm(new OperationRateForm());
        }

        void ShowNeckProcessSearch()
        {
            Program.MenuNeckProcessConfig.Show(true);
        }

        /// <summary>
        /// Every string on this form comes from the "MenuForm" resource section, looked up by
        /// number.
        /// </summary>
        private static string ResStr(int no)
        {
            return Program.ResStr.Get("MenuForm", no);
        }

        private void MenuForm_Load(object sender, EventArgs e)
        {
            // Subscribing on load and unsubscribing when the form closes keeps device state
            // changes from redrawing a closed form.
            Program.DevMng.ChangeState += DevMng_ChangeState;
        }

        private void MenuForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            Program.DevMng.ChangeState -= DevMng_ChangeState;
        }

        private void DevMng_ChangeState(object sender, EventArgs e)
        {
            // Redrawing is skipped while the device manager is terminating.
            if (Program.DevMng.Terminating) return;

            MenuPanel.Draw();
        }

        /// <summary>
        /// TOPページにお知らせを表示するメソッド
        /// </summary>
        /// <param name="posts"></param>
        public void ShowBbsPostHistories(List<BbsPost> posts)
        {
            MenuPanel.ShowBbsPostHistories(posts);
        }

        private void tmrRefresh_Tick(object sender, EventArgs e)
        {
            // The designer sets this timer to run every 2000 ms. Each tick shows ResStr(82) as the
            // admin category subtitle when an admin password is set, and clears it otherwise.
            MenuPanel.SetSubTitle(
                MenuCategory.SystemAdminFunction,
                Program.AdminFunctionsSeq.HasPassword ? ResStr(82) : "");
        }

        public void Draw()
        {
            MenuPanel.Draw();
        }

        /// <summary>
        /// 依存度を低くして、メニューを表示する
        /// </summary>
        /// <param name="menuId"></param>
        public void BeginShowByMenuId(string menuId)
        {
            // Queues the call on the main form's thread and returns immediately. When
            // Program.MainForm is null, nothing is queued.
            Program.MainForm?.BeginInvoke(new System.Action(() =>
            {
                ShowByMenuId(menuId);
            }));
        }

        /// <summary>
        /// 依存度を低くして、メニューを表示する
        /// </summary>
        /// <param name="menuId"></param>
        public void ShowByMenuId(string menuId)
        {
            // An unknown id gives null. The call is still logged with a null menu name and then
            // returns inside the using block.
            var item = CurrentMenus.FirstOrDefault(x => x.Identifier == menuId);

            Program.AddLog(this.Method(), new { menuId, menuName = item?.Text }.GetDump(), false);

            // Open Form内で履歴が動くので、Open Form起動中は一時的に無効にする
            // 履歴の動作自体はメニューからの作動時以外にも発生するので、
            // ここでの終了のタイミングで作成した履歴ではなくても問題はない。
            IsDisabledForAddingHistory = true;

            // The reset is tied to the using block's disposal, so the flag clears on the early
            // return as well as after item.Action runs or throws.
            using (new DisposeAction(() => IsDisabledForAddingHistory = false))
            {
                if (item == null)
                {
                    return;
                }

                // The action includes the history wrapper, whose AddHistory call returns early
                // because the flag is set.
                item.Action();
            }
        }

        internal void RefreshMenuItems(List<KMLib.MenuItem> menuItems, MenuCategory category)
        {
            // Only refreshable items of the given category are taken from the new list. They
            // receive the history wrapper but not the admin wrapper that GetMenuItems applies.
            var items = menuItems.Where(x => x.Category == category && x.IsRefreshTargetApp).ToList();

            AddHistoryAction(items);

            // Invoke waits until the panel has been updated on the main form's thread, before
            // CurrentMenus is rebuilt.
            Program.MainForm?.Invoke(new System.Action(() =>
            {
                MenuPanel.RefreshMenuItems(items, category);
            }));

            // The replacement is built on a copy and assigned at the end, so CurrentMenus is never
            // seen half-updated. For example, [A(X, refreshable), B(X), C(Y)] refreshed for X with
            // [A2, D] becomes [B, C, A2, D], and A is disposed.
            var currentItems = new List<KMLib.MenuItem>(CurrentMenus);

            foreach (var item in currentItems.Where(x => x.Category == category && x.IsRefreshTargetApp).ToList())
            {
                currentItems.Remove(item);
                item.Dispose();
            }

            foreach (var item in items)
            {
                currentItems.Add(item);
            }

            CurrentMenus = currentItems;

            // The final redraw also runs on the main form's thread and is skipped when there is no
            // main form.
            Program.MainForm?.Invoke(new System.Action(Draw));
        }

        /// <summary>
        /// Each item's previous action is captured per iteration, so every wrapper first records
        /// its own item's identifier and then runs that item's earlier action.
        /// </summary>
        void AddHistoryAction(List<KMLib.MenuItem> menuItems)
        {
            foreach (var item in menuItems)
            {
                System.Action originalAction = item.Action;

                item.Action = () =>
                {
                    AddHistory(item.Identifier);

                    originalAction();
                };
            }
        }

        /// <summary>
        /// Removes the id from the panel's favorites and validates them. It neither redraws the
        /// panel nor changes any item's Favorite flag.
        /// </summary>
        public void RemoveFavoriteApp(string menuId)
        {
            MenuPanel.FavoriteAppConfig.RemoveFromFavorite(menuId);
            MenuPanel.FavoriteAppConfig.Validate();
        }
    }
}
