/*
 * Drives an andon screen of WBGT sensors for a set of machines the user picks. Show restores that
 * machine set and the last selected sensor from config and opens an AndonForm. Closing the form
 * runs Dispose, which writes both values back. Validate is the central refresh: at most once a
 * minute, or when forced, it reloads the sensor list and starts a background data fetch; on every
 * call it fixes the selection, creates per-sensor andon entries, loads locations and loads missing
 * thumbnails. Background work reads snapshots, swaps in its results and redraws through FormDraw,
 * and the menu actions call Validate and FormDraw after their edits.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;
using System.Windows.Forms;

using Ralvero.Common;
using Ralvero.Common.Data;
using Ralvero.Common.UI;
using Ralvero.VALVARIO.KMLib;
using Ralvero.VALVARIO.KMLib.Forms;
using Ralvero.VALVARIO.ViewerPluginBase;

using GalleVio.ServiceArgses;
using GalleVio.SqlServerModel;

using static Ralvero.VALVARIO.ViewerPluginBase.Program;

using Properties = Ralvero.VALVARIO.KMLib.Properties;

namespace Ralvero.VALVARIO.WorkEnvironmentAndonPlugin.Forms
{
    internal class AndonSeq : IDisposable
    {
        #region Getter

        /// <summary>
        /// Asks the service for the sensors of the given machines and keeps only those typed
        /// WBGT_ANDON; both the machine filter and RefreshInfos use this.
        /// </summary>
        private List<EnOceanSensorInfo> GetEnOceanSensorInfos(List<string> mcIds)
        {
            return Viewer.Service.GetEnOceanSensorInfos(mcIds)
                .Where(x => x.Type == EnOceanSensorType.WBGT_ANDON)
                .ToList();
        }

        #endregion Getter
        #region チェック候補

        /// <summary>
        /// A new Lazy is built only while none exists or its value was never created. After the
        /// first successful load the list is reused, while a load that threw leaves IsValueCreated
        /// false, so the next access tries again.
        /// </summary>
        private List<MachineInfo> AllMcs
        {
            get
            {
                if (AllMcsLazy == null || !AllMcsLazy.IsValueCreated)
                {
                    AllMcsLazy = new Lazy<List<MachineInfo>>(() => Viewer.DbManager.GetMcList(false, true));
                }

                return AllMcsLazy.Value;
            }
        }

        private Lazy<List<MachineInfo>> AllMcsLazy { get; set; }

        /// <summary>
        /// Ids of machines that carry at least one WBGT_ANDON sensor, found by querying sensors for
        /// every machine in AllMcs; cached the same way as AllMcs.
        /// </summary>
        private HashSet<string> AllMcsFilter
        {
            get
            {
                if (AllMcsFilterLazy == null || !AllMcsFilterLazy.IsValueCreated)
                {
                    AllMcsFilterLazy = new Lazy<HashSet<string>>(() =>
                    {
                        // ANDON用センサーが付いている機械で絞り込む。
                        return new HashSet<string>(
                            GetEnOceanSensorInfos([.. AllMcs.Select(x => x.McId)])
                                .ToList(x => x.McId)
                                .Distinct()
                        );
                    });
                }

                return AllMcsFilterLazy.Value;
            }
        }

        private Lazy<HashSet<string>> AllMcsFilterLazy { get; set; }

        /// <summary>
        /// Builds a new list on each access, keeping AllMcs order and only machines present in
        /// AllMcsFilter.
        /// </summary>
        private List<MachineInfo> SelectableMcs
        {
            get => AllMcs.Where(x => AllMcsFilter.Contains(x.McId)).ToList();
        }

        /// <summary>
        /// RefreshInfos keeps at most this many sensors after sorting and de-duplication.
        /// </summary>
        private int InfoUpperLimit => 200;

        #endregion チェック候補

        public MachineInfo SelectedMc
        {
            // Resolves the selected sensor's machine among the chosen machines only, giving an
            // empty MachineInfo when it is not among them.
            get => Mcs.ValueOrDefault(SelectedInfo.McId) ?? new MachineInfo();
        }
        /// <summary>
        /// Machines chosen by the user, keyed by McId; Dispose stores the keys as a comma-joined
        /// string that Show splits again.
        /// </summary>
        private Dictionary<string, MachineInfo> Mcs { get; set; } = new();

        private AndonForm Form { get; set; }

        #region Infos

        /// <summary>
        /// Sensors currently shown, rebuilt by RefreshInfos; SensorDatas below is keyed by sensor
        /// Id and is replaced as a whole by the background fetch.
        /// </summary>
        public List<EnOceanSensorInfo> Infos { get; private set; } = new();

        public Dictionary<string, SensorDataResult> SensorDatas { get; private set; } = new();

        public EnOceanSensorInfo SelectedInfo { get; private set; } = new();

        #endregion Infos

        #region LatLng

        /// <summary>
        /// One entry per sensor Id, added in CreateIfAndonInfos and kept across list reloads, so an
        /// entry keeps its location and image; Dispose disposes them all.
        /// </summary>
        private Dictionary<string, EnOceanSensorAndonInfo> AndonInfos { get; } = new();

        public List<FloorPlanInfo> FloorPlans { get; private set; } = new();

        /// <summary>
        /// Set once locations have been fetched; RefreshLatLng does nothing until SelectMcs or
        /// EditLatLng clears it.
        /// </summary>
        private bool LatLngRequested { get; set; }

        #endregion LatLng

        /// <summary>
        /// Created without being started, so Elapsed stays zero until the forced Validate in Show
        /// restarts it.
        /// </summary>
        private System.Diagnostics.Stopwatch InfoRefreshSw { get; } = new();

        #region Config

        private Config Config => ViewerPlugin.Config;

        #endregion Config

        /// <summary>
        /// 表示
        /// </summary>
        public void Show()
        {
            Skin.Progress(ResStr(1), () =>
            {
                // Blank entries are dropped, and intersecting with SelectableMcs silently removes
                // saved machines that no longer have an andon sensor.
                var mcIds = Config.AppValues.Get(this, "Mcs", "").Split(',').RemoveNullOrWhiteSpace();
                Mcs = SelectableMcs.Where(x => mcIds.Contains(x.McId)).ToDistinctDictionary(x => x.McId, x => x);

                #region Validate

                // Forced so that Infos is filled before the saved selection is looked up.
                Validate(true);

                // 追加直後は前回値を確認する。
                var id = Config.AppValues.Get(this, "SelectedInfo", "");
                // When the saved Id is not in the list, the selection Validate already made (first
                // sensor or an empty one) stays.
                var info = Infos.Find(x => x.Id == id);
                if (info != null)
                {
                    SetSelectedInfo(info);
                }

                #endregion Validate

                // 表示
                Form = new AndonForm(this);
                // Config is persisted only through this handler, when the form closes.
                Form.FormClosed += (_, _) => Dispose();
                Viewer.AddChildForm(Form);
            });
        }

        /// <summary>
        /// ContextMenuの閉じる処理で呼び出されている。
        /// </summary>
        public void Dispose()
        {
            Config.AppValues.Set(this, "Mcs", Mcs.Keys.JoinStr(","));
            Config.AppValues.Set(this, "SelectedInfo", SelectedInfo.Id);

            foreach (var info in AndonInfos.Values)
            {
                info.Dispose();
            }
        }

        /// <summary>
        /// 入れ替わる場合があるので、毎回実施する。
        /// </summary>
        public void Validate(bool force = false)
        {
            // Example: a call 30 seconds after the last reload skips this block and only runs the
            // steps below; after 60 seconds or with force both reloads run.
            if ((InfoRefreshSw.Elapsed >= 1.Minute()) || force)
            {
                InfoRefreshSw.Restart();

                RefreshInfos();

                // Returns at once; the fetch runs in the background and is skipped while an
                // earlier one is still running.
                RefreshSensorDatasAsync();
            }

            #region ここから先はLogViewFormでは不要

            // 追加、対象機械の削除などの影響の場合は、選択センサーを差し替える必要がある。
            if ((SelectedInfo == null) || !Infos.Contains(SelectedInfo))
            {
                // First looks for a sensor with the same Id, so a reloaded list keeps the
                // selection, then takes the first sensor, then an empty instance, so SelectedInfo
                // is never null afterwards.
                SelectedInfo = Infos.FirstOrDefault(x => x.Id == SelectedInfo?.Id)
                    ??
                    Infos.FirstOrDefault()
                    ??
                    new();
            }

            // Must run before the next two steps, because both write into AndonInfos entries and
            // ignore Ids without one.
            CreateIfAndonInfos();

            RefreshLatLng();

            RefreshImages();

            #endregion ここから先はLogViewFormでは不要
        }

        private void FormDraw(bool doValidate = true)
        {
            // Background callbacks can finish before Show creates the form or after it closes, so
            // drawing is skipped then.
            if (Form == null || Form.IsClosed || Form.Disposing || Form.IsDisposed)
            {
                return;
            }

            // Marshals to the UI thread because FormDraw is also called from Skin.Async work.
            Form.InvokeIfRequired(() => Form.Draw(doValidate));
        }

        public void SetSelectedInfo(EnOceanSensorInfo info)
        {
            // Matching is by Id, so a different instance with the same Id neither replaces the
            // selection nor redraws.
            if (info.Id == SelectedInfo.Id)
            {
                return;
            }

            SelectedInfo = info;

            // Not forced: the list reloads only if a minute has passed, but selection, locations
            // and images are still checked.
            Validate();

            FormDraw();
        }

        #region ハンバーガーメニュー

        public void SelectMcs(IWin32Window owner)
        {
            #region キャンセルしたらFalse (true:機械の読込前なので遅い)

            var newMcs = MachineInfoMixIn.SelectItems(SelectableMcs, owner, Mcs.Values.ToList())
                .ToDistinctDictionary(x => x.McId, x => x);

            // キャンセルしたらFalse
            if (newMcs.Count <= 0)
            {
                return;
            }

            #endregion キャンセルしたらFalse (true:機械の読込前なので遅い)

            #region 前回値と選択した値が等しいか (true=true:表示更新は不要)

            // Mcs is replaced before the comparison, so when the sets match the new dictionary is
            // kept and only the refresh is skipped.
            var oldMcs = this.Mcs;
            this.Mcs = newMcs;

            var hitComma = ",";
            // The keys are compared as sorted, comma-joined strings: old "A,B" and new "B,A" both
            // give "A,B", so the method returns.
            if (
                (oldMcs.Keys.OrderBy().JoinStr(hitComma) != this.Mcs.Keys.OrderBy().JoinStr(hitComma))
                == false
            )
            {
                return;
            }

            #endregion 前回値と選択した値が等しいか (true=true:表示更新は不要)

            // Cleared so that locations are fetched again for the new sensor list.
            LatLngRequested = false;
            Validate(true);
        }

        #endregion ハンバーガーメニュー

        /// <summary>
        /// False when SelectedInfo is the empty fallback from Validate.
        /// </summary>
        public bool HasSelected => SelectedInfo.Id.IsNotEmpty();

        public EnOceanSensorAndonInfo SelectedAndonInfo => GetAndonInfo(SelectedInfo);

        public EnOceanSensorAndonInfo GetAndonInfo(EnOceanSensorInfo info)
        {
            // Unknown Ids get a new empty entry that is not stored in AndonInfos.
            return AndonInfos.ValueOrDefault(info.Id) ?? new();
        }

        public void ShowMenu(EnOceanSensorInfo info)
        {
            new KmContextMenu([
                new ToolStripMenuItem(
                    ResStr(2),
                    Properties.Resources.Pin,
                    (_, _) => EditLatLng(info)
                ),
                new ToolStripMenuItem(
                    ResStr(3),
                    Properties.Resources.Picture,
                    (_, _) => ShowImageOrEdit(info)
                ),
            ]).ShowDropDown();
        }

        private void EditLatLng(EnOceanSensorInfo info)
        {
            // After the position editor, the locations are reloaded by clearing the flag and
            // validating.
            Viewer.EditEnOceanSensorPosition(Form, info, Form.MapZoom, Form.MapType);

            LatLngRequested = false;
            Validate();

            FormDraw();
        }

        private void ShowImageOrEdit(EnOceanSensorInfo info)
        {
            // Uploaded images are shrunk to this size, and the editor is given the same size.
            var size = new Size(600, 800);
            var imageResult = new GetSensorImagesResult();
            new ImageViewSeq()
            {
                CanEdit = true,
                EditImageSize = size,
                Message = info.Name,
                RefreshAct = () =>
                {
                    // Stored in the captured variable so that RegistAct sees the slots from the
                    // latest refresh.
                    imageResult = Viewer.Service.GetSensorImages(new()
                    {
                        McId = info.McId,
                        SensorId = info.Id,
                    });

                    return imageResult.Images
                        .ToList(x => x.GetImage())
                        .ToList();
                },
                RegistAct = bmp =>
                {
                    // A new picture goes into the first slot without an image; when every slot is
                    // filled, nothing is saved.
                    var newIndex = imageResult.Images.FindIndex(x => !x.Exist);
                    if (newIndex < 0)
                    {
                        return;
                    }

                    // The reduced bitmap is disposed once its JPEG bytes are taken.
                    using var sb = bmp.ToSmallSize(size);
                    var si = new SensorImage(newIndex)
                    {
                        Bytes = sb.ToByteArray(ImageFormat.Jpeg),
                    };

                    Viewer.Service.SetSensorImage(new()
                    {
                        McId = info.McId,
                        SensorId = info.Id,
                        Image = si,
                    });
                },
                DeleteAct = index =>
                {
                    // A delete sends a SensorImage with only its index and no Bytes.
                    var si = new SensorImage(index);
                    Viewer.Service.SetSensorImage(new()
                    {
                        McId = info.McId,
                        SensorId = info.Id,
                        Image = si,
                    });
                },
            }.Show(Form);

            // After Show returns, the sensor's entry is refreshed and RefreshImages reloads
            // entries whose ImageRequested is false; the form is then redrawn without validating.
            AndonInfos.ValueOrDefault(info.Id)?.RefreshImage();
            RefreshImages();
            FormDraw(false);
        }

        public System.Windows.Media.Brush GetSmallImageBrush(EnOceanSensorInfo info)
        {
            // Returns the brush of the sensor's andon entry, or of an empty entry for an unknown
            // sensor.
            return (GetAndonInfo(info) ?? new()).GetSmallImageBrush();
        }

        private void CreateIfAndonInfos()
        {
            foreach (var info in Infos)
            {
                // Existing entries are left alone so their location, image and flags survive a
                // reload.
                if (AndonInfos.ContainsKey(info.Id) == false)
                {
                    AndonInfos[info.Id] = new(info);
                }
            }
        }

        private void RefreshInfos()
        {
            /*
             * 2025/3/25
             * 
             * とりあえず、どの機械に紐づいているかで並び替えて、同タイプは同じにする。
             * クリックした位置、選択したセンサーを
             * わかり易くするために、機械単位でグルーピングしているのだと思う。
             */
            var infos = GetEnOceanSensorInfos(Mcs.Keys.ToList())
                .Where(x => x.DeviceId.IsNullOrWhiteSpace().Not())
                .Select(x => (x, Mcs.ValueOrDefault(x.McId)?.McStr(",") ?? ""))
                .OrderBy(x => x.Item2, StringComparer.Ordinal)   // 機械で集める。
                .ThenBy(x => x.Item1.Name, StringComparer.Ordinal)   // 同じ機械内ではセンサー名で並び替える。
                .Select(x => x.Item1)   // TupleからEnOceanSensorInfoに戻す。
                .ToList();

            // Keeps the first sensor per DeviceId in sorted order; for example, 250 remaining
            // sensors are then cut to the first 200.
            infos = infos.Distinct(x => x.DeviceId).ToList();

            this.Infos = infos.Take(InfoUpperLimit).ToList();
        }

        #region LatLng

        private void RefreshLatLng()
        {
            if (LatLngRequested)
            {
                return;
            }

            // Ids whose entry is missing from AndonInfos are skipped when the locations are
            // applied.
            var ids = Infos.ToList(x => x.Id);
            var sensors = Viewer.Service.GetEnOceanSensorLocations(ids);
            foreach (var (id, latLng) in sensors)
            {
                var info = AndonInfos.ValueOrDefault(id);
                if (info != null)
                {
                    info.LatLng = latLng;
                }
            }

            // Set before the floor plans load, so a Validate call during that load does not fetch
            // the locations again.
            LatLngRequested = true;

            RefreshFloorPlansAsync();
        }

        public void RefreshFloorPlansAsync()
        {
            // マルチ前提
            var infos = Infos.ToList();
            var andonsInfos = AndonInfos.ToDictionary();
            Skin.Async(() =>
            {
                var latLngs = infos
                    .Select(x => andonsInfos.ValueOrDefault(x.Id))
                    .RemoveNull()
                    .ToList(x => x.LatLng);
                // Replaced as a whole from the background task, followed by a redraw without
                // validation.
                FloorPlans = Viewer.Service.GetFloorPlanInfos(true, latLngs);

                FormDraw(false);
            });
        }

        #endregion LatLng

        #region Images

        private void RefreshImages()
        {
            // Runs synchronously, with one service call for each entry whose image has not been
            // requested yet.
            var ids = AndonInfos.Where(x => x.Value.ImageRequested == false).ToList(x => x.Key);
            if (ids.IsNullOrEmpty())
            {
                return;
            }

            foreach (var id in ids)
            {
                var info = Infos.Find(x => x.Id == id);
                // Skipped sensors keep ImageRequested false, so they are checked again on every
                // Validate.
                if (info == null || info.ImageCount == 0)
                {
                    continue;
                }

                var r = Viewer.Service.GetSensorImages(new()
                {
                    McId = info.McId,
                    SensorId = info.Id,
                });
                Ralvero.VALVARIO.ViewerPluginBase.Program.AddLog(
                    this.Method(),
                    new
                    {
                        id,
                        count = r.Images.Count,
                    }.GetDump()
                );

                // The first filled slot becomes the thumbnail, and null when there is none.
                var data = r.Images.FirstOrDefault(x => x.Exist);

                var andonInfo = AndonInfos.ValueOrDefault(id);
                if (andonInfo != null)
                {
                    andonInfo.Image = data?.GetImage();
                    andonInfo.ImageRequested = true;
                }
            }
        }

        #endregion Images

        #region Datas

        /// <summary>
        /// Keeps background fetches from overlapping; it is set on the calling thread and cleared
        /// at the end of the task.
        /// </summary>
        private bool RefreshSensorDatasAsyncIsRunnning { get; set; }

        private void RefreshSensorDatasAsync()
        {
            if (RefreshSensorDatasAsyncIsRunnning)
            {
                return;
            }
            RefreshSensorDatasAsyncIsRunnning = true;

            // マルチ前提
            var infos = Infos.ToList();
            var mcs = Mcs.ToDictionary();
            // The copy keeps data for sensors no longer in Infos; each current sensor's entry is
            // overwritten rather than added to.
            var datas = SensorDatas.ToDictionary();
            Skin.Async(() =>
            {
                Skin.Log(this.Method().TypeAndMethodName, () =>
                {
                    Skin.ExceptionLog(() =>
                    {
                        foreach (var info in infos)
                        {
                            var mc = mcs.ValueOrDefault(info.McId) ?? new();
                            // Built for today's date from the machine, or an empty one, and the
                            // sensor's DeviceId.
                            var d = new SensorDataResult(mc, info.DeviceId, DateTime.Now.Date);

                            // キーが無くても上書きにして、積み増しにしない。
                            datas[info.Id] = d;
                        }

                        // The whole dictionary reference is swapped, so readers see either the old
                        // set or the new one.
                        SensorDatas = datas;

                        FormDraw(false);
                    });
                });

                RefreshSensorDatasAsyncIsRunnning = false;
            });
        }

        /// <summary>
        /// これは帳票用の条件だが、とりあえずすべてのWBGT表示を最新表示にするため、共通化しておく。
        /// </summary>
        public SensorDisplayInfo DisplayInfo(EnOceanSensorInfo info)
        {
            // Accepts null and unknown sensors, using an empty machine and empty data, so a sensor
            // without fetched data shows the LatestWbgtInfo of an empty result.
            info ??= new();

            var mc = Mcs.ValueOrDefault(info.McId) ?? new();

            var data = SensorDatas.ValueOrDefault(info.Id) ?? new();

            var r = new SensorDisplayInfo()
            {
                Info = info,
                Mc = mc,
                Wbgt = data.LatestWbgtInfo,
            };

            return r;
        }

        #endregion Datas


        private static string ResStr(int no)
        {
            // Looks up the resource string by this class name and the given number.
            return ViewerPlugin.ResStr.Get(nameof(AndonSeq), no);
        }

    }
}
