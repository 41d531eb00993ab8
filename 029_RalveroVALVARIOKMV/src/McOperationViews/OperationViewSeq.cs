using System;
using System.Windows.Forms;
using Ralvero.VALVARIO.KMLib;
using Ralvero.VALVARIO.KMLib.AppDashBoards;
using Ralvero.VALVARIO.KMLib.Work;
using GalleVio.LoadViews;

namespace Ralvero.VALVARIO.KMV.McOperationViews
{
    /// <summary>
    /// The realtime operating status: today's operation of one machine, opened on its own or as a
    /// dashboard app.
    /// </summary>
    public class OperationViewSeq
    {
        public OperationViewSeq(AppDashboardSeq dashboardSeq)
        {
            DashboardSeq = dashboardSeq ?? new AppDashboardSeq();
            Result.Config.GraphType = LoadGraphType.Today;
            Result.Config.AggregateType = LoadAggregateType.Day;
            Result.Config.BeginDate = DateTime.Today;
            Result.Config.EndDate = DateTime.Today;
        }

        public AppDashboardSeq DashboardSeq { get; }

        public LoadResult Result { get; } = new LoadResult();

        public static Func<AppDashboardSeq, Form> GetFormFunc() => x => new OperationViewSeq(x).CreateForm();

        public McOperationViewForm CreateForm() => new McOperationViewForm(this);

        public void Show() => Program.AddChildForm(CreateForm());
    }
}
