using System.Collections.Generic;
using System.Linq;
using GalleVio.AzureDb;
using GalleVio.LoadViews;

namespace Ralvero.VALVARIO.KMV
{
    public static class DashboardAppTypeMixIn
    {
        /// <summary>The load result graphs that have a dashboard icon (LoadGraphTypeMixIn.Icon).</summary>
        static readonly LoadGraphType[] LoadGraphTypes =
        {
            LoadGraphType.OperatingStatusDetail, LoadGraphType.WorkDetail, LoadGraphType.TimeChart,
            LoadGraphType.WorkPartsDetail, LoadGraphType.ProductVolume,
        };

        /// <summary>Those load result graphs and every history kind the search supports.</summary>
        public static List<DashboardAppType> GetAll() =>
            LoadGraphTypes.Select(x => new DashboardAppType(x))
                .Concat(MessageTypeMixIn.GetSupported().Select(x => new DashboardAppType(x)))
                .ToList();

        public static bool CheckIsSupported(MessageType type) => type.CheckIsSupported();

        /// <summary>The type itself when the dashboard can hold it, else null.</summary>
        public static MessageType? GetAppType(this MessageType type) => CheckIsSupported(type) ? type : (MessageType?)null;
    }
}
