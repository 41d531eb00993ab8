/*
 * Keeps map positions, sensor photos, edge device records and the edit locks that guard those
 * records, all as records of one kind keyed by an id. Positions and photos are plain overwrites: a
 * put under the same id replaces what was there. Edge device records can only be changed by a
 * session that holds them. BeginEditEdgeDeviceMngInfo hands out a session id and locks,
 * UpdateEdgeDeviceMngInfo and DeleteEdgeDeviceMngInfo check those locks through CheckLocked,
 * RecoverSessionLife pushes their expiry on, and EndSession frees them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GalleVio;
using GalleVio.AzureDb;
using GalleVio.AzureDb.SearchConditions;
using GalleVio.ServiceArgses;
using GalleVio.SqlServerModel;
using Ralvero.Common.UI;

namespace Ralvero.Valvario.KMC
{
    // Map positions of machines (PinState, id = machine id), edge devices and EnOcean sensors
    // (EdgeDeviceLocation / SensorLocation, id = device / sensor id), floor plans, sensors and their
    // photos (SensorImage, id = sensor id/slot), edge devices (EdgeDeviceMngInfo, id = device id) with
    // their edit locks (EdgeDeviceEditLock, id = device id) and images (EdgeDeviceImage).
    public partial class WebService
    {
        /// <summary> Photo slots of a sensor. </summary>
        private const int SensorImageSlots = 4;
        /// <summary> An edit lock not renewed within this time is free again. </summary>
        private static readonly TimeSpan EditSessionLife = TimeSpan.FromMinutes(10);

        /// <summary>
        /// Wraps the single machine id in a list and uses the list lookup.
        /// </summary>
        public List<PinState> GetPinLocation(MachineInfoKey mc) => GetPinLocationByMcId(new List<string> { mc.McId });

        public List<PinState> GetPinLocationByMcId(List<string> mcIds) => Find<PinState>(nameof(PinState), new { McIds = mcIds });

        /// <summary>
        /// The position is keyed by machine id, so a second call for the same machine replaces the
        /// first position.
        /// </summary>
        public void UpdatePinLocation(string mcId, double longitude, double latitude) =>
            Put(nameof(PinState), mcId, new PinState { McId = mcId, Longitude = longitude, Latitude = latitude });

        public void DeleteMcPosition(string mcId) => Delete(nameof(PinState), mcId);

        public List<FloorPlanInfo> GetFloorPlanInfos(bool withImage, List<LatLng> latLngs) => Find<FloorPlanInfo>(nameof(FloorPlanInfo));

        public Dictionary<string, LatLng> GetEdgeDeviceLocations(List<string> edgeDeviceIds) =>
            Locations("EdgeDeviceLocation", edgeDeviceIds);

        /// <summary>
        /// The whole args record is stored under the device id, and Locations later reads only its
        /// Location property.
        /// </summary>
        public void SetEdgeDeviceLocation(SetEdgeDeviceLocationArgs args) => Put("EdgeDeviceLocation", args.EdgeDeviceId, args);

        public Dictionary<string, LatLng> GetEnOceanSensorLocations(List<string> sensorIds) => Locations("SensorLocation", sensorIds);

        public void SetSensorLocation(SetSensorLocationArgs args) => Put("SensorLocation", args.SensorId, args);

        /// <summary>
        /// Does one Get per distinct id and reads the stored record's Location property. Ids with
        /// no record or no Location are left out, so the result can have fewer keys than ids were
        /// asked.
        /// </summary>
        private Dictionary<string, LatLng> Locations(string kind, List<string> ids) =>
            ids.Distinct().Select(x => (x, Get<Newtonsoft.Json.Linq.JObject>(kind, x)?["Location"]?.ToObject<LatLng>()))
                .Where(x => x.Item2 != null).ToDictionary(x => x.x, x => x.Item2);

        public List<EnOceanSensorInfo> GetEnOceanSensorInfos(List<string> mcIds) => Find<EnOceanSensorInfo>(nameof(EnOceanSensorInfo), new { McIds = mcIds });

        /// <summary>
        /// Always returns four images in slot order. An empty slot gives a new SensorImage(i)
        /// placeholder, so callers can index the list by slot.
        /// </summary>
        public GetSensorImagesResult GetSensorImages(GetSensorImagesArgs args) => new GetSensorImagesResult {
            Images = Enumerable.Range(0, SensorImageSlots).Select(i => Get<SensorImage>(nameof(SensorImage), $"{args.SensorId}/{i}") ?? new SensorImage(i)).ToList(),
        };

        /// <summary> Stores the photo in its slot; one without bytes empties the slot. The sensor's ImageCount follows. </summary>
        public void SetSensorImage(SetSensorImageArgs args)
        {
            // Slots are stored as separate records with the id "sensorId/slot", for example "S1/2"
            // for slot 2.
            var id = $"{args.SensorId}/{args.Image.Index}";
            if (args.Image.Bytes == null || args.Image.Bytes.Length == 0) Delete(nameof(SensorImage), id);
            else Put(nameof(SensorImage), id, args.Image);
            var sensor = Get<EnOceanSensorInfo>(nameof(EnOceanSensorInfo), args.SensorId);
            // An image can still be stored for a sensor that has no EnOceanSensorInfo; only the
            // count update is skipped.
            if (sensor == null) return;
            // Rereads all four slots after the change and counts the ones with bytes, so
            // ImageCount matches what is stored, not what was sent.
            sensor.ImageCount = GetSensorImages(new GetSensorImagesArgs { SensorId = args.SensorId }).Images.Count(x => x.Bytes != null && x.Bytes.Length > 0);
            Put(nameof(EnOceanSensorInfo), args.SensorId, sensor);
        }

        public List<EdgeDeviceMngInfo> GetEdgeDeviceMngInfoList() => Find<EdgeDeviceMngInfo>(nameof(EdgeDeviceMngInfo));

        /// <summary>
        /// A PC name that several devices share appears once, and devices with no PC name are
        /// dropped.
        /// </summary>
        public List<string> GetEdgeDeviceNameList() => GetEdgeDeviceMngInfoList().Select(x => x.RunningPcName).Where(x => !string.IsNullOrEmpty(x)).Distinct().ToList();

        /// <summary> Opens an edit session and locks the devices asked for that no other live session holds. </summary>
        public EdgeDeviceMngBeginEditResult BeginEditEdgeDeviceMngInfo(EdgeDeviceMngBeginEditArgs args)
        {
            // Every call gets a fresh session id, so the locks it takes belong to this session
            // alone.
            var session = new RemoteSessionId { Id = NewId() };
            // A target id listed twice makes ToDictionary throw before any lock is taken.
            var locked = args.TargetIds.ToDictionary(x => x, x => {
                var l = Get<EditLock>("EdgeDeviceEditLock", x);
                // Counts as locked only when another session holds the lock and it has not
                // expired. An expired lock is taken over.
                return l != null && l.SessionId != session.Id && l.Expire > DateTime.Now;
            });
            var free = locked.Where(x => !x.Value).Select(x => x.Key).ToList();
            // Each free device gets a lock that lasts EditSessionLife from now. The lock replaces
            // any expired one.
            free.ForEach(x => Put("EdgeDeviceEditLock", x, new EditLock { SessionId = session.Id, Expire = DateTime.Now + EditSessionLife }));
            // IdAndIsErrorByLocked maps every target id to true when another session holds it.
            // TargetIds lists only the ids this session now holds.
            return new EdgeDeviceMngBeginEditResult { SessionId = session, IdAndIsErrorByLocked = locked, TargetIds = free };
        }

        /// <summary>
        /// Returns every lock record of the session, expired ones included.
        /// </summary>
        private List<(string id, EditLock item)> Locks(RemoteSessionId sessionId) =>
            FindWithIds<EditLock>("EdgeDeviceEditLock", new { SessionId = sessionId.Id });

        private void CheckLocked(RemoteSessionId sessionId, IEnumerable<EdgeDeviceMngInfo> infos)
        {
            // Only unexpired locks count, so a session that did not renew within ten minutes is
            // refused.
            var mine = Locks(sessionId).Where(x => x.item.Expire > DateTime.Now).Select(x => x.id).ToList();
            // Records without an Id are new and need no lock. Any other record must be held by
            // this session, or nothing is written.
            if (infos.Any(x => !string.IsNullOrEmpty(x.Id) && !mine.Contains(x.Id)))
                throw new WebServiceException("NotLocked", "The edit session does not hold the devices.");
        }

        public void UpdateEdgeDeviceMngInfo(RemoteSessionId sessionId, List<EdgeDeviceMngInfo> infos)
        {
            CheckLocked(sessionId, infos);
            foreach (var info in infos)
            {
                // A new record gets its id here, and the id is set on the caller's object too.
                if (string.IsNullOrEmpty(info.Id)) info.Id = NewId();
                Put(nameof(EdgeDeviceMngInfo), info.Id, info);
            }
        }

        public void DeleteEdgeDeviceMngInfo(RemoteSessionId sessionId, List<EdgeDeviceMngInfo> infos)
        {
            CheckLocked(sessionId, infos);
            infos.ForEach(x => Delete(nameof(EdgeDeviceMngInfo), x.Id));
        }

        /// <summary>
        /// Renews every lock of the session, expired ones too. This can retake a device that
        /// another session has since locked.
        /// </summary>
        public void RecoverSessionLife(RemoteSessionId sessionId) =>
            Locks(sessionId).ForEach(x => Put("EdgeDeviceEditLock", x.id, new EditLock { SessionId = sessionId.Id, Expire = DateTime.Now + EditSessionLife }));

        public void EndSession(RemoteSessionId sessionId) => Locks(sessionId).ForEach(x => Delete("EdgeDeviceEditLock", x.id));

        public GetEdgeDeviceImagesResult GetEdgeDeviceImages(GetEdgeDeviceImagesArgs args) =>
            new GetEdgeDeviceImagesResult { Images = Find<EdgeDeviceImage>(nameof(EdgeDeviceImage), new { args.EdgeDeviceId }) };

        /// <summary>
        /// Keeps one image per device: the first that Find returns for it. Devices with no image
        /// have no key.
        /// </summary>
        public GetEdgeDeviceFirstImagesResult GetEdgeDeviceFirstImages(GetEdgeDeviceFirstImagesArgs args) => new GetEdgeDeviceFirstImagesResult {
            Images = Find<EdgeDeviceImage>(nameof(EdgeDeviceImage), new { args.EdgeDeviceIds }).GroupBy(x => x.EdgeDeviceId).ToDictionary(x => x.Key, x => x.First()),
        };

        /// <summary>
        /// A lock record stored under the device id: the session that holds the device and when the
        /// hold ends.
        /// </summary>
        private class EditLock
        {
            public string SessionId { get; set; }
            public DateTime Expire { get; set; }
        }
    }
}
