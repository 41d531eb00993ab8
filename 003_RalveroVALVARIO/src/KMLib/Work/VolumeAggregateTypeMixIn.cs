/*
 * Extension helpers for the AggregateType enum that list its values and map Mc and Process to
 * localized strings from numbered resource entries.
 */
using System;
using System.Collections.Generic;

using Ralvero.Common.Data;
using static Ralvero.VALVARIO.KMLib.App;

namespace Ralvero.VALVARIO.KMLib.Work {
	/// <summary>
	/// 集計区分
	/// </summary>
	public static class VolumeAggregateTypeMixIn {

		public static List<AggregateType> GetAll() {
			return EnumMixIn.GetAll<AggregateType>();
		}

		public static string Name(this AggregateType type) {
			switch (type) {
			case AggregateType.Mc:
				return ResStr(3);
			case AggregateType.Process:
				return ResStr(4);
			// Any value other than Mc or Process gets an empty string, not an exception.
			default:
				return "";
			}
		}

		public static string GraphDisplayStr(this AggregateType type) {
			switch (type) {
			case AggregateType.Mc:
				return ResStr(5);
			case AggregateType.Process:
				return ResStr(6);
			// Same fallback as Name, so unhandled values show no graph label.
			default:
				return "";
			}
		}

		public static bool IsMc(this AggregateType type) {
			return type.Equals(AggregateType.Mc);
		}


		/// <summary>
		/// Looks up entry number no in the LoadResult resource group.
		/// </summary>
		static string ResStr(int no) {
			return App.ResStr.Get("LoadResult", no);
		}
	}

}
