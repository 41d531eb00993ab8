/*
 * Drives the edge-device management screen. Search loads device records from App.Service into
 * DeviceInfos and builds DisplayData as cloned rows, which GetDisplayData then excludes, filters
 * and hides for the grid. Edit, add, import and delete follow one pattern:
 * BeginEditEdgeDeviceMngInfo locks the target ids and returns a SessionId, the work runs, and
 * EndEditing ends the session and resets SessionId to default. While a session is open, a timer
 * renews its lifetime every five minutes. CreateForm must run first, because it sets IsMaintenance
 * and the Form that later calls rely on.
 */
using Ralvero.Common;
using Ralvero.Common.Data;
using Ralvero.Common.UI;
using Ralvero.VALVARIO.KMLib.Columns;
using Ralvero.VALVARIO.KMLib.EdgeDevices;
using Ralvero.VALVARIO.KMLib.Forms;
using Ralvero.VALVARIO.KMLib.Maps;
using Ralvero.VALVARIO.KMLib.Properties;
using Ralvero.VALVARIO.KMV.DataSources;
using GalleVio;
using GalleVio.ServiceArgses;
using GalleVio.SqlServerModel;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace Ralvero.VALVARIO.KMLib.ManageEdgeDevices
{
    public class ManageEdgeDeviceSeq
    {
        //Public Property
        #region Public Property

        //一覧表示件数
        public int CurrentListCount { get; set; }

        #endregion //Public Property

        //Private Property
        #region Private Property

        private ManageEdgeForm Form { get; set; }

        //管理者フラグ
        public bool IsMaintenance { get; private set; }

        /// <summary>
        /// Holds default when no edit session is open. The begin-edit calls set it, EndEditing
        /// clears it, and it is handed to the edit dialog.
        /// </summary>
        private RemoteSessionId SessionId { get; set; }

        /// <summary>
        /// Assigned only when the constructor's doTimerWork is true; it calls DoWork every five
        /// minutes.
        /// </summary>
        private TimerWork Work { get; }

        #endregion //Private Property

        //List
        #region List

        private List<EdgeDeviceMngInfo> DeviceInfos { get; set; } = new List<EdgeDeviceMngInfo>();

        //データ群
        private List<EdgeDeviceMngColumn> DisplayData { get; set; } = new List<EdgeDeviceMngColumn>();

        //選択項目
        public List<PropertyInfo> ValueClmPropertyList { get; set; }

        #endregion //List

        //Public Property
        #region Public Property

        //フィルタ文字
        public string CurrentFilterStr { get; set; } = "";

        /// <summary>
        /// Devices removed from every GetDisplayData result by Id, whatever the filter. Select
        /// replaces the whole list.
        /// </summary>
        public List<EdgeDeviceMngInfo> ExcludedDevices { get; private set; } = new List<EdgeDeviceMngInfo>();

        //Public
        #region Public

        //使われていないデバイスを非表示にするか
        public bool HidesDeviceDisused { get; set; }

        /// <summary>
        /// When this is null, ShowMenu leaves out the andon item. When it is set, it receives a
        /// one-element list holding the clicked device id.
        /// </summary>
        public System.Action<List<string>> ShowAndonAction { get; set; }

        #endregion //Public

        //Constructor
        #region Constructor

        public ManageEdgeDeviceSeq(bool doTimerWork = true)
        {
            // SearchAndOutputInfos passes false, because a one-off export opens no edit session
            // and needs no renewal.
            if (doTimerWork)
            {
                Work = new TimerWork(
                    IntMixIn.Minute(5),
                    false,
                    () => DoWork());
            }

            // Caches the value-column properties of EdgeDeviceMngColumn once per instance.
            ValueClmPropertyList = EdgeDeviceMngColumn.GetAllValuePropertyNames();
        }

        #endregion //Constructor

        #endregion //Public

        //Private Property
        #region Private Property

        private List<AdminInfo> Admins { get; set; } = new List<AdminInfo>();

        /// <summary>
        /// Device names from the server. Import uses them to tell new devices from existing ones,
        /// and the edit dialog receives them as NameList.
        /// </summary>
        private List<string> DeviceNameList { get; set; } = new List<string>();

        #endregion //Private Property

        public bool HasData => DeviceInfos.Count > 0;

        public int TotalCount => DeviceInfos?.Count ?? 0;

        /// <summary>
        /// Takes each selected display row and looks up the DeviceInfos entry with the same Id
        /// through FirstOrDefault, so a row with no matching Id gives null.
        /// </summary>
        public List<EdgeDeviceMngInfo> SelectedData => DisplayData.Where(x => x.IsSelected).ToList()
            .ToList((EdgeDeviceMngColumn x) => DeviceInfos.FirstOrDefault(y => y.Id == x.Id));

        public List<DataGridViewColumn> CreateColumns(Font font = null)
        {
            //CheckNull
            if (font == null)
            {
                // A null font argument falls back to the system default font, so callers may omit
                // it.
                font = SystemFonts.DefaultFont;
            }

            //作成
            var displayColumns = GridDisplayInfo.GetDisplayColumns(typeof(EdgeDeviceMngColumn), App.Service?.AccountLengthUnit);

            //整端
            var ret = new List<DataGridViewColumn>();
            var maintenanceOnlyClmNames = EdgeDeviceMngColumn.MaintenanceOnlyClmNames;
            foreach (var info in displayColumns)
            {
                // Only the "IsSelected" property becomes a checkbox column; every other property
                // becomes an ordinary column.
                var isCheckColumn = info.DisplayProperty == "IsSelected";

                var clm = isCheckColumn
                    ? info.ToCheckBoxColumn(font)
                    : info.ToColumn(font, false);

                // The column name is set to the bound property name, so a column can be found by
                // that property later.
                clm.Name = info.DisplayProperty;

                var isMaintenanceOnly = maintenanceOnlyClmNames.Any(x => x.Equals(info.DisplayProperty));
                // Obsolete columns are always hidden. Maintenance-only columns show only when
                // IsMaintenance is true, and CreateForm sets that flag, so columns built before
                // CreateForm hide them even for a maintenance user.
                clm.Visible = info.IsObsolate.Not() && (isMaintenanceOnly.Not() || IsMaintenance);

                if (info.IsCenter)
                {
                    clm.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                }

                // The checkbox column is kept out of header-click sorting; every other column
                // sorts automatically.
                if (isCheckColumn.Not())
                {
                    clm.SortMode = DataGridViewColumnSortMode.Automatic;
                }

                ret.Add(clm);
            }

            //終
            return ret;
        }

        public ManageEdgeForm CreateForm(bool isMaintenance = false)
        {
            //初期化
            var form = new ManageEdgeForm();

            //代入
            IsMaintenance = isMaintenance;
            // The form keeps a back reference to this object, and Form is stored so LockAndEdit
            // can redraw the grid after an edit.
            form.Seq = this;
            Form = form;

            //Event
            Form.FormClosing += Form_FormClosing;
            // Both handlers are removed again in Form_FormClosed, so the form holds no lasting
            // reference to this object.
            Form.FormClosed += Form_FormClosed;

            //終
            return form;
        }

        /// <summary>
        /// Timer callback: it renews the server-side timeout only while an edit session is open, so
        /// an idle screen makes no service calls.
        /// </summary>
        private void DoWork()
        {
            //編集中でないならスキップ
            if (SessionId.IsDefault.Not())
            {
                //TimeOut時間の更新
                App.Service.RecoverSessionLife(SessionId);
            }
        }

        private void EndEditing()
        {
            //編集中でないならスキップ
            if (SessionId.IsDefault)
            {
                // With no open session this returns at once, so the many callers may invoke it
                // repeatedly.
                return;
            }

            //Main
            Skin.Progress(ResStr(2), () =>
            {
                //セッション終了
                App.Service.EndSession(SessionId);

                //編集中でないを代入
                SessionId = default;
            });
        }

        private void Form_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Stops the renewal timer, waiting up to three seconds for a running tick, before the
            // handlers are detached.
            Work.CancelAndWait(IntMixIn.Sec(3));

            //Event
            Form.FormClosing -= Form_FormClosing;
            Form.FormClosed -= Form_FormClosed;
        }

        /// <summary>
        /// Closing the window releases any record lock still held by an open session.
        /// </summary>
        private void Form_FormClosing(object sender, FormClosingEventArgs e)
        {
            //アイテム破棄
            EndEditing();
        }

        /// <summary>
        /// Builds the rows an import will write. Editable imported rows whose name is absent from
        /// DeviceNameList pass through unchanged. Rows whose name matches a DeviceInfos entry,
        /// ignoring case, become a clone of that stored entry with the imported values copied over.
        /// The two sets are joined and de-duplicated by Id, and the first occurrence wins.
        /// </summary>
        private List<EdgeDeviceMngInfo> GetDbUpdateListForImport(List<EdgeDeviceMngInfo> resMngInfos)
        {
            //編集する項目を抽出する
            var editInfos = resMngInfos.Where(x => x.IsEditInfo()).ToList();

            //SqlServerに存在していない項目
            var editInfoNotEntryOnFileServer = editInfos.Where(x => DeviceNameList.Any(y => y.EqualsIgnoreCase(x.RunningPcName)).Not()).ToList();

            //リストSqlServerに存在している項目
            var editInfoEntryOnFileServer = new List<EdgeDeviceMngInfo>();
            // Example: an imported "pc02" matches stored "PC02", so the result holds a clone of
            // stored PC02 carrying the imported fields.
            foreach (var srcItem in editInfos.Where(x => DeviceInfos.Any(y => y.RunningPcName.EqualsIgnoreCase(x.RunningPcName))).ToList())
            {
                //アイテム作成
                var dbInfo = DeviceInfos.FirstOrDefault(x => x.RunningPcName.EqualsIgnoreCase(srcItem.RunningPcName));
                // When the stored counterpart is not editable, the imported row is dropped rather
                // than overwriting it.
                if (dbInfo == null || dbInfo.IsEditInfo().Not())
                {
                    continue;
                }

                //クローン
                var cloneInfo = NameBasedConverter.Clone<EdgeDeviceMngInfo>(dbInfo);
                // Overlaying onto a clone keeps the stored-only fields, such as the Id, and leaves
                // DeviceInfos untouched.
                cloneInfo.CopyImportInfo(srcItem);
                editInfoEntryOnFileServer.Add(cloneInfo);
            }

            //終
            return editInfoNotEntryOnFileServer.Concat(editInfoEntryOnFileServer).Distinct((x, y) => x.Id.Equals(y.Id)).ToList();
        }

        /// <summary>
        /// Applies exclusions, then the name filter, then the disused flag. It clears IsSelected on
        /// any row no longer shown, so hidden rows cannot stay selected, and it records the visible
        /// count and the filter used. Example: 10 rows, 2 excluded, and filter "line" matching 3 of
        /// the rest gives CurrentListCount 3.
        /// </summary>
        public SortableBindingList<EdgeDeviceMngColumn> GetDisplayData(string filterStr)
        {
            //初期化
            var targetList = DisplayData.ToList();

            //除外リスト
            var ids = new HashSet<string>(ExcludedDevices.ToList((EdgeDeviceMngInfo x) => x.Id));
            // Exclusion compares Ids through a HashSet, so each lookup does not scan the excluded
            // list.
            targetList = targetList.Where(x => ids.Contains(x.Id).Not()).ToList();

            //フィルタ
            if (filterStr.IsNotEmpty())
            {
                // The filter is a case-insensitive substring match on RunningPcName only; an empty
                // filter skips this step.
                targetList = targetList
                    .Where(x =>
                        x.RunningPcName.ContainsIgnoreCase(filterStr)
                    )
                    .ToList();
            }

            if (HidesDeviceDisused)
            {
                // Rows flagged DeviceDisused drop out only when HidesDeviceDisused is set.
                targetList = targetList.Where(x => x.DeviceDisused.Not()).ToList();
            }

            //選択状態を反映
            DisplayData.ForEach(x => x.IsSelected &= targetList.Any(y => y.Id == x.Id));

            //表示数
            CurrentListCount = targetList.Count;

            //フィルタ文字代入
            CurrentFilterStr = filterStr ?? "";

            //終
            return new SortableBindingList<EdgeDeviceMngColumn>(targetList);
        }

        /// <summary>
        /// Localized strings are looked up by this class name and a number.
        /// </summary>
        private static string ResStr(int no) => App.ResStr.Get(nameof(ManageEdgeDeviceSeq), no);

        public void SearchAdminList()
        {
            //Main
            if (IsMaintenance)
            {
                // The admin list is fetched only in maintenance mode; otherwise Admins keeps its
                // previous value.
                Admins = App.Service.GetEditAdminList();
            }
        }

        /// <summary>
        /// Replaces every cached list from the service. It runs without a progress dialog, so
        /// Search wraps it for UI use and the static export calls it directly.
        /// </summary>
        private void SearchInner()
        {
            //Get
            var res = App.Service.GetEdgeDeviceMngInfoList();

            //Set
            DeviceInfos = res;
            // Display rows are property-name clones, so grid edits and selection flags never touch
            // DeviceInfos. A reload also drops all earlier selections.
            DisplayData = DeviceInfos.ToList(NameBasedConverter.Clone<EdgeDeviceMngColumn>);
            DeviceNameList = App.Service.GetEdgeDeviceNameList();
            if (IsMaintenance)
            {
                Admins = App.Service.GetEditAdminList();
            }
        }

        public void Search()
        {
            Skin.Progress(ResStr(5), SearchInner);
        }

        /// <summary>
        /// Opens a session with no target ids, which locks no records but yields a SessionId for
        /// the add dialog. The finally block ends the session however the dialog exits.
        /// </summary>
        internal bool ShowAddEdgeDeviceForm(Form owner)
        {
            var args = new EdgeDeviceMngBeginEditArgs()
            {
                TargetIds = new List<string>()
            };
            var result = App.Service.BeginEditEdgeDeviceMngInfo(args);
            if (result.IdAndIsErrorByLocked.Any(x => x.Value))
            {
                // Any lock error is reported before SessionId is assigned.
                App.ThrowException(string.Format(ResStr(8)));
            }
            SessionId = result.SessionId;

            //Main
            try
            {
                //処理
                var info = new EdgeDeviceMngInfo();
                // A blank info with isNewDevice set to true puts the dialog in add mode.
                return ShowEdgeDeviceInfoEditForm(owner, info, true);
            }
            finally
            {
                //編集セッションを終了する
                EndEditing();
            }
        }

        /// <summary>
        /// The info is validated before the dialog opens on it.
        /// </summary>
        private bool ShowEditForm(Form owner, EdgeDeviceMngInfo edgeDeviceMngInfo)
        {
            //チェック値検証
            edgeDeviceMngInfo.Validate();

            //終
            return ShowEdgeDeviceInfoEditForm(owner, edgeDeviceMngInfo, false);
        }

        /// <summary>
        /// The dialog shares the current SessionId, names and admins. The method returns true only
        /// when the dialog result is OK.
        /// </summary>
        private bool ShowEdgeDeviceInfoEditForm(Form owner, EdgeDeviceMngInfo edgeDeviceMngInfo, bool isNewDevice)
        {
            //作成
            var seq = new EdgeDeviceInfoEditForm()
            {
                EditInfoSrc = edgeDeviceMngInfo,
                SessionId = SessionId,
                NameList = DeviceNameList,
                IsMaintenance = IsMaintenance,
                AdminList = Admins,
                IsNewDeviceAdd = isNewDevice
            };

            //終
            return FormMixIn.ShowDialogAndDispose(seq, owner).IsOk();
        }

        /// <summary>
        /// Import flow: pick an xlsx file, read it, reject duplicate names, write the changes, then
        /// confirm with a toast.
        /// </summary>
        public void ImportExcel(Control owner)
        {
            //初期化
            var importFilePath = Utils.SelectReadFile(owner, new List<string> { "xlsx" }, $@"{App.DocPath}\", true);

            //Check
            if (importFilePath.IsNullOrEmpty())
            {
                // A cancelled file dialog yields an empty path and ends the import silently.
                return;
            }

            //取得
            var readExcelToMngInfoResult = Skin.Progress(ResStr(9), () => EdgeDeviceExcel.ReadExcelToMngInfo(importFilePath));
            // A failed read is reported with the reader's error message appended.
            if (readExcelToMngInfoResult.IsFailed)
            {
                App.ThrowException(ResStr(10) + readExcelToMngInfoResult.GetErrorMessage());
            }

            //検証
            var (isCheckImportedDataSuccess, errMessage) = CheckImportedData(readExcelToMngInfoResult.MngInfos);
            // Duplicate names stop the import before any session is opened.
            if (isCheckImportedDataSuccess.Not())
            {
                App.ThrowException(ResStr(14) + errMessage);
            }

            //更新
            UpdateDeviceInfo(readExcelToMngInfoResult.MngInfos);
            // The toast runs only after UpdateDeviceInfo returns without throwing.
            Toast.Show(ResStr(11));
        }

        /// <summary>
        /// Reports device names that occur more than once, ignoring case. Example: "PC01", "pc01"
        /// and "PC02" give one error line for PC01, and PC02 passes.
        /// </summary>
        private static (bool isSuccess, string errMessage) CheckImportedData(List<EdgeDeviceMngInfo> resMngInfos)
        {
            //初期化
            var allPcNames = resMngInfos.Select(x => x.RunningPcName).ToList();
            var duplicatePcNames = allPcNames.Where(x => allPcNames.Count(y => y.EqualsIgnoreCase(x)) > 1).ToList();
            // With no duplicates, the result is success with an empty message.
            if ((duplicatePcNames.Count > 0).Not())
            {
                return (true, "");
            }

            //終
            var errMessage = ResStr(15);
            // Duplicates are collapsed case-insensitively, so each name appears once in the
            // message, one per line.
            errMessage += duplicatePcNames.Distinct((x, y) => x.EqualsIgnoreCase(y))
                .Select(x => string.Format(ResStr(16), x)).JoinStr("\n");
            return (false, errMessage);
        }

        /// <summary>
        /// Locks the Ids of the rows to write, updates them under that session, and always ends the
        /// session in finally.
        /// </summary>
        private void UpdateDeviceInfo(List<EdgeDeviceMngInfo> resMngInfos)
        {
            //変更候補を抽出
            var dbUpdateList = GetDbUpdateListForImport(resMngInfos);

            //編集予約
            var args = new EdgeDeviceMngBeginEditArgs()
            {
                TargetIds = dbUpdateList.Select(x => x.Id).ToList()
            };

            //編集セッションデータ初期化
            try
            {
                //編集予約
                Skin.Progress(ResStr(12), () =>
                {
                    var result = App.Service.BeginEditEdgeDeviceMngInfo(args);
                    // SessionId is taken only when the server returned target ids. Otherwise the
                    // existing SessionId is used for the update.
                    if (result.TargetIds.Any())
                    {
                        SessionId = result.SessionId;
                    }
                    // The lock check runs after SessionId is stored, so the finally block still
                    // ends the session when locking partly fails.
                    if (result.IdAndIsErrorByLocked.Any(x => x.Value))
                    {
                        App.ThrowException(ResStr(8));
                    }
                });

                //Update
                Skin.Progress(ResStr(13), () =>
                {
                    App.Service.UpdateEdgeDeviceMngInfo(SessionId, dbUpdateList);
                });
            }
            finally
            {
                //編集セッションを終了する
                EndEditing();
            }
        }

        /// <summary>
        /// Deleting is allowed only in maintenance mode with a non-empty list; otherwise it returns
        /// false without calling the service. It returns true after the deletion and toast.
        /// </summary>
        public bool DeleteDeviceInfo(List<EdgeDeviceMngInfo> mngInfos)
        {
            //初期化
            if (IsMaintenance.Not() || mngInfos.IsNullOrEmpty())
            {
                return false;
            }

            //編集予約
            var args = new EdgeDeviceMngBeginEditArgs()
            {
                TargetIds = mngInfos.Select(x => x.Id).ToList()
            };

            //編集セッションデータ初期化
            try
            {
                //編集予約
                Skin.Progress(ResStr(17), () =>
                {
                    var result = App.Service.BeginEditEdgeDeviceMngInfo(args);
                    if (result.TargetIds.Any())
                    {
                        SessionId = result.SessionId;
                    }
                    // When no id is reported as locked, the lambda returns and the deletion
                    // proceeds.
                    if (result.IdAndIsErrorByLocked.Any(x => x.Value).Not())
                    {
                        return;
                    }

                    //終
                    var resMessage = mngInfos.Where(x => result.TargetIds.Contains(x.Id).Not()).Select(x => string.Format(ResStr(18), x.RunningPcName)).JoinStr("\n");

                    // The error lists each device whose Id the server left out of the returned
                    // target ids.
                    App.ThrowException(string.Format(ResStr(19), resMessage));
                });

                //デバイス情報削除
                Skin.Progress(ResStr(20), () =>
                {
                    // The whole requested list is deleted under the session that locked it.
                    App.Service.DeleteEdgeDeviceMngInfo(SessionId, mngInfos);
                });

                //Toast
                Toast.Show(ResStr(21));
            }
            finally
            {
                //編集セッションを終了する
                EndEditing();
            }

            //終
            return true;
        }

        /// <summary>
        /// Headless export: a fresh instance with no timer loads every device and writes all rows
        /// to Excel. The empty filter and empty exclusion list leave no rows filtered out. Any
        /// exception goes to App.SetErr and the method returns false.
        /// </summary>
        public static bool SearchAndOutputInfos(string filePath, List<(GridDisplayInfo displayInfo, int idx, GridDisplayInfo orgDisplayInfo)> remapInfos = null)
        {
            try
            {
                //Check
                if (filePath.IsNullOrWhiteSpace())
                {
                    return false;
                }

                //初期化
                var seq = new ManageEdgeDeviceSeq(false);
                // The new instance is not in maintenance mode, so admins are not loaded for the
                // export.
                seq.SearchInner();

                //ファイルに書き出し
                var dataList = seq.GetDisplayData("").ToList();
                EdgeDeviceExcel.WriteResultToExcels(dataList, filePath, remapInfos);
                return true;
            }
            catch (Exception ex)
            {
                App.SetErr(ex);
                return false;
            }
        }

        public void Select(IWin32Window owner)
        {
            // The exclusion dialog's result replaces the whole list.
            ExcludedDevices = EdgeDeviceMngInfoMixIn.Exclude(DeviceInfos, ExcludedDevices, owner, int.MaxValue).IfFailThenCancel();
        }

        /// <summary>
        /// Ends any open session before building a context menu for one device. The device is found
        /// by Id, ignoring case.
        /// </summary>
        public void ShowMenu(Form owner, string id)
        {
            //初期化
            EndEditing();
            var info = DeviceInfos.FirstOrDefault(x => x.Id.EqualsIgnoreCase(id));
            // An unknown id is raised as an error before the menu is built.
            info.IfNullThenException(ResStr(3));

            //作成
            var items = new List<KmSelectFormItem<System.Action>>();

            //編集
            items.Add(new KmSelectFormItem<System.Action>(ResStr(22), () => LockAndEdit(owner, info), Properties.Resources.Edit));

            //画像
            if (info.ImageCount >= 1)
            {
                // The image item appears only when the device reports at least one image.
                items.Add(new KmSelectFormItem<System.Action>(ResStr(23), () => ShowImage(owner, info), Properties.Resources.Photo));
            }

            // 位置情報
            items.Add(new KmSelectFormItem<System.Action>(ResStr(24), () => ShowLocation(owner, info), Properties.Resources.Pin));

            // アプリ一覧
            items.Add(new KmSelectFormItem<System.Action>(ResStr(25), () => ShowInstallList(info), Properties.Resources.AppListMenuIcon));

            if (ShowAndonAction != null)
            {
                //電光掲示板
                items.Add(new KmSelectFormItem<System.Action>(ResStr(26), () => ShowAndon(id), Properties.Resources.Andon));
            }

            if (items.Count <= 0)
            {
                return;
            }
            var seq = new KmContextMenu(items);
            // The menu is shown as a drop-down; choosing an item runs the stored action.
            seq.ShowDropDown(true);
        }

        private void ShowAndon(string id)
        {
            // The single id is wrapped in a list, matching the callback's list signature.
            ShowAndonAction?.Invoke(new List<string>(1) { id });
        }

        private void ShowInstallList(EdgeDeviceMngInfo info)
        {
            // The install list is keyed by the device's running PC name and McId.
            DeviceInstallAppListSeq.Show(info.RunningPcName, info.McId);
        }

        /// <summary>
        /// Locks one record, shows the editor, ends the session, and reloads only when changes were
        /// applied.
        /// </summary>
        private void LockAndEdit(System.Windows.Forms.Form owner, EdgeDeviceMngInfo info)
        {
            //編集予約
            var args = new EdgeDeviceMngBeginEditArgs()
            {
                TargetIds = new List<string>() { info.Id }
            };
            var result = App.Service.BeginEditEdgeDeviceMngInfo(args);
            if (result.IdAndIsErrorByLocked.Any(x => x.Value))
            {
                // A locked record stops the edit before SessionId changes.
                App.ThrowException(ResStr(4));
            }
            SessionId = result.SessionId;

            //画面表示
            var isApply = ShowEditForm(owner, info);

            //終了
            EndEditing();
            // After an applied edit, the data is reloaded and the grid redrawn. This uses Form, so
            // CreateForm must have run.
            if (isApply)
            {
                Search();
                Form.DrawGrid(true);
            }
        }

        /// <summary>
        /// Images that decode to null are removed, so the viewer gets only usable bitmaps.
        /// </summary>
        private void ShowImage(System.Windows.Forms.Form owner, EdgeDeviceMngInfo info)
        {
            //取得
            var bitmapList = App.Service.GetEdgeDeviceImages(new GetEdgeDeviceImagesArgs(info.Id))
                .Images.ToList((EdgeDeviceImage x) => x.GetImage()).RemoveNull().ToList();

            //表示
            var seq = new ImageViewSeq(bitmapList)
            {
                Message = info.RunningPcName,
            };
            seq.Show(owner);
        }

        private void ShowLocation(System.Windows.Forms.Form owner, EdgeDeviceMngInfo info)
        {
            //位置情報を表示するフォームを作成する
            var seq = new EdgeDeviceMapViewSeq(info);
            // The map view receives the full device info and opens owned by the given form.
            seq.Show(owner);
        }
    }
}
