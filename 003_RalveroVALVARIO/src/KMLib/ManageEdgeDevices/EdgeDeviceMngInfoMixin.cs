using System;
using System.Windows.Forms;
using Ralvero.VALVARIO.KMLib.Form;
using Ralvero.VALVARIO.KMLib.CommonObj;
using Ralvero.VALVARIO.KMLib.MEDeviceDataExch;
using SelsarenMicsClient.Wrapper;
using KMLib.ToLog;
using LogLibException = KMLib.ToLog.LogLibException;
using GalleVio;
using ExceptionExLib.Wrapper;
using GalleVio.ServiceContract.Data;
using GalleVio.SqlServerModel;
using GalleVio.ServiceContract;
using System.ServiceModel;
using static KMLib.ToLog.LogLibConst;
using GalleVio.Define.AccumulateFileIndentify;
using InfLib;
using static KMLib.ToLog.LogLibDefine;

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
