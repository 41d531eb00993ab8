/*
 * Helpers for McAutoRunMode: listing all values, mapping raw 15-series codes to modes, giving
 * fixed text names and turning stored history numbers into those names.
 */
using System;
using System.Collections.Generic;
using Ralvero.Common.Data;

namespace Ralvero.VALVARIO.KMLib
{
    public static class McAutoRunModeMixin
    {
        public static List<McAutoRunMode> GetAll()
        {
            return EnumMixIn.GetAll<McAutoRunMode>();
        }

        /// <summary>
        /// Only codes 0 to 5 are mapped. Any other code, for example 7, gives None, so Jog, the
        /// teach-in modes, INC_Feed, Reference and Remoto never come from this method.
        /// </summary>
        public static McAutoRunMode GetModeOn15Series(short num)
        {
            switch(num) {
                case 0: return McAutoRunMode.None;
                case 1: return McAutoRunMode.MDI;
                case 2: return McAutoRunMode.TAPE_DNC;
                case 3: return McAutoRunMode.Memory;
                case 4: return McAutoRunMode.Edit;
                case 5: return McAutoRunMode.Handle;
                default: break;
            }
            return McAutoRunMode.None;
        }

        /// <summary>
        /// The names are fixed, non-localized text. A value not listed here throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        public static string Name(this McAutoRunMode mode)
        {
            switch(mode) {
                case McAutoRunMode.MDI: return "MDI";
                case McAutoRunMode.Memory: return "Memory";
                case McAutoRunMode.None: return "None";
                case McAutoRunMode.Edit: return "Edit";
                case McAutoRunMode.Handle: return "Handle";
                case McAutoRunMode.Jog: return "Jog";
                case McAutoRunMode.TeachInJog: return "TeachInJog";
                case McAutoRunMode.TeachInHandle: return "TeachInHandle";
                case McAutoRunMode.INC_Feed: return "INC_Feed";
                case McAutoRunMode.Reference: return "Reference";
                case McAutoRunMode.Remoto: return "Remoto";
                case McAutoRunMode.TAPE_DNC: return "TAPE_DNC";
            }
            throw new ArgumentOutOfRangeException("mode", mode, null);
        }


        /// <summary>
        /// A null value gives "". Otherwise the number is turned into a string and parsed as an
        /// enum value; if the parse fails the result is also "".
        /// </summary>
        public static string GetHistoryStr(int? value)
        {
            if(value == null) return "";
            McAutoRunMode mode;
            if(Enum.TryParse(value.Value.ToString(), out mode).Not()) return "";
            return mode.Name();
        }
    }
}
