using System;
using System.Collections.Generic;
using System.Linq;
using Ralvero.Common;
using Ralvero.VALVARIO.ViewerPluginBase;
using GalleVio.AzureDb;
using GalleVio.AzureDb.SearchConditions;

namespace Ralvero.VALVARIO.McAccidentStatusPlugin.Ctrls
{
    /// <summary>
    /// An accident's classifications are texts kept on the accident. The choices offered are the
    /// ones the accidents on the server already name, read once on first use.
    /// </summary>
    internal static class McAccidentClassifications
    {
        private static List<McAccident> _Accidents;

        internal static List<string> Values(Func<McAccident, string> classification)
        {
            _Accidents ??= Program.Viewer.Service.SearchDwhMcAccidents(new McAccidentSearchCondition()).Values.SelectMany(x => x).ToList();
            return _Accidents.Select(classification).Where(x => !string.IsNullOrWhiteSpace(x)).Distinct().OrderBy(x => x, StringComparer.Ordinal).ToList();
        }
    }
}
