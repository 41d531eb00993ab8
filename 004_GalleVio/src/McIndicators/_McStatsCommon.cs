/*
 * Gives the indicator aggregate, exclude and target enums their lists, localized display names and
 * small predicates. Each enum is backed by one static EnumInfo that reads resource strings from
 * ShareLib.Program.ResStr under the enum's name. Display names come from the "Name" entry of each
 * value, and some overloads take a language. The graph and server-default lists are written out by
 * hand rather than taken from EnumInfo.
 */
using System;
using System.Collections.Generic;

using Ralvero.Common;
using Ralvero.Common.Data;
using ShareLib;

namespace GalleVio.McIndicators
{
	public static class IndicatorAggregateTypeMixIn
	{
		public static List<IndicatorAggregateType> GetAll()
		{
			// Takes the EnumInfo list and drops All, so the result holds only the concrete
			// aggregate kinds; Remove takes out only the first All it finds.
			var ret = Info.GetAll();
			ret.Remove(IndicatorAggregateType.All);
			return ret;
		}
		public static List<IndicatorAggregateType> GetAllForGraph()
		{
			// The graph list puts All first, then Mean, Max and Min.
			return new List<IndicatorAggregateType>() { IndicatorAggregateType.All, IndicatorAggregateType.Mean, IndicatorAggregateType.Max, IndicatorAggregateType.Min };
		}
		public static String Name(this IndicatorAggregateType state) { return Info[state].GetValue<String>("Name"); }
		public static String Name(this IndicatorAggregateType state, String lang) { return Info[state].GetValue("Name", lang); }

		public static List<IndicatorAggregateType> ServerDefaultSupports()
		{
			var min = new List<IndicatorAggregateType>() { IndicatorAggregateType.Mean, IndicatorAggregateType.Max, IndicatorAggregateType.Min };
			return min;
		}
		static EnumInfo<IndicatorAggregateType> Info { get; } = new EnumInfo<IndicatorAggregateType>(ShareLib.Program.ResStr, "IndicatorAggregateType");
	}
	public static class IndicatorExcludeTypeMixIn
	{
		public static List<IndicatorExcludeType> GetAll() { return Info.GetAll(); }
		public static String Name(this IndicatorExcludeType state) { return Info[state].GetValue<String>("Name"); }
		public static String Name(this IndicatorExcludeType state, String lang) { return Info[state].GetValue("Name", lang); }

		/// <summary>
		/// All counts as both upper and lower, so IsUpper and IsLower are both true for it, while
		/// UpperOnly satisfies only IsUpper and LowerOnly only IsLower.
		/// </summary>
		public static bool IsUpper(this IndicatorExcludeType state) { return state.EqualsAny(IndicatorExcludeType.All, IndicatorExcludeType.UpperOnly); }
		public static bool IsLower(this IndicatorExcludeType state) { return state.EqualsAny(IndicatorExcludeType.All, IndicatorExcludeType.LowerOnly); }

		static EnumInfo<IndicatorExcludeType> Info { get; } = new EnumInfo<IndicatorExcludeType>(ShareLib.Program.ResStr, "IndicatorExcludeType");
	}
	public static class IndicatorTargetTypeMixIn
	{
		public static List<IndicatorTargetType> GetAll() { return Info.GetAll(); }
		public static String Name(this IndicatorTargetType state) { return Info[state].GetValue<String>("Name"); }

		/// <summary>
		/// ProcessDataAll is treated as process data as well, so callers branching on this accept
		/// both values.
		/// </summary>
		public static bool IsProcessData(this IndicatorTargetType type) { return type == IndicatorTargetType.ProcessData || type == IndicatorTargetType.ProcessDataAll; }

		public static List<IndicatorTargetType> ServerDefaultSupports()
		{
			var ret = new List<IndicatorTargetType>() { IndicatorTargetType.ProcessData, IndicatorTargetType.SensorData };
			return ret;
		}
		static EnumInfo<IndicatorTargetType> Info { get; } = new EnumInfo<IndicatorTargetType>(ShareLib.Program.ResStr, "IndicatorTargetType");

	}
}
