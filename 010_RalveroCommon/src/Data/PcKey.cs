using Ralvero.Common.Data;
using System;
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
			// Takes the drive letter from the system directory, e.g. "C".
			string driveLetter = Environment.SystemDirectory.Substring(0, 1);
			string driveSerial = new ManagementObject("Win32_LogicalDisk.DeviceID=\"" + driveLetter + ":\"").Properties["VolumeSerialNumber"].Value.ToString();

			string boardName = SystemInfo.BoardName;

			// E.g. serial "1A2B" and board "X1" with key "k" hash "1A2B + X1 + k".
			string src = driveSerial + " + " + boardName;
			// A whitespace-only publicKey counts as none, so Create(" ") equals Create("").
			if (publicKey.IsNullOrWhiteSpace() == false)
			{
				src += " + " + publicKey;
			}

			return src.EncodeToBytes().ToMd5Str();
		}

		public static bool Verify(string pcKey)
		{
			return Verify(pcKey, "");
		}

		public static bool Verify(string pcKey, string publicKey)
		{
			// The key is recomputed on this machine, so another volume serial or board name fails
			// the check; the comparison is case-sensitive.
			return Create(publicKey) == pcKey;
		}
	}
}
