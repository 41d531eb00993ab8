using System.Collections.Generic;

namespace Ralvero.VALVARIO.KMLib.Ais
{
    /// <summary>
    /// What <see cref="WaveMatching"/> looks for: the trigger wave, the score a window needs, and
    /// where the AI's part of the wave lies from the trigger's start.
    /// </summary>
    public class WaveMatchingConfig
    {
        public List<float> TriggerWave { get; set; } = new List<float>();

        /// <summary>Compares every second window and every 10th sample only.</summary>
        public bool IsLight { get; set; }

        /// <summary>The score (0 to 1) from which a window matches.</summary>
        public float MatchThreshold { get; set; }

        /// <summary>Samples from the trigger's start to the AI part's start.</summary>
        public int IndexDiff { get; set; }

        /// <summary>Samples of the AI part.</summary>
        public int AiSize { get; set; }

        /// <summary>Scales the waves' distance to the real amplitude of the data.</summary>
        public double ActualDataAmp { get; set; } = 1;
    }
}
