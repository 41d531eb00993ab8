using System;
using System.Collections.Generic;

namespace GalleVio.Loggers
{
    /// <summary>The macro variables a logger feature writes and reads, each with the feature that uses it.</summary>
    public class UsingMacroInfo
    {
        public List<(int no, UsingMacroFeatureType feature)> Writes { get; } = new List<(int no, UsingMacroFeatureType feature)>();
        public List<(int no, UsingMacroFeatureType feature)> Reads { get; } = new List<(int no, UsingMacroFeatureType feature)>();

        public void AddWrites(IEnumerable<int> nos, UsingMacroFeatureType feature)
        {
            foreach (var no in nos) Writes.Add((no, feature));
        }

        public void AddReads(IEnumerable<int> nos, UsingMacroFeatureType feature)
        {
            foreach (var no in nos) Reads.Add((no, feature));
        }
    }
}
