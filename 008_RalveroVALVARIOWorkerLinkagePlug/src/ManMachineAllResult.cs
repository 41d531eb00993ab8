/*
 * Holds the inputs and outputs of a man-machine analysis. ManInfo is one time span of a worker's
 * state, linked area and machine. ManMachineAllResult bundles the config, the machines, those
 * spans, the multi-work periods and the per-worker median results that the Excel writer reads.
 */
using System;
using System.Collections.Generic;
using GalleVio.Repository;
using Ralvero.VALVARIO.KMLib.Operation;
using Ralvero.Common.Data;
using GalleVio;
using Ralvero.Common;
using System.Windows.Forms;
using Ralvero.VALVARIO.KMLib;
using Ralvero.VALVARIO.KMLib.WorkerDataLinkages;

namespace Ralvero.VALVARIO.WorkerLinkagePlugin
{
    public class ManInfo
    {
        public DateTime BeginDate { get; set; }
        public DateTime EndDate { get; set; }
        public WorkerStateType StateType { get; set; }
        public LinkAreaInfo LinkAreaInfo { get; set; }
        public string McId { get; set; } = "";
        public string McName { get; set; } = "";
        /// <summary>
        /// 日時範囲内に含まれるかどうか
        /// </summary>
        public bool IsInside(DateTime dateTime)
        {
            // The range is half-open: a time equal to EndDate is outside, so back-to-back spans
            // never both match one instant.
            return BeginDate <= dateTime && dateTime < EndDate;
        }
    }

    public class ManMachineAllResult
    {
        public ManMachineConfig Config { get; set; }
        public Dictionary<string, MachineInfo> Mcs { get; set; }
        public List<ManInfo> ManInfos { get; set; }
        public List<MultiWork> MultiWorks { get; set; }
        public Dictionary<string, ManMachineResult> MedianResult { get; set; }
    }
}
