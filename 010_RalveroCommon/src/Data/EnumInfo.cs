using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;

namespace Ralvero.Common.Data {
    /// <summary>
    /// A key and value attached to an enum member, read back through <see cref="EnumInfo{T}"/>.
    /// An int value of a key that is read as text is a resource number (see EnumInfoItem.GetValue).
    /// </summary>
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = true)]
    public class KeyValueAttribute : Attribute {
        public KeyValueAttribute(string key, object value) {
            Key = key;
            Value = value;
        }

        public string Key { get; }
        public object Value { get; }
    }

    /// <summary>
    /// The members of enum T with their <see cref="KeyValueAttribute"/> values; texts come from
    /// resStr (category, number) when given.
    /// </summary>
    public class EnumInfo<T> where T : struct {
        private readonly Dictionary<T, EnumInfoItem<T>> _Items;

        public EnumInfo() : this(null, "") { }

        public EnumInfo(ResString resStr, string category) {
            _Items = Enum.GetValues(typeof(T)).Cast<T>().Distinct()
                .ToDictionary(x => x, x => new EnumInfoItem<T>(x, resStr, category));
        }

        public EnumInfoItem<T> this[T value] => _Items[value];

        /// <summary>Every member in declaration (value) order.</summary>
        public List<T> GetAll() => _Items.Keys.ToList();
    }

    public class EnumInfoItem<T> where T : struct {
        private readonly ResString _ResStr;
        private readonly string _Category;
        private readonly Dictionary<string, object> _Values;

        internal EnumInfoItem(T value, ResString resStr, string category) {
            Value = value;
            Name = value.ToString();
            _ResStr = resStr;
            _Category = category;
            var field = typeof(T).GetField(Name, BindingFlags.Public | BindingFlags.Static);
            _Values = (field?.GetCustomAttributes<KeyValueAttribute>() ?? Enumerable.Empty<KeyValueAttribute>())
                .GroupBy(x => x.Key).ToDictionary(x => x.Key, x => x.First().Value);
        }

        public T Value { get; }

        /// <summary>The member name.</summary>
        public string Name { get; }

        public bool ContainsKey(string key) => _Values.ContainsKey(key);

        /// <summary>The value of key as TValue; default when the member has no such key.</summary>
        public TValue GetValue<TValue>(string key) {
            if (typeof(TValue) == typeof(string)) return (TValue)(object)GetValue(key, null);
            if (!_Values.TryGetValue(key, out var value) || value == null) return default(TValue);
            if (value is TValue v) return v;
            return (TValue)Convert.ChangeType(value, Nullable.GetUnderlyingType(typeof(TValue)) ?? typeof(TValue), CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// The value of key as text: an int value is the resource number in the category when a
        /// ResString is given; "" when the member has no such key.
        /// </summary>
        public string GetValue(string key, string language) {
            if (!_Values.TryGetValue(key, out var value) || value == null) return "";
            if (_ResStr != null && value is int no) return _ResStr.Get(_Category, no, language);
            return Convert.ToString(value, CultureInfo.InvariantCulture);
        }

        /// <summary>The display name ("Name" key), the member name when it has none.</summary>
        public string GetName() => GetName(null);

        public string GetName(string language) => ContainsKey("Name") ? GetValue("Name", language) : Name;
    }

    public static partial class EnumMixIn {
        /// <summary>Every member of enum T in value order.</summary>
        public static List<T> GetAll<T>() where T : struct => Enum.GetValues(typeof(T)).Cast<T>().Distinct().ToList();

        /// <summary>true when value has any bit of flags.</summary>
        public static bool AnyBitOn<T>(this T value, T flags) where T : struct, Enum => (ToBits(value) & ToBits(flags)) != 0;

        /// <summary>true when value has every bit of flags.</summary>
        public static bool AllBitOn<T>(this T value, T flags) where T : struct, Enum => (ToBits(value) & ToBits(flags)) == ToBits(flags);

        public static int ToInt<T>(this T value) where T : struct, Enum => Convert.ToInt32(value, CultureInfo.InvariantCulture);

        private static ulong ToBits<T>(T value) where T : struct, Enum =>
            Enum.GetUnderlyingType(typeof(T)) == typeof(ulong) ? Convert.ToUInt64(value, CultureInfo.InvariantCulture) : unchecked((ulong)Convert.ToInt64(value, CultureInfo.InvariantCulture));
    }
}
