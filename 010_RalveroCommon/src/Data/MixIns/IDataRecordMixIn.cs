using System;
using System.Data;
using System.Globalization;
using System.IO;

namespace Ralvero.Common.Data {
    /// <summary>Column reads by name; the forms with a default give it for a missing column or a NULL.</summary>
    public static partial class IDataRecordMixIn {
        /// <summary>
        /// Names match case-insensitively and the first match wins. A missing column and a NULL
        /// both give null, so the default forms treat them alike.
        /// </summary>
        private static object GetOrNull(IDataRecord record, string name) {
            for (int i = 0; i < record.FieldCount; i++) {
                if (string.Equals(record.GetName(i), name, StringComparison.OrdinalIgnoreCase)) {
                    return record.IsDBNull(i) ? null : record.GetValue(i);
                }
            }
            return null;
        }

        /// <summary>
        /// GetOrdinal throws when the column is missing, so the forms without a default never fall
        /// back.
        /// </summary>
        private static object GetValue(IDataRecord record, string name) => record[record.GetOrdinal(name)];

        public static bool IsDBNull(this IDataRecord record, string name) => record.IsDBNull(record.GetOrdinal(name));

        /// <summary>
        /// A NULL reaches Convert as DBNull and comes out as an empty string, not null.
        /// </summary>
        public static string GetString(this IDataRecord record, string name) => Convert.ToString(GetValue(record, name), CultureInfo.InvariantCulture);
        public static string GetString(this IDataRecord record, string name, string defaultValue) {
            var v = GetOrNull(record, name);
            return v == null ? defaultValue : Convert.ToString(v, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// A NULL throws InvalidCastException here. The invariant culture means text values are
        /// parsed with '.' as the decimal point, whatever the thread culture.
        /// </summary>
        public static long GetInt64(this IDataRecord record, string name) => Convert.ToInt64(GetValue(record, name), CultureInfo.InvariantCulture);
        public static long GetInt64(this IDataRecord record, string name, long defaultValue) {
            var v = GetOrNull(record, name);
            return v == null ? defaultValue : Convert.ToInt64(v, CultureInfo.InvariantCulture);
        }

        public static int GetInt32(this IDataRecord record, string name) => Convert.ToInt32(GetValue(record, name), CultureInfo.InvariantCulture);

        public static double GetDouble(this IDataRecord record, string name) => Convert.ToDouble(GetValue(record, name), CultureInfo.InvariantCulture);
        public static double GetDouble(this IDataRecord record, string name, double defaultValue) {
            var v = GetOrNull(record, name);
            return v == null ? defaultValue : Convert.ToDouble(v, CultureInfo.InvariantCulture);
        }

        public static float GetFloat(this IDataRecord record, string name) => Convert.ToSingle(GetValue(record, name), CultureInfo.InvariantCulture);
        public static float GetFloat(this IDataRecord record, string name, float defaultValue) {
            var v = GetOrNull(record, name);
            return v == null ? defaultValue : Convert.ToSingle(v, CultureInfo.InvariantCulture);
        }
    }

    public static partial class StreamMixIn {
        /// <summary>Writes the rest of source to stream.</summary>
        public static void Write(this Stream stream, Stream source) => source.CopyTo(stream);
    }
}
