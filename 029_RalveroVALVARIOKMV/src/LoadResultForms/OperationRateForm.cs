using System.Collections.Generic;
using Ralvero.VALVARIO.KMLib.AppDashBoards;
using Ralvero.VALVARIO.KMLib.Work;
using GalleVio.LoadViews;

namespace Ralvero.VALVARIO.KMV.LoadResultForms
{
    /// <summary>The operation rate: a load result screen of the operation rate graph.</summary>
    public class OperationRateForm : LoadResultForm
    {
        public OperationRateForm()
            : base(new LoadResult(), new List<LoadGraphType> { LoadGraphType.OperationRate }, new AppDashboardSeq())
        {
        }

        public static string GetMenuId() => "OperatingStatusMonitor";

        public override string MenuId => GetMenuId();
    }
}
