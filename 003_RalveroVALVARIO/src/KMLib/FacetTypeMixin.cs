/*
 * Converts FacetType to and from localized text in the Enum resource section. Name uses entries 41
 * and 42, while StrToFacetType compares against entries 43 and 44.
 */
using System;
using System.Collections.Generic;

namespace Ralvero.VALVARIO.KMLib {

	public static class FacetTypeMixin {
		public static List<FacetType> GetAll() {
			return Common.Data.EnumMixIn.GetAll<FacetType>();
		}

		public static string Name(this FacetType type) {
			switch( type ) {
			case FacetType.Internal:		return ResStr(41);
			case FacetType.External:		return ResStr(42);

			default: throw new ArgumentOutOfRangeException("type");
			}
		}

		private static string ResStr(int no) {
			return App.ResStr.Get("Enum", no);
		}

		public static FacetType StrToFacetType(string str) {
			if(str.Equals(ResStr(43))) {
				return FacetType.Internal;
			}else if(str.Equals(ResStr(44))) {
				return FacetType.External;
			}
			// Text that matches neither entry, for example wording from another language, yields
			// Internal instead of an error.
			return FacetType.Internal;
		}
	}

}
