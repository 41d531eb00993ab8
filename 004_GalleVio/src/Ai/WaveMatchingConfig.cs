using System.Collections.Generic;

namespace GalleVio.Ai
{
    /// <summary>How the AI finds its window in a wave: the trigger wave to match, how close a match must be, and the AI window relative to it.</summary>
    public class WaveMatchingConfig
    {
        public List<float> TriggerWave { get; set; } = new List<float>();
        /// <summary>Compare every tenth sample only (and step two samples at a time).</summary>
        public bool IsLight { get; set; }
        /// <summary>The match score (0 to 1) at which the trigger counts as found.</summary>
        public double MatchThreshold { get; set; }
        /// <summary>Samples from the trigger's start to the AI window's start.</summary>
        public int IndexDiff { get; set; }
        /// <summary>Samples in the AI window.</summary>
        public int AiSize { get; set; }
        /// <summary>The scale of the measured values the distance is multiplied by.</summary>
        public double ActualDataAmp { get; set; } = 1;
    }
}
