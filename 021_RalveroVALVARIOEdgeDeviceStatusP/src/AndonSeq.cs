/*
 * Drives an andon view of edge devices. Show loads the devices that are not disused while a
 * progress display runs, keeps the requested ids that still exist, and opens a form that calls
 * back into this object. Validate is the main refresh step. It reloads the list at most once a
 * minute, caps the set at 200, repairs the selection, creates one EdgeDeviceAndonInfo per id, then
 * fetches locations and first images only for entries that have not been fetched yet. Floor plans
 * load through Skin.Async, and the redraw is posted back to the form. When the form closes, every
 * cached EdgeDeviceAndonInfo is disposed.
 */
using Ralvero.Common;
using Ralvero.Common.Data;
using Ralvero.Common.UI;
using Ralvero.VALVARIO.KMLib;
using Ralvero.VALVARIO.KMLib.EdgeDevices;
using Ralvero.VALVARIO.KMLib.Forms;
using GalleVio.SqlServerModel;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ServiceArgses = GalleVio.ServiceArgses;
using System.Linq;
using System.Diagnostics;

namespace Ralvero.VALVARIO.EdgeDeviceStatusPlugin.Andons
{
    using static Ralvero.VALVARIO.ViewerPluginBase.Program;

    class AndonSeq : IDisposable
    {
        AndonForm Form { get; set; }

        /// <summary>データロケーション取得状態</summary>
        bool LatLngRequested { get; set; }

        public void Show(List<string> edgeDeviceIds)
        {
            // Validate runs before Form is assigned. So the floor-plan task it starts can find
            // Form null and skip its redraw, and the Form?. calls elsewhere depend on that null
            // case.
            Skin.Progress(ResStr(1), () =>
            {
                AllInfos = Viewer.Service.GetEdgeDeviceMngInfoList().Where(x => x.DeviceDisused.Not()).ToList();
                // Ids are mapped in the order given, and ids that are unknown or disused drop out
                // through RemoveNull.
                Infos = edgeDeviceIds.Select(id => AllInfos.FirstOrDefault(x => x.Id == id)).RemoveNull().ToList();
                // Restarting the stopwatch here makes RefreshInfos, called inside Validate, skip a
                // second fetch right after this load.
                InfoRefreshSw.Restart();
                Validate();
                Form = new AndonForm(this);
                Form.FormClosed += (_, _) => Dispose();
                Viewer.AddChildForm(Form);
            });
        }

        public void Dispose()
        {
            // Only the cached images are released, and the dictionary itself is left as it is.
            foreach (var x in AndonInfos.Values)
            {
                x.Dispose();
            }
        }

        public void Validate()
        {
            RefreshInfos();
            // The list is trimmed after the refresh, so 250 selected ids keep only the first 200.
            Infos = Infos.Take(MaxInfoCount).ToList();
            if (SelectedInfo == null || Infos.Contains(SelectedInfo).Not())
            {
                // An entry with the same Id as the old selection is preferred, then the first
                // entry. If the list is empty, an empty placeholder is used, which makes
                // HasSelected false.
                SelectedInfo = Infos.FirstOrDefault(x => x.Id == SelectedInfo?.Id) ?? Infos.FirstOrDefault() ?? new();
            }
            foreach (var info in Infos)
            {
                // Entries are only ever added, so devices that are later deselected keep their
                // cached location and image.
                if (AndonInfos.ContainsKey(info.Id).Not())
                {
                    AndonInfos[info.Id] = new(info);
                }
            }
            // Both steps skip work already done: locations wait until LatLngRequested is reset,
            // and images are skipped per entry through ImageRequested.
            RefreshLatLng();
            RefreshImages();
        }

        int MaxInfoCount => 200;

        public void SetSelectedInfo(EdgeDeviceMngInfo info)
        {
            // Choosing the already selected Id returns without validating or redrawing.
            if (info.Id == SelectedInfo.Id)
            {
                return;
            }
            SelectedInfo = info;
            Validate();
            Form?.Draw();
        }

        public void Select(IWin32Window owner)
        {
            var newInfos = AllInfos.Select(Infos, owner, MaxInfoCount).IfFailThenCancel();
            // The sorted, comma-joined id lists are compared, so a change in order alone counts as
            // no change.
            if (newInfos.ToList(x => x.Id).OrderBy().JoinStr(",")
                == Infos.ToList(x => x.Id).OrderBy().JoinStr(","))
            {
                //変更がないときは終了
                return;
            }
            Infos = newInfos;
            // Clearing the flag forces locations to be fetched again for the new set.
            LatLngRequested = false;
            Validate();
        }

        public bool HasSelected => SelectedInfo.Id.IsNotEmpty();

        public EdgeDeviceAndonInfo SelectedAndonInfo => GetAndonInfo(SelectedInfo);

        /// <summary>
        /// A missing id gives a fresh empty instance that is not stored in the cache.
        /// </summary>
        public EdgeDeviceAndonInfo GetAndonInfo(EdgeDeviceMngInfo info) => AndonInfos.ValueOrDefault(info.Id) ?? new();

        public void ShowMenu(EdgeDeviceMngInfo info)
        {
            var menu = new List<ToolStripMenuItem>
            {
                new(ResStr(2), KMLib.Properties.Resources.Pin, (_, _) => EditLatLng(info)),
            };
            // The image entry is offered only when the device reports at least one image.
            if (info.ImageCount >= 1)
            {
                menu.Add(new(ResStr(3), KMLib.Properties.Resources.Picture, (_, _) => ShowImage(info)));
            }
            new KmContextMenu(menu).ShowDropDown();
        }

        void EditLatLng(EdgeDeviceMngInfo info)
        {
            Viewer.EditEdgeDevicePosition(Form, info, Form.MapZoom, Form.MapType);
            // The flag is reset so that Validate reads back the position that was just edited.
            LatLngRequested = false;
            Validate();
            Form?.Draw();
        }

        void ShowImage(EdgeDeviceMngInfo info)
        {
            var param = new ServiceArgses.GetEdgeDeviceImagesArgs(info.Id);
            var res = Viewer.Service.GetEdgeDeviceImages(param);
            new ImageViewSeq(res.Images.ToList(x => x.GetImage()).RemoveNull().ToList())
            {
                Message = info.RunningPcName
            }.Show(Form);
        }

        public System.Windows.Media.Brush GetSmallImageBrush(EdgeDeviceMngInfo info)
            => (GetAndonInfo(info) ?? new()).GetSmallImageBrush();

        void RefreshInfos()
        {
            // This throttles the server list call to once per minute, measured from the last
            // restart.
            if (InfoRefreshSw.Elapsed < 1.Minute())
            {
                return;
            }
            InfoRefreshSw.Restart();
            AllInfos = Viewer.Service.GetEdgeDeviceMngInfoList().Where(x => x.DeviceDisused.Not()).ToList();
            var ids = Infos.ToList(x => x.Id);
            // The current order of the selection is kept, and devices that became disused or
            // vanished are dropped.
            Infos = ids.Select(id => AllInfos.FirstOrDefault(x => x.Id == id)).RemoveNull().ToList();
        }

        /// <summary>
        /// Infosの位置情報をAndonInfosに反映させます。
        /// </summary>
        void RefreshLatLng()
        {
            if (LatLngRequested)
            {
                return;
            }
            var ids = Infos.ToList(x => x.Id);
            // Only ids that already have a cached entry are updated, and any other returned ids
            // are ignored.
            foreach (var(id, latLng) in Viewer.Service.GetEdgeDeviceLocations(ids))
            {
                var andonInfo = AndonInfos.ValueOrDefault(id);
                if (andonInfo != null)
                {
                    andonInfo.LatLng = latLng;
                }
            }
            LatLngRequested = true;
            // Floor plans are looked up from the locations, so they are refreshed after the
            // locations are set.
            RefreshFloorPlansAsync();
        }

        public void RefreshFloorPlansAsync()
        {
            Skin.Async(() =>
            {
                var latLngs = Infos.Select(x => AndonInfos.ValueOrDefault(x.Id)).RemoveNull().ToList(x => x.LatLng);
                FloorPlans = Viewer.Service.GetFloorPlanInfos(true, latLngs);
                // The redraw is posted with BeginInvoke so it runs on the form's thread; when Form
                // is null, no redraw happens.
                Form?.BeginInvoke(new Action(() => Form?.Draw()));
            });
        }

        void RefreshImages()
        {
            // These are the ids whose first image was never requested.
            var ids = AndonInfos.Where(x => x.Value.ImageRequested.Not()).ToList(x => x.Key);
            if (ids.IsNullOrEmpty())
            {
                return;
            }
            var res = Viewer.Service.GetEdgeDeviceFirstImages(new() { EdgeDeviceIds = ids });
            AddLog(this.Method(nameof(RefreshImages)), new { IdCount = ids.Count, ImageCount = res.Images.Count }.GetDump(), false);
            foreach (var id in ids)
            {
                var image = res.Images.ValueOrDefault(id);
                var info = AndonInfos.ValueOrDefault(id);
                if (info != null)
                {
                    info.Image = image?.GetImage();
                    // The entry is marked even when no image came back, so the image is not
                    // requested again.
                    info.ImageRequested = true;
                }
            }
        }

        static string ResStr(int no) => ViewerPlugin.ResStr.Get(nameof(AndonSeq), no);

        List<EdgeDeviceMngInfo> AllInfos { get; set; } = new();

        public List<EdgeDeviceMngInfo> Infos { get; private set; } = new();

        public EdgeDeviceMngInfo SelectedInfo { get; private set; } = new();

        Dictionary<string, EdgeDeviceAndonInfo> AndonInfos { get; } = new();

        public List<FloorPlanInfo> FloorPlans { get; private set; } = new();

        Stopwatch InfoRefreshSw { get; } = new();
    }
}
