/*
 * Part of the service interface for locations: machine pins, floor plans, edge device and sensor
 * locations and images, and edge device management, whose edits run inside a remote session.
 */
using System.Collections.Generic;
using GalleVio;
using GalleVio.AzureDb;
using GalleVio.AzureDb.SearchConditions;
using GalleVio.ServiceArgses;
using GalleVio.SqlServerModel;
using Ralvero.Common.UI;

namespace Ralvero.Valvario.KMC.Plugin
{
    public partial interface IWebService
    {
        List<PinState> GetPinLocation(MachineInfoKey mc);
        List<PinState> GetPinLocationByMcId(List<string> mcIds);
        /// <summary>
        /// Longitude comes before latitude in this call.
        /// </summary>
        void UpdatePinLocation(string mcId, double longitude, double latitude);
        void DeleteMcPosition(string mcId);
        List<FloorPlanInfo> GetFloorPlanInfos(bool withImage, List<LatLng> latLngs);
        /// <summary>
        /// Both location lookups return a map from id to LatLng.
        /// </summary>
        Dictionary<string, LatLng> GetEdgeDeviceLocations(List<string> edgeDeviceIds);
        void SetEdgeDeviceLocation(SetEdgeDeviceLocationArgs args);
        Dictionary<string, LatLng> GetEnOceanSensorLocations(List<string> sensorIds);
        void SetSensorLocation(SetSensorLocationArgs args);
        List<EnOceanSensorInfo> GetEnOceanSensorInfos(List<string> mcIds);
        GetSensorImagesResult GetSensorImages(GetSensorImagesArgs args);
        void SetSensorImage(SetSensorImageArgs args);
        List<EdgeDeviceMngInfo> GetEdgeDeviceMngInfoList();
        List<string> GetEdgeDeviceNameList();
        /// <summary>
        /// Update, delete, RecoverSessionLife and EndSession each take a RemoteSessionId, which
        /// ties them to the session this call begins.
        /// </summary>
        EdgeDeviceMngBeginEditResult BeginEditEdgeDeviceMngInfo(EdgeDeviceMngBeginEditArgs args);
        void UpdateEdgeDeviceMngInfo(RemoteSessionId sessionId, List<EdgeDeviceMngInfo> infos);
        void DeleteEdgeDeviceMngInfo(RemoteSessionId sessionId, List<EdgeDeviceMngInfo> infos);
        void RecoverSessionLife(RemoteSessionId sessionId);
        void EndSession(RemoteSessionId sessionId);
        GetEdgeDeviceImagesResult GetEdgeDeviceImages(GetEdgeDeviceImagesArgs args);
        GetEdgeDeviceFirstImagesResult GetEdgeDeviceFirstImages(GetEdgeDeviceFirstImagesArgs args);
    }
}
