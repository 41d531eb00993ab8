/*
 * A plain property bag with no behaviour: a machine key, a list of server backup files, a target
 * operation rate that defaults to NaN when not set, and nullable process-end counts for this month
 * and last month.
 */
using Ralvero.VALVARIO.KMLib;
using System;
using System.Collections.Generic;
using GalleVio;

namespace Ralvero.VALVARIO.KMV.MachineInfoView
{
    ///-------------------------------------------------------------------------
    /// <summary>
    ///	Information that can be used by plugins.
    /// </summary>
    ///-------------------------------------------------------------------------
    public class VisibleData
    {
        public MachineInfoKey InfoKey { get; set; }

        public List<ServerFileInfo> BackupDatas { get; set; }

        /// <summary>
        /// 目標稼働率
        /// </summary>
        public double TargetOperationRate { get; set; } = double.NaN;

        /// <summary>
        /// A null count means the count is not set, which is different from zero.
        /// </summary>
        public Nullable<int> ThisMonthProcessEndCount { get; set; }

        public Nullable<int> LastMonthProcessEndCount { get; set; }
    }
}
