/*
 * Extension methods for EdgeDeviceMngInfo: a check that all three tracked dates are still at the
 * database default, null-to-empty cleanup of four strings, and a reflection-based copy from an
 * imported record that keeps the target's Id.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using GalleVio;
using GalleVio.SqlServerModel;
using System.ServiceModel;

namespace Ralvero.VALVARIO.KMLib.ManageEdgeDevices
{
    internal static class EdgeDeviceMngInfoMixin
    {
        public static bool IsEditInfo(this EdgeDeviceMngInfo info) { var dbDefault = EdgeDeviceMngInfo.DbDefaultDate;
            // A missing or unparseable OperationWriteTime is treated as the default, so it never
            // blocks editing.
            var replaceOperationDate = dbDefault; if (DateTime.TryParse(info.OperationWriteTime, out var o)) replaceOperationDate = o;
            return info.PcRemovalDate <= dbDefault && info.FirstAccessDate <= dbDefault && replaceOperationDate <= dbDefault; 
        } 

        /// <summary>Null strings become empty, as the other records' Validate does.</summary>
        public static void Validate(this EdgeDeviceMngInfo info)
        {
            info.Id = info.Id ?? "";
            info.RunningPcName = info.RunningPcName ?? "";
            info.OperationWriteTime = info.OperationWriteTime ?? "";
            info.McId = info.McId ?? "";
        }

        /// <summary>Takes every value of the imported row but the stored record's Id.</summary>
        public static void CopyImportInfo(this EdgeDeviceMngInfo info, EdgeDeviceMngInfo src)
        {
            var id = info.Id;
            // Copies every readable, writable, non-indexed instance property, Id included, which
            // is why the saved Id is restored afterwards.
            foreach (var p in typeof(EdgeDeviceMngInfo).GetProperties().Where(x => x.CanRead && x.CanWrite && x.GetIndexParameters().Length == 0 && x.GetSetMethod()?.IsStatic == false))
                p.SetValue(info, p.GetValue(src));
            info.Id = id;
        }
    }
}
