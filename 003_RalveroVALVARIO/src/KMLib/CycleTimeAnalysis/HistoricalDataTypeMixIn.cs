/*
 * Extension helpers for HistoricalDataType cover three tasks. They list all members and fetch a
 * localized column header per member. They also convert between a member and a string key. GetKey
 * and FromKey use the member names, so a key from GetKey maps back to the same member. Any other
 * value or string throws ArgumentOutOfRangeException.
 */
using System;
using System.Collections.Generic;
using Ralvero.Common.Data;

namespace Ralvero.VALVARIO.KMLib.CycleTimeAnalysis {
    public static class HistoricalDataTypeMixIn {
        public static List<HistoricalDataType> GetAll() {
            return EnumMixIn.GetAll<HistoricalDataType>();
        }

        public static string GetColumnHeader(this HistoricalDataType type) {
            // Headers come from resource entries 1 and 2 in the group named after
            // CycleTimeDisplayData.
            return type switch {
                HistoricalDataType.ProcessTime => ResStr(1),
                HistoricalDataType.CycleTime => ResStr(2),
                _ => throw new ArgumentOutOfRangeException(nameof(type), type, null)
            };
        }

        public static string GetKey(this HistoricalDataType type) {
            return type switch {
                HistoricalDataType.ProcessTime => nameof(HistoricalDataType.ProcessTime),
                HistoricalDataType.CycleTime => nameof(HistoricalDataType.CycleTime),
                _ => throw new ArgumentOutOfRangeException(nameof(type), type, null)
            };
        }

        public static HistoricalDataType FromKey(string keyStr) {
            // Matching is exact and case-sensitive, so "cycletime" throws rather than mapping to
            // CycleTime.
            return keyStr switch {
                nameof(HistoricalDataType.ProcessTime) => HistoricalDataType.ProcessTime,
                nameof(HistoricalDataType.CycleTime) => HistoricalDataType.CycleTime,
                _ => throw new ArgumentOutOfRangeException(nameof(keyStr), keyStr, null)
            };
        }

        private static string ResStr(int no) {
            return App.ResStr.Get(nameof(CycleTimeDisplayData), no);
        }
    }
}
