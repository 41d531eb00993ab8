using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Ralvero.Common;
using Ralvero.VALVARIO.KMLib;
using Ralvero.VALVARIO.KMLib.AppDashBoards;
using Ralvero.VALVARIO.KMLib.Work;
using Ralvero.VALVARIO.KMV.Controls;
using Ralvero.VALVARIO.KMV.LoadResultForms;
using GalleVio.LoadViews;

namespace Ralvero.VALVARIO.KMV
{
    /// <summary>
    /// Opens the load result screens. Config is the configuration of the result shown last; the
    /// views read their grouping from it.
    /// </summary>
    public static class LoadResultFormSeq
    {
        public static LoadResultConfig Config { get; internal set; } = new LoadResultConfig();

        public static void Show(IList<LoadGraphType> types)
        {
            Program.AddChildForm(CreateForm(new LoadResult(), types, null));
        }

        public static Form CreateForm(LoadResult result, IList<LoadGraphType> types, AppDashboardSeq seq)
        {
            return new LoadResultForm(result, types.ToList(), seq ?? new AppDashboardSeq());
        }

        /// <summary>The view of a graph type: the operation rate by date (the aggregate view draws Today), operation spans
        /// for the other operation graphs, load statistics for the rest.</summary>
        internal static LoadViewBase CreateView(LoadGraphType type)
        {
            if (type == LoadGraphType.Today)
            {
                var view = new OperationAggeregateView();
                view.Init(App.AppValues);
                return view;
            }
            return type.EqualsAny(LoadGraphType.Maintenance, LoadGraphType.StopReason)
                ? new OperationView()
                : new LoadView();
        }
    }
}
