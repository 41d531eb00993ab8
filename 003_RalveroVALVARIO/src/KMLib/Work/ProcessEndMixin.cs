/*
 * Builds ProcessEnd display labels from the process and work-part fields joined by newlines, or
 * uses the main program number when all three are empty.
 */
using Ralvero.Common.Data;
using Ralvero.VALVARIO.KMLib.Mc;
using GalleVio.AzureDb;

namespace Ralvero.VALVARIO.KMLib.Work {
	internal static class ProcessEndMixin {
		public static string ProcessStr(this ProcessEnd end) {
			if (end.ProcessName.IsNullOrEmpty() && end.WorkPartsNo.IsNullOrEmpty() && end.WorkPartsName.IsNullOrEmpty()) {
				return end.MainPrgNo;
			} else {
				return McPrgInfo.GetProcessStr(end.ProcessName, end.WorkPartsNo, end.WorkPartsName, "\n");
			}
		}
		public static string ProcessStrMcInfo(this ProcessEnd end) {
			// Adds the equipment name after a hyphen, including when the label is the fallback
			// program number.
			return ProcessStr(end) + "-" + end.EquipmentName;
		}
	}
}
