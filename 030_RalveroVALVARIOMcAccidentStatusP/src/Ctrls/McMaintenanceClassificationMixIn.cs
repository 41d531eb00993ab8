/*
 * Offers the distinct, ordinally sorted maintenance classifications that the server's accidents
 * already name. Name maps null to an empty string.
 */
using System.Collections.Generic;

namespace Ralvero.VALVARIO.McAccidentStatusPlugin.Ctrls
{
    public static class McMaintenanceClassificationMixIn
    {
        public static List<string> GetAll() => McAccidentClassifications.Values(x => x.McMaintenanceClassification);

        public static string Name(string classification) => classification ?? "";
    }
}
