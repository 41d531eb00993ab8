/*
 * Lets a task setting be either a fixed value or a reference to another task's result. IATag<T>
 * holds both a Key and a Value, and its typed subclasses accept plain values through implicit
 * conversion. IATagConverter turns ini or property-grid text back into the right subclass through
 * the internal IATagText.Parse, and ToString produces the matching text.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using Ralvero.Common.Data;

namespace Ralvero.Common.IA
{
    /// <summary>
    /// A task setting that is either a fixed Value or, when Key is set, a result key (or "{..}"
    /// expression) read at run time. As text: the value, or "@" and the key.
    /// </summary>
    [TypeConverter(typeof(IATagConverter))]
    public class IATag<T> : IATagText
    {
        /// <summary>
        /// An empty Key means Value is used.
        /// </summary>
        public string Key { get; set; } = "";
        public T Value { get; set; }

        public IATag() { }
        public IATag(T value) { Value = value; }

        [Browsable(false)]
        public List<string> TaskKeys => IAResult.KeyToTaskKeys(Key);

        /// <summary>
        /// True when the key can give several indexed values, e.g. "Contour.#.X".
        /// </summary>
        [Browsable(false)]
        public bool IsMultiKey
        {
            get
            {
                // A blank key means the tag holds a fixed value, which is never multi-valued.
                if (Key.IsNullOrWhiteSpace()) return false;
                IAResult.SplitKey(Key, out List<IAResultKey> keys, out string expression);
                return keys.Any(x => x.IsMultiValue);
            }
        }

        public override string ToString() => Key.IsNullOrEmpty() ? IniBase.TToStr(Value) : "@" + Key;

        /// <summary>
        /// Only one field is set. The converter always parses into a new instance, so the other
        /// field keeps its constructor default.
        /// </summary>
        void IATagText.Parse(string str)
        {
            if (str.StartsWith("@"))
                Key = str.Substring(1);
            else
                Value = IniBase.StrToT<T>(str);
        }
    }

    public class IAIntTag : IATag<int>
    {
        public IAIntTag() { }
        public IAIntTag(int value) : base(value) { }
        /// <summary>
        /// Lets configs assign a plain int where an IAIntTag is expected, such as a default of 100.
        /// </summary>
        public static implicit operator IAIntTag(int value) => new IAIntTag(value);
    }

    public class IADoubleTag : IATag<double>
    {
        public IADoubleTag() { }
        public IADoubleTag(double value) : base(value) { }
        public static implicit operator IADoubleTag(double value) => new IADoubleTag(value);
    }

    public class IABoolTag : IATag<bool>
    {
        public IABoolTag() { }
        public IABoolTag(bool value) : base(value) { }
        public static implicit operator IABoolTag(bool value) => new IABoolTag(value);
    }

    public class IAStringTag : IATag<string>
    {
        /// <summary>
        /// Value starts as "" rather than null for a new string tag.
        /// </summary>
        public IAStringTag() { Value = ""; }
        public IAStringTag(string value) : base(value) { }
        public static implicit operator IAStringTag(string value) => new IAStringTag(value);
    }

    public class IAColorTag : IATag<Color>
    {
        public IAColorTag() { }
        public IAColorTag(Color value) : base(value) { }
        public IAColorTag(int argb) : base(Color.FromArgb(argb)) { }
        /// <summary>
        /// The enum name is used as a known colour name, so Black gives Color.Black.
        /// </summary>
        public IAColorTag(IAColorEnum color) : base(Color.FromName(color.ToString())) { }
        public static implicit operator IAColorTag(Color value) => new IAColorTag(value);
    }

    /// <summary>
    /// Named colours for IAColorTag defaults.
    /// </summary>
    public enum IAColorEnum
    {
        Black,
        White,
    }

    internal interface IATagText
    {
        void Parse(string str);
    }

    /// <summary>
    /// Text form of the tags for the ini and the property grid.
    /// </summary>
    public class IATagConverter : ExpandableObjectConverter
    {
        private Type Type { get; }
        /// <summary>
        /// The framework passes in the type of the tag being converted, so ConvertFrom can create
        /// that exact subclass.
        /// </summary>
        public IATagConverter(Type type) { Type = type; }

        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType) => sourceType == typeof(string) || base.CanConvertFrom(context, sourceType);

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            if (value is string str)
            {
                // This needs a parameterless constructor, which every tag class here has.
                var tag = (IATagText)Activator.CreateInstance(Type);
                tag.Parse(str);
                return tag;
            }
            // Values that are not strings fall back to the base expandable-object conversion.
            return base.ConvertFrom(context, culture, value);
        }
    }
}
