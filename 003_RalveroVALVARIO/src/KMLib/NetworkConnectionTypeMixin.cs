/*
 * Maps the two connection directions to localized display text from the "NetworkConnectionType"
 * resource section, to fixed codes and to a bool, with In as true and Out as false; each mapping
 * throws ArgumentOutOfRangeException for any other value.
 */
using Ralvero.Common.Data;
using System;
using System.Collections.Generic;

namespace Ralvero.VALVARIO.KMLib
{
    public static class NetworkConnectionTypeMixin
    {
        public static string DisplayName(this NetworkConnectionType type)
        {
            switch (type)
            {
                case NetworkConnectionType.In:  return ResStr(1);
                case NetworkConnectionType.Out: return ResStr(2);
            }
            throw new ArgumentOutOfRangeException(nameof(type), type, null);
        }

        public static bool BoolValue(this NetworkConnectionType type)
        {
            switch(type)
            {
                case NetworkConnectionType.In: return true;
                case NetworkConnectionType.Out: return false;
            }
            throw new ArgumentOutOfRangeException(nameof(type), type, null);
        }
        
        /// <summary>
        /// Lists every value EnumMixIn finds, so a value added to the enum without cases above
        /// makes the mappings throw.
        /// </summary>
        public static List<NetworkConnectionType> GetAll() => EnumMixIn.GetAll<NetworkConnectionType>();
        
        /// <summary>
        /// Fixed codes that do not depend on language, unlike DisplayName, which reads resource
        /// entries 1 and 2.
        /// </summary>
        public static string Name(this NetworkConnectionType type)
        {
            switch(type)
            {
                case NetworkConnectionType.In: return "In";
                case NetworkConnectionType.Out: return "Out";
            }
            throw new ArgumentOutOfRangeException(nameof(type), type, null);
        }

        private static string ResStr(int no) => App.ResStr.Get("NetworkConnectionType", no);
    }
}
