using System.Linq;

namespace Ralvero.Common.Data
{
    /// <summary>Copies values between objects of different types by property name.</summary>
    public static class NameBasedConverter
    {
        /// <summary>A new T whose writable properties take the values of src's readable properties of the same name and an assignable type.</summary>
        public static T Clone<T>(this object src) where T : new()
        {
            var dst = new T();
            var srcProps = src.GetType().GetProperties().Where(x => x.CanRead && x.GetIndexParameters().Length == 0).GroupBy(x => x.Name).ToDictionary(x => x.Key, x => x.First());
            foreach (var prop in typeof(T).GetProperties().Where(x => x.CanWrite && x.GetIndexParameters().Length == 0))
            {
                if (srcProps.TryGetValue(prop.Name, out var srcProp) && prop.PropertyType.IsAssignableFrom(srcProp.PropertyType))
                    prop.SetValue(dst, srcProp.GetValue(src));
            }
            return dst;
        }
    }
}
