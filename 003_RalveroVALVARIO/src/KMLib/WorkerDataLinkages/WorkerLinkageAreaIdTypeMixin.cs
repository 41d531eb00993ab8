/*
 * Lists all WorkerLinkageAreaIdType values and names each as "Data" plus its one-based number
 * padded to three digits, so value 0 is "Data001" and value 11 is "Data012".
 */
using GalleVio;

using Ralvero.Common.Data;
using System.Collections.Generic;

namespace Ralvero.VALVARIO.KMLib.WorkerDataLinkages
{
    public static class WorkerLinkageAreaIdTypeMixin
    {
        public static List<WorkerLinkageAreaIdType> GetAll() => EnumMixIn.GetAll<WorkerLinkageAreaIdType>();

        public static string GetName(this WorkerLinkageAreaIdType type) =>
            $"Data{((int)type + 1):000}";
    }
}
