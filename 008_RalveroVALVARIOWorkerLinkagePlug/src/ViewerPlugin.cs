/*
 * Viewer plugin entry point: it reports its assembly name, offers no menu items, and succeeds on
 * init and term without doing any work. Worker link requests go to WorkerLinkDataSeq, either to
 * load and show data for a condition or to check whether one machine's operations hold usable
 * linkage or FANUC data on a date.
 */
using Ralvero.VALVARIO.KMLib;
using Ralvero.VALVARIO.ViewerPluginBase;
using System;
using Ralvero.VALVARIO.ViewerPluginBase.FuncArgses;
using System.Collections.Generic;
using Ralvero.VALVARIO.KMLib.Operation;

namespace Ralvero.VALVARIO.WorkerLinkagePlugin
{
    using Ralvero.Common;
    using Ralvero.Common.Data;
    using Ralvero.VALVARIO.WorkerLinkagePlugin.Resources;

    public class ViewerPlugin : ViewerPluginBase.ViewerPluginBase
    {
        /// <summary>
        /// Shared resource lookup that other classes read as ViewerPlugin.ResStr.Get(section,
        /// number).
        /// </summary>
        public static ResString ResStr { get; } = new ResString(CommonResString.ResourceManager);

        public override string Name
        {
            get
            {
                return GetType().GetAssemblyName();
            }
        }
        public override IList<MenuItem> GetMenuItems()
        {
            return null;
        }
        public override bool Init()
        {
            return true;
        }
        public override bool Term()
        {
            return true;
        }
        public override void ShowWorkerLinkData(ShowWorkerLinkDataCondition condition)
        {
            new WorkerLinkDataSeq(condition).ShowForm();
        }

        public override bool GetWorkerLinkDataEnable(Operations ops, DateTime date)
        {
            return WorkerLinkDataSeq.GetEnable(ops, date);
        }
    }
}
