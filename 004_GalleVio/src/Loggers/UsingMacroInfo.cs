using System;
using System.Collections.Generic;
using System.Linq;

namespace GalleVio.Loggers
{
    /// <summary>The macro variables a feature writes and reads.</summary>
    public class UsingMacroInfo
    {
        public List<(int MacroNo, UsingMacroFeatureType Feature)> Writes { get; } = new List<(int, UsingMacroFeatureType)>();
        public List<(int MacroNo, UsingMacroFeatureType Feature)> Reads { get; } = new List<(int, UsingMacroFeatureType)>();

        public void AddWrites(IEnumerable<int> macroNos, UsingMacroFeatureType feature) => Writes.AddRange(macroNos.Select(x => (x, feature)));

        public void AddReads(IEnumerable<int> macroNos, UsingMacroFeatureType feature) => Reads.AddRange(macroNos.Select(x => (x, feature)));
    }
}
