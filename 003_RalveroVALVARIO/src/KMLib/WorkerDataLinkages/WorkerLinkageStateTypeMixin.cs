/*
 * Returns every WorkerLinkageStateType value through EnumMixIn.GetAll.
 */
using Ralvero.Common.Data;

using GalleVio;

using System.Collections.Generic;

namespace Ralvero.VALVARIO.KMLib.WorkerDataLinkages
{
    public static class WorkerLinkageStateTypeMixin
    {
        public static List<WorkerLinkageStateType> GetAll() => EnumMixIn.GetAll<WorkerLinkageStateType>();
    }
}
