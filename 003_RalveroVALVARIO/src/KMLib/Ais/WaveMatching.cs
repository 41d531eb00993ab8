/*
 * Slides a trigger waveform over a target waveform, scores each window, and records the best
 * window and the AI data range offset from it. Light mode steps by 2 and thins both waves by 10
 * before scoring.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Ralvero.Common.Data;
using GalleVio.Ai;

namespace Ralvero.VALVARIO.KMLib.Ais
{
	public static class WaveMatching
	{
		public static WaveMatchingResult Match(WaveMatchingConfig config, List<float> targetWave)
		{
			var triggerWave = config.TriggerWave;
			var isMatch = false;
			var result = new WaveMatchingResult();
			result.Interval = config.IsLight ? 2 : 1;
			// With 10 target and 4 trigger points, i takes 0 to 5, or 0, 2 and 4 in light mode.
			for (var i = 0;i < (targetWave.Count - triggerWave.Count);
				i += result.Interval)
			{
                var target = targetWave.GetRange(i, triggerWave.Count);
				var m = CalcMatch(config, target, triggerWave);
				result.Matchs.Add(m);
                if (m >= config.MatchThreshold)
					isMatch = true;
                if (m > result.MaxMatch) {
                    result.MaxMatch = m;
                    result.TriggerStartIndex = i;
                    result.TriggerEndIndex = (i + triggerWave.Count) - 1;
                    // Example: i=50, IndexDiff=20 and AiSize=100 give an AI range of 70 to 169.
                    result.AiStartIndex = i + config.IndexDiff;
                    result.AiEndIndex = result.AiStartIndex + config.AiSize - 1;
                }
                // Success also needs the scan to be StabilityCount samples past the current best
                // start, so a later, better window can still replace it.
                if (isMatch && i >= (result.TriggerStartIndex + StabilityCount)) {
                    result.IsSuccess = true;
					return result;
				}
			}
			return result;
		}

		private static float CalcMatch(WaveMatchingConfig config,
			List<float> targetWave, List<float> triggerWave)
		{
			var interval = 1;
			if (config.IsLight)
			{
				interval = 10;
				targetWave = targetWave.Interval(interval).ToList();
				triggerWave = triggerWave.Interval(interval).ToList();
			}
			var m = (targetWave, triggerWave).ToList((a, b) =>
			{
				var d = a - b;
				return (d*d)*interval;
			}).Sum().Sqrt().Div((float)(triggerWave.Count*interval));
			m = (m * config.ActualDataAmp).ToFloat();
			// A zero difference scores 1, and larger differences fall toward 0.
			return 1 / (1 + m);
		}

		public static int StabilityCount => 100;
	}

	public class WaveMatchingResult
	{
		public bool IsSuccess { get; set; }
		public float MaxMatch { get; set; }
		public List<float> Matchs { get; set; } = new List<float>();
		public int TriggerStartIndex { get; set; } = -1;
		public int TriggerEndIndex { get; set; } = -1;
		public int AiStartIndex { get; set; } = -1;
		public int AiEndIndex { get; set; } = -1;
		public int Interval { get; set; } = 1;
	}
}
