using System.Collections.Generic;
using System.Linq;
using GalleVio;
using GalleVio.SqlServerModel;

namespace Ralvero.VALVARIO.KMLib
{
	/// <summary>
	/// PC removal and disposal of a machine, read from the edge-device records of its McId
	/// (loaded once from App.Service on first use).
	/// </summary>
	public static class MachineInfoLiteMixIn
	{
		static List<EdgeDeviceMngInfo> _EdgeDevices;
		static List<EdgeDeviceMngInfo> EdgeDevices(string mcId)
			=> (_EdgeDevices ??= App.Service?.GetEdgeDeviceMngInfoList() ?? new List<EdgeDeviceMngInfo>()).Where(x => x.McId == mcId).ToList();

		/// <summary>The logger PC was removed: an edge device of the machine has a removal date past the DB default.</summary>
		public static bool IsPcRemoval(this IMachineInfoLite mc)
			=> EdgeDevices(mc.McId).Any(x => x.PcRemovalDate > EdgeDeviceMngInfo.DbDefaultDate);

		/// <summary>The machine is disposed of: its edge devices exist and all are marked disused.</summary>
		public static bool IsMachineDisposal(this IMachineInfoLite mc)
		{
			var devices = EdgeDevices(mc.McId);
			return devices.Any() && devices.All(x => x.DeviceDisused);
		}
	}
}
