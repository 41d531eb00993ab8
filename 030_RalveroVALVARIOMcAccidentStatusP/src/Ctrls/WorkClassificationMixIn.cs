/*
 * Offers the distinct, ordinally sorted work classifications that the server's accidents already
 * name. Name maps null to an empty string.
 */
using System.Collections.Generic;

namespace Ralvero.VALVARIO.McAccidentStatusPlugin.Ctrls
{
    public static class WorkClassificationMixIn
    {
        public static List<string> GetAll() => McAccidentClassifications.Values(x => x.WorkClassification);

        public static string Name(string classification) => classification ?? "";
    }
}
