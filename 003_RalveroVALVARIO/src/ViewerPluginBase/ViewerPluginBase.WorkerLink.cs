using System;
using Ralvero.VALVARIO.KMLib.Operation;

namespace Ralvero.VALVARIO.ViewerPluginBase
{
    public abstract partial class ViewerPluginBase
    {
        /// <summary>Whether the plug-in has worker link data for the operations of a date.</summary>
        public virtual bool GetWorkerLinkDataEnable(Operations ops, DateTime date) => false;
    }
}
