using System;

namespace Ralvero.VALVARIO.KMLib.ManageEdgeDevices
{
    /// <summary>
    /// The applications installed on an edge device. The service has no call that gives a device's
    /// application list, so the list can't be shown; Show says so.
    /// </summary>
    public static class DeviceInstallAppListSeq
    {
        public static void Show(string runningPcName, string mcId) =>
            throw new NotSupportedException($"The service gives no installed-application list of a device ({runningPcName}, {mcId}).");
    }
}
