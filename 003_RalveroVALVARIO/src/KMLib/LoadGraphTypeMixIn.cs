/*
 * Maps each LoadGraphType value to its display name, icon and menu id. Names come from the
 * "LoadResultConfig" resource table by entry number through ResStr. Icon and MenuId build a Switch
 * chain that ends in Exception() for a value with no case.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using Ralvero.Common;
using Ralvero.Common.Data;
using Ralvero.VALVARIO.KMLib;
using Ralvero.VALVARIO.KMLib.Properties;
using GalleVio.LoadViews;

namespace Ralvero.VALVARIO.KMLib
{
	public static class LoadGraphTypeMixIn
	{
		public static List<LoadGraphType> GetAll()
		{
			return EnumMixIn.GetAll<LoadGraphType>();
		}

		/// <summary>
		/// An unlisted type falls through to an empty string rather than an error. An empty
		/// language selects the current ResString language.
		/// </summary>
		public static string Name(this LoadGraphType type, string language = "")
		{
			switch (type)
			{
				case LoadGraphType.OperatingStatusDetail:
					return ResStr(12, language);
				case LoadGraphType.WorkDetail:
					return ResStr(13, language);
				case LoadGraphType.TimeChart:
					return ResStr(14, language);
				case LoadGraphType.WorkPartsDetail:
					return ResStr(15, language);
				case LoadGraphType.ProductVolume:
					return ResStr(16, language);
			}
			return "";
		}

		public static Icon Icon(this LoadGraphType type)
		{
			// Case<Icon> on the first entry fixes the chain's result type for the later untyped
			// cases.
			return type.Switch()
				.Case<Icon>(LoadGraphType.OperatingStatusDetail, Properties.Resources.OperatingStatusDetailIcon)
				.Case(LoadGraphType.WorkDetail, Properties.Resources.OperatingStatusDetailIcon)
				.Case(LoadGraphType.TimeChart, Properties.Resources.TimeChartIcon)
				.Case(LoadGraphType.WorkPartsDetail, Properties.Resources.OperatingStatusDetailIcon)
				.Case(LoadGraphType.ProductVolume, Properties.Resources.ProductionVolumeIcon)
				.Exception();
		}

		public static string MenuId(this LoadGraphType type)
		{
			// OperatingStatusDetail and WorkDetail are listed without their own value, directly
			// ahead of the WorkPartsDetail case that supplies "OperatingStatusDetail".
			return type.Switch()
				.Case(LoadGraphType.OperatingStatusDetail)
				.Case(LoadGraphType.WorkDetail)
				.Case<string>(LoadGraphType.WorkPartsDetail, "OperatingStatusDetail")
				.Case(LoadGraphType.TimeChart, "TimeChart")
				.Case(LoadGraphType.ProductVolume, "ProductionVolume")
				.Exception();
		}

		private static string ResStr(int no, string langageStr)
		{
			// Both null and empty fall back to ResString.Language, so callers can pass the default
			// "".
			if (langageStr.IsNullOrEmpty()) langageStr = ResString.Language;
			return App.ResStr.Get("LoadResultConfig", no, langageStr);
		}
	}
}
