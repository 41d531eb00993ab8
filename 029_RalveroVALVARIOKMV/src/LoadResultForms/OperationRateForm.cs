using System.Collections.Generic;
using Ralvero.VALVARIO.KMLib.AppDashBoards;
using Ralvero.VALVARIO.KMLib.Work;
using GalleVio.LoadViews;

namespace Ralvero.VALVARIO.KMV.LoadResultForms
{
    /// <summary>The operation rate: a load result screen of the operation rate by date (OperationAggeregateView draws Today).</summary>
    public class OperationRateForm : LoadResultForm
    {
        public OperationRateForm()
            : base(new LoadResult { Config = { AggregateType = LoadAggregateType.TotalTimeToDay } }, new List<LoadGraphType> { LoadGraphType.Today }, new AppDashboardSeq())
        {
        }

        public static string GetMenuId() => "OperatingStatusMonitor";

        public override string MenuId => GetMenuId();
    }
}
