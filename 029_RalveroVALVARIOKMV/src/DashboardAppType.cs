using System;
using GalleVio.AzureDb;
using GalleVio.LoadViews;
using Ralvero.VALVARIO.KMLib;

namespace Ralvero.VALVARIO.KMV
{
    /// <summary>A kind of app the dashboard can hold: a load result graph or a history search.</summary>
    public class DashboardAppType
    {
        public Enum Type { get; }

        public DashboardAppType(Enum type)
        {
            Type = type;
        }

        public string GetMenuId() => Type is LoadGraphType load ? load.MenuId() : ((MessageType)Type).MenuId();
    }
}
