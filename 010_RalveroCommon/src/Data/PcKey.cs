/*
 * Builds a per-machine key as an MD5 string of the system drive's volume serial (or the machine id
 * on Unix) and the board name, optionally mixed with a caller-supplied string. Verify recomputes
 * it and compares it.
 */
using Ralvero.Common.Data;
using System;
using System.IO;
using System.Linq;
using System.Management;

namespace Ralvero.Common.Data
{
	public static class PcKey
	{
		public static string Create()
		{
			return Create("");
		}

		public static string Create(string publicKey)
		{
			string driveSerial = GetSystemDriveSerial();

			string boardName = SystemInfo.BoardName;

			// Parts are joined with " + ". A null or whitespace publicKey adds nothing, so
			// Create("  ") equals Create().
			string src = driveSerial + " + " + boardName;
			if (publicKey.IsNullOrWhiteSpace() == false)
			{
				src += " + " + publicKey;
			}

			return src.EncodeToBytes().ToMd5Str();
		}

		private static string GetSystemDriveSerial()
		{
			// Linux (Mono) has neither a system drive letter nor WMI: the machine id made when the
			// system was installed identifies the installation in the serial's place.
			if (Environment.OSVersion.Platform == PlatformID.Unix)
			{
				return new[] { "/etc/machine-id", "/var/lib/dbus/machine-id" }.Where(File.Exists).Select(x => File.ReadAllText(x).Trim()).FirstOrDefault(x => x.Length > 0)
					?? throw new PlatformNotSupportedException("No machine id (/etc/machine-id) to identify this PC by.");
			}
			// For example a SystemDirectory of C:\Windows\system32 gives "C", and the volume with
			// DeviceID "C:" is queried.
			string driveLetter = Environment.SystemDirectory.Substring(0, 1);
			return new ManagementObject("Win32_LogicalDisk.DeviceID=\"" + driveLetter + ":\"").Properties["VolumeSerialNumber"].Value.ToString();
		}

		public static bool Verify(string pcKey)
		{
			return Verify(pcKey, "");
		}

		public static bool Verify(string pcKey, string publicKey)
		{
			// The comparison is an exact, case-sensitive string match against the freshly computed
			// hash.
			return Create(publicKey) == pcKey;
		}
	}
}
