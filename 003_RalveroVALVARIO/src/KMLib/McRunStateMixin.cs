/*
 * Converts a 15-series numeric run code into a McRunState, lists all McRunState values through
 * EnumMixIn, and gives each known state a display name; the three helpers share no state.
 */
using System;
using System.Collections.Generic;

using Ralvero.Common.Data;

namespace Ralvero.VALVARIO.KMLib {
	public static class McRunStateMixin {
        /// <summary>
        /// 15시리즈 인터페이스와 EZSocket에서 사용하는 SVR 매핑 로직이 다르다
        /// 여기서 매핑하는 것이 타당할 듯해서 여기에 추가함.
        /// </summary>
        public static McRunState GetStateOn15Series(short num) {

            switch (num) {

            case 0: return McRunState.Stop;
            case 1: return McRunState.Hold;
            case 2: return McRunState.Start;
            case 3: return McRunState.Mstr;
            // Code 8 and any unmapped number, such as 5 or -1, both give Reset, so a caller cannot
            // tell an unknown code from a real reset.
            case 8: return McRunState.Reset;

            default: return McRunState.Reset;
            }
        }

        public static List<McRunState> GetAll() {
            return EnumMixIn.GetAll<McRunState>();
        }

        public static string Name(this McRunState type) {
            switch (type) {

            case McRunState.Reset: return "Reset";
            case McRunState.Stop: return "Stop";
            case McRunState.Hold: return "Hold";
            case McRunState.Start: return "Start";
            case McRunState.Mstr: return "Mstr";

            // Any value outside the five named cases, such as a cast integer, throws instead of
            // returning a name.
            default: throw new ArgumentOutOfRangeException("type", type, null);
            }
        }
	}
}
