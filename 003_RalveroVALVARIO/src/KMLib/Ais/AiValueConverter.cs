/*
 * Converts trend values for AI input, turning cut-monitor warnings into a 0/1 flag and invalid
 * numbers of other types into 0.
 */
using Ralvero.Common.Data;
using Ralvero.VALVARIO.KMLib.Enums;
using Ralvero.VALVARIO.KMLib.Work;

namespace Ralvero.VALVARIO.KMLib.Ais {
	public static class AiValueConverter {
		public static float Execute(CutResultTrendInfo info, float value) {
			switch (info.TrendType) {
				case CutResultTrendType.CutMonitorWarning:
					// The value gives 0 only when it equals the delay flag, and 1 for anything
					// else.
					return value.NearlyEquals(DataGetFlag.Delay.ToFloat()).Not() ? 1 : 0;
				default:
					return Execute(value);
			}
		}

		private static float Execute(float value) {
			// 無効な数字は 0 とする
			if (value.IsValue().Not())
				return 0;
			return value;
		}
	}
}
