/*
 * Builds a value key that classifies a man-machine time slice by its type, the machine and link
 * area the worker is at, and whether that machine was processing, and renders the key as display
 * and legend text. Equality and hashing drive exact matching, while SimpleGroupingKey gives a
 * coarser key that merges everything except Stop_MultiWork slices.
 */
using System;
using Ralvero.Common.Data;
using Ralvero.VALVARIO.KMLib.Operation;
using Ralvero.VALVARIO.KMLib.WorkerDataLinkages;
using GalleVio.Repository;

namespace Ralvero.VALVARIO.WorkerLinkagePlugin
{
	public struct ManMachineElementKey : IEquatable<ManMachineElementKey>
	{
		public ManMachineType ManMachineType { get; }
		public string AreaMcId { get; }
		public string AreaMcName { get; }
		public LinkAreaInfo AreaInfo { get; }
		public bool? McIsProcessing { get; }

		/// <summary>McIsProcessing: whether the area's machine was processing (null: no operation there).</summary>
		public ManMachineElementKey(ManMachineType type, string areaMcId, string areaMcName, LinkAreaInfo areaInfo, KMLib.OperationType? areaOpe)
		{
			ManMachineType = type;
			AreaMcId = areaMcId;
			AreaMcName = areaMcName;
			AreaInfo = areaInfo;
			// Any operation other than Process gives false, and no operation gives null, so three
			// distinct states are kept.
			McIsProcessing = areaOpe == null ? null : areaOpe == ManMachineOperationType.Process;
		}

		/// <summary>
		/// Only Stop_MultiWork keeps the machine, the area work type and the processing state in
		/// the key; any other type hashes on the type alone, so all of its slices fall into one
		/// group.
		/// </summary>
		public int SimpleGroupingKey
			=> ManMachineType == ManMachineType.Stop_MultiWork
				? (ManMachineType, AreaMcId, AreaInfo?.WorkType, McIsProcessing).GetHashCode()
				: (ManMachineType).GetHashCode();

		/// <summary>
		/// Areas match by AreaId only, so a different AreaMcName or area name does not break
		/// equality; GetHashCode hashes the same fields to stay consistent.
		/// </summary>
		public bool Equals(ManMachineElementKey other)
			=> ManMachineType == other.ManMachineType
			&& AreaMcId == other.AreaMcId
			&& AreaInfo?.AreaId == other.AreaInfo?.AreaId
			&& McIsProcessing == other.McIsProcessing;

		public override bool Equals(object obj)
			=> (obj is ManMachineElementKey key) && Equals(key);

		public override int GetHashCode()
			=> (ManMachineType, AreaMcId, AreaInfo?.AreaId, McIsProcessing)
				.GetHashCode();

		public static bool operator ==(ManMachineElementKey k1, ManMachineElementKey k2)
			=> k1.Equals(k2);

		public static bool operator !=(ManMachineElementKey k1, ManMachineElementKey k2)
			=> k1.Equals(k2) is false;


		public string ToStr()
		{
			var endStr = McIsProcessing switch
			{
				true => ResStr(1),
				false => ResStr(2),
				_ => ""
			};

			// When area info is used, this gives the type name, then the machine name, the
			// processing text and the area name in nested parentheses; a null state leaves the
			// processing text empty.
			var areaInfoStr = ManMachineType.UseAreaInfo()
				? "(" + AreaMcName + " " + endStr + "(" + AreaInfo?.Name + "))"
				: "";

			return ManMachineType.Name() + areaInfoStr;
		}

		public string ToGraphLegendName()
		{
			var areaInfoStr = ManMachineType.UseAreaInfo()
				? "(" + AreaInfo?.Name + ")"
				: "";
			return ManMachineType.GraphLegendName() + areaInfoStr;
		}

		private static string ResStr(int no)
			=> ViewerPlugin.ResStr.Get("ManMachineElement", no);
	}
}
