/*
 * Reads and writes typed values in a section/key store; subclasses supply the storage through the
 * abstract GetValue, SetValue, GetItems and GetSections. Every key passes through FullKey, which
 * adds the SubKey prefix, and the current section is BaseSection joined with Section. Single
 * values become strings through TToStr and are turned back by StrToT. Ranges, lists, arrays and
 * dictionaries are spread over several keys by SetComposite and gathered again by TryGetComposite,
 * both of which call the typed GetValue and SetValue again for each item.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;

namespace Ralvero.Common.Data
{
    /// <summary>
    /// Section/key/value store behind ConfigBase. Section is the current section; DoChild nests it
    /// (full name "Parent.Child"), and SubKey prefixes the keys ("SubKey.Key").
    /// Values are kept as strings: StrToT/TToStr convert them; lists, dictionaries and ranges take
    /// several keys ("Key.Count", "Key.0" ...).
    /// </summary>
    public abstract partial class IniBase : IDisposable
    {
        protected IniBase() : this("")
        {
        }

        protected IniBase(string path)
        {
            FilePath = path ?? "";
        }

        public string FilePath { get; }

        public bool HasFilePath => !FilePath.IsNullOrEmpty();

        public bool ExistsFile => HasFilePath && File.Exists(FilePath);

        private string BaseSection { get; set; } = "";

        public string Section { get; set; } = "";

        public string SubKey { get; set; } = "";

        public string FullSection => JoinName(BaseSection, Section);

        /// <summary>
        /// Joins with a dot and drops empty parts: ("", "B") gives "B", and ("A", "B") gives "A.B".
        /// </summary>
        private static string JoinName(string a, string b)
        {
            if (a.IsNullOrEmpty()) return b ?? "";
            if (b.IsNullOrEmpty()) return a;
            return a + "." + b;
        }

        private string FullKey(string key) => JoinName(SubKey, key);

        protected abstract void GetValue(string key, out string value, string defaultValue);

        protected abstract void SetValue(string key, string value);

        public abstract Dictionary<string, string> GetItems();

        public abstract List<string> GetSections();

        public virtual void Dispose()
        {
        }

        public static IniBase NewStdIni(string path) => new IniOnMemory(path);

        /// <summary>
        /// Exact match only: a list stored under "Items" has keys such as "Items.Count", so
        /// ContainsKey("Items") is false for it.
        /// </summary>
        public bool ContainsKey(string key) => GetItems().ContainsKey(FullKey(key));

        public void AddKey(string key) => SetValue(FullKey(key), "");

        public T GetValue<T>(string key, T defaultValue) => (T)GetValue(key, typeof(T), defaultValue);

        public void SetValue<T>(string key, T value) => SetValue(key, typeof(T), value);

        /// <summary>A date with its fractions of a second (withFraction) or cut to whole seconds.</summary>
        public void SetValue(string key, DateTime value, bool withFraction)
            => SetValue(FullKey(key), value.ToString(withFraction ? DateFormat : "yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture));

        /// <summary>
        /// Composite types are tried first; a missing key or count gives defaultValue, and so does
        /// a stored text that StrToT cannot convert.
        /// </summary>
        private object GetValue(string key, Type type, object defaultValue)
        {
            if (TryGetComposite(key, type, out var composite))
                return composite ?? defaultValue;
            GetValue(FullKey(key), out var str, null);
            if (str == null)
                return defaultValue;
            return StrToT(str, type, defaultValue);
        }

        private void SetValue(string key, Type type, object value)
        {
            // Composite types return after writing their own keys; every other value becomes one
            // string under the full key.
            if (SetComposite(key, type, value))
                return;
            SetValue(FullKey(key), TToStr(value));
        }

        /// <summary>
        /// Reads a list, array, dictionary or range; returns false for single values. The result
        /// is null when the ini has no count for the key.
        /// </summary>
        private bool TryGetComposite(string key, Type type, out object result)
        {
            result = null;
            // string and byte[] are enumerable but are stored as one value (byte[] as Base64), so
            // they leave the composite path here.
            if (type == typeof(string) || type == typeof(byte[]))
                return false;
            if (IsRange(type))
            {
                var itemType = type.GetGenericArguments()[0];
                // A range needs both .Min and .Max; if either is missing, the result stays null
                // and the caller's default is used.
                GetValue(FullKey(key + ".Min"), out var min, null);
                GetValue(FullKey(key + ".Max"), out var max, null);
                if (min == null || max == null)
                    return true;
                // Passes the converted Min and Max to the range type's two-argument constructor.
                result = Activator.CreateInstance(type, StrToT(min, itemType, null), StrToT(max, itemType, null));
                return true;
            }
            // The dictionary check comes first because a dictionary is also an IEnumerable of
            // key/value pairs and would otherwise be read as a list.
            var dicType = GetInterface(type, typeof(IDictionary<,>));
            var listType = GetInterface(type, typeof(IList<>)) ?? GetInterface(type, typeof(IEnumerable<>));
            if (dicType == null && listType == null)
                return false;
            GetValue(FullKey(key + ".Count"), out var countStr, null);
            // A missing or non-numeric count ends here with a null result, so the default applies.
            if (countStr == null || !int.TryParse(countStr, out var count))
                return true;
            if (dicType != null)
            {
                var args = dicType.GetGenericArguments();
                // An interface type such as IDictionary<string,int> is built as Dictionary<,>; a
                // concrete type needs a parameterless constructor.
                var dic = (IDictionary)Activator.CreateInstance(type.IsInterface ? typeof(Dictionary<,>).MakeGenericType(args) : type);
                for (var i = 0; i < count; i++)
                {
                    // Entries are keyed "Key.i.Key" and "Key.i.Value": Map with count 2 reads
                    // Map.0.Key, Map.0.Value, Map.1.Key and Map.1.Value. An entry whose key can't
                    // be read is skipped, and a missing value becomes the type's default.
                    var k = GetValue($"{key}.{i}.Key", args[0], null);
                    if (k != null)
                        dic[k] = GetValue($"{key}.{i}.Value", args[1], DefaultOf(args[1]));
                }
                result = dic;
                return true;
            }
            var itemT = listType.GetGenericArguments()[0];
            // Items are always gathered in a List<itemT> first. They are then returned as an
            // array, as that list if the requested type accepts it, or passed to the requested
            // type's constructor.
            var list = (IList)Activator.CreateInstance(typeof(List<>).MakeGenericType(itemT));
            for (var i = 0; i < count; i++)
                list.Add(GetValue($"{key}.{i}", itemT, DefaultOf(itemT)));
            if (type.IsArray)
            {
                var array = Array.CreateInstance(itemT, count);
                list.CopyTo(array, 0);
                result = array;
            }
            else if (type.IsAssignableFrom(list.GetType()))
                result = list;
            else
                result = Activator.CreateInstance(type, list);
            return true;
        }

        private bool SetComposite(string key, Type type, object value)
        {
            // Uses the same type tests as TryGetComposite, so the keys written match the keys
            // read.
            if (type == typeof(string) || type == typeof(byte[]))
                return false;
            if (IsRange(type))
            {
                SetValue(FullKey(key + ".Min"), TToStr(type.GetProperty("Min").GetValue(value)));
                SetValue(FullKey(key + ".Max"), TToStr(type.GetProperty("Max").GetValue(value)));
                return true;
            }
            var dicType = GetInterface(type, typeof(IDictionary<,>));
            var listType = GetInterface(type, typeof(IList<>)) ?? GetInterface(type, typeof(IEnumerable<>));
            if (dicType == null && listType == null)
                return false;
            var i = 0;
            if (dicType != null)
            {
                var args = dicType.GetGenericArguments();
                // A null value is written as an empty collection, so only Count 0 is stored.
                foreach (DictionaryEntry item in (IDictionary)value ?? new Hashtable())
                {
                    SetValue($"{key}.{i}.Key", args[0], item.Key);
                    SetValue($"{key}.{i}.Value", args[1], item.Value);
                    i++;
                }
            }
            else
            {
                var itemT = listType.GetGenericArguments()[0];
                foreach (var item in (IEnumerable)value ?? new object[0])
                {
                    SetValue($"{key}.{i}", itemT, item);
                    i++;
                }
            }
            // Count is written after the items; reads go by Count, so item keys beyond it left by
            // an earlier, longer write are ignored.
            SetValue(FullKey(key + ".Count"), i.ToString());
            return true;
        }

        private static bool IsRange(Type type) =>
            type.IsGenericType && type.GetGenericTypeDefinition() == typeof(Range<>);

        private static Type GetInterface(Type type, Type generic)
        {
            // GetInterfaces does not list an interface type itself, so an IList<int> or
            // IDictionary<,> passed in directly is matched here.
            if (type.IsInterface && type.IsGenericType && type.GetGenericTypeDefinition() == generic)
                return type;
            return type.GetInterfaces().FirstOrDefault(x => x.IsGenericType && x.GetGenericTypeDefinition() == generic);
        }

        private static object DefaultOf(Type type) => type.IsValueType ? Activator.CreateInstance(type) : null;

        /// <summary>
        /// FFFFFFF writes up to seven fraction digits and omits trailing zeros, so a whole-second
        /// time ends at the seconds.
        /// </summary>
        private const string DateFormat = "yyyy/MM/dd HH:mm:ss.FFFFFFF";

        public static string TToStr(object value)
        {
            switch (value)
            {
                // Null becomes an empty string, which StrToT reads back as null for nullable
                // types.
                case null: return "";
                case string s: return s;
                case DateTime d: return d.ToString(DateFormat, CultureInfo.InvariantCulture);
                case DateTimeOffset d: return d.ToString(DateFormat + "zzz", CultureInfo.InvariantCulture);
                case TimeSpan t: return t.ToString("c", CultureInfo.InvariantCulture);
                // A color is stored as its ARGB integer, e.g. opaque red as -65536.
                case Color c: return c.ToArgb().ToString(CultureInfo.InvariantCulture);
                case byte[] b: return Convert.ToBase64String(b);
                // double and float use "R" before the IFormattable case so that they round-trip
                // exactly.
                case double d: return d.ToString("R", CultureInfo.InvariantCulture);
                case float f: return f.ToString("R", CultureInfo.InvariantCulture);
                // Numbers, enums and other formattable values use the invariant culture; enums
                // come out as their names, which Enum.Parse reads back.
                case IFormattable f: return f.ToString(null, CultureInfo.InvariantCulture);
                default: return value.ToString();
            }
        }

        public static T StrToT<T>(string str) => (T)StrToT(str, typeof(T), default(T));

        /// <summary>
        /// A text that does not convert gives defaultValue.
        /// </summary>
        public static object StrToT(string str, Type type, object defaultValue)
        {
            try
            {
                var inv = CultureInfo.InvariantCulture;
                // For a nullable type an empty text means null; otherwise parsing goes on with the
                // underlying type.
                var nullable = Nullable.GetUnderlyingType(type);
                if (nullable != null)
                {
                    if (str.IsNullOrEmpty()) return null;
                    type = nullable;
                }
                if (type == typeof(string) || type == typeof(object)) return str;
                if (type.IsEnum) return Enum.Parse(type, str, true);
                if (type == typeof(bool))
                {
                    // Accepts 1 and 0 in addition to the texts bool.Parse understands.
                    if (str == "1") return true;
                    if (str == "0") return false;
                    return bool.Parse(str);
                }
                if (type == typeof(DateTime)) return DateTime.Parse(str, inv);
                if (type == typeof(DateTimeOffset)) return DateTimeOffset.Parse(str, inv);
                if (type == typeof(TimeSpan)) return TimeSpan.Parse(str, inv);
                if (type == typeof(Guid)) return Guid.Parse(str);
                if (type == typeof(Color)) return Color.FromArgb(int.Parse(str, inv));
                if (type == typeof(byte[])) return Convert.FromBase64String(str);
                if (typeof(IConvertible).IsAssignableFrom(type).Not())
                {
                    // Types with a string converter, e.g. the IA tags.
                    var converter = System.ComponentModel.TypeDescriptor.GetConverter(type);
                    if (converter.CanConvertFrom(typeof(string)))
                        return converter.ConvertFromInvariantString(str);
                }
                // Handles the remaining IConvertible types such as int or decimal; an empty text
                // for int throws here and lands in the catch.
                return Convert.ChangeType(str, type, inv);
            }
            catch (Exception)
            {
                // Any parse or conversion failure gives defaultValue instead of throwing.
                return defaultValue;
            }
        }

        /// <summary>
        /// Runs func with Section nested under the current one ("Current.section"), with no
        /// SubKey, and puts both back afterwards.
        /// </summary>
        public bool DoChild(string section, Func<bool> func)
        {
            var baseSection = BaseSection;
            var sec = Section;
            var subKey = SubKey;
            try
            {
                // Nests under the full current section: BaseSection "" with Section "Main" and
                // DoChild("Window") gives FullSection "Main.Window" while func runs.
                BaseSection = JoinName(FullSection, section);
                Section = "";
                SubKey = "";
                return func();
            }
            finally
            {
                // Restored in finally, so an exception from func still leaves the outer section
                // and prefix in place.
                BaseSection = baseSection;
                Section = sec;
                SubKey = subKey;
            }
        }

        /// <summary>
        /// Runs act with subKey added to the key prefix.
        /// </summary>
        public void DoActionWithSubKey(string subKey, Action act)
        {
            var old = SubKey;
            try
            {
                // Adds to the existing prefix instead of replacing it: SubKey "A" with "B" turns
                // key "X" into "A.B.X".
                SubKey = JoinName(old, subKey);
                act();
            }
            finally
            {
                SubKey = old;
            }
        }

        /// <summary>
        /// Copies every section and key of src into dst; keys dst already has are kept unless
        /// overwrite is set.
        /// </summary>
        public static void Join(IniBase dst, IniBase src, bool overwrite)
        {
            foreach (var section in src.GetSections())
            {
                // Sets Section on both sides for each section; afterwards both are left at the
                // last section copied.
                src.Section = section;
                dst.Section = section;
                var items = dst.GetItems();
                foreach (var item in src.GetItems())
                {
                    // The keys from GetItems go straight to the storage SetValue, with no SubKey
                    // prefix added.
                    if (overwrite || !items.ContainsKey(item.Key))
                        dst.SetValue(item.Key, item.Value);
                }
            }
        }
    }
}
