using System;
using System.Windows.Forms;
using GalleVio;
using GalleVio.SqlServerModel;
using System.ServiceModel;

namespace Ralvero.VALVARIO.KMLib.ManageEdgeDevices
{
    internal static class EdgeDeviceMngInfoMixin
    {
        public static bool IsEditInfo(this EdgeDeviceMngInfo info) { var dbDefault = EdgeDeviceMngInfo.DbDefaultDate;
            // Null, empty or unparsable OperationWriteTime keeps the default date, so it counts as
            // unset; parsing follows the current culture.
            var replaceOperationDate = dbDefault; if (DateTime.TryParse(info.OperationWriteTime, out var o)) replaceOperationDate = o;
            // Any date at or before the default counts as unset.
            return info.PcRemovalDate <= dbDefault && info.FirstAccessDate <= dbDefault && replaceOperationDate <= dbDefault; 
        } 
    }
}
