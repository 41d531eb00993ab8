/*
 * Extension methods for CsvOutEventEnum: Name turns each of the thirteen listed members into a
 * numbered string from the CsvOutEventEnumMixin resource section, in the given or the current
 * language. IsResultCollection and IsWork read boolean values, by key, from one EnumInfo instance
 * that is built once and shared by every call.
 */
using System;

namespace Ralvero.VALVARIO.KMLib {

	public static class CsvOutEventEnumMixin {
		public static System.Collections.Generic.List<CsvOutEventEnum> GetAll() {
			return Common.Data.EnumMixIn.GetAll<CsvOutEventEnum>();
		}

		public static string Key(this CsvOutEventEnum item) {
			return item.ToString();
		}
		public static string Name(this CsvOutEventEnum item, string lang = null) {
			switch( item ) {
			case CsvOutEventEnum.ProcessStart:  return ResStr(1, lang);
			case CsvOutEventEnum.ProcessEnd:    return ResStr(2, lang);
			case CsvOutEventEnum.AlarmApp:      return ResStr(3, lang);
			case CsvOutEventEnum.AlarmDisapp:   return ResStr(4, lang);
			case CsvOutEventEnum.NcPowerOff:    return ResStr(5, lang);
			case CsvOutEventEnum.NcPowerOn:     return ResStr(6, lang);
			case CsvOutEventEnum.PcPowerOn:     return ResStr(7, lang);
			case CsvOutEventEnum.WorkStart:     return ResStr(8, lang);
			case CsvOutEventEnum.WorkEnd:       return ResStr(9, lang);
			case CsvOutEventEnum.WorkerIn:      return ResStr(10, lang);
			case CsvOutEventEnum.WorkerOut:     return ResStr(11, lang);
			case CsvOutEventEnum.SuspendStart:  return ResStr(12, lang);
			case CsvOutEventEnum.SuspendEnd:    return ResStr(13, lang);

			// Any other value, such as an integer cast to the enum that matches no case, throws
			// instead of returning a name.
			default: throw new ArgumentOutOfRangeException("item");
			}
		}

		public static bool IsResultCollection(this CsvOutEventEnum item) {
			return Info[item].GetValue<bool>("IsResultCollection");
		}
		public static bool IsWork(this CsvOutEventEnum item) {
			return Info[item].GetValue<bool>("IsWork");
		}


		private static Common.Data.EnumInfo<CsvOutEventEnum> Info { get; }= new Common.Data.EnumInfo<CsvOutEventEnum>();


		private static string ResStr(int no, string lang = null) {
			// A null lang is resolved to Common.ResString.Language on each call, so a later
			// language change alters the text returned.
			if( lang == null )  lang = Common.ResString.Language;
			return App.ResStr.Get("CsvOutEventEnumMixin", no, lang);
		}
	}

}
