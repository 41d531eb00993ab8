using System.Linq;

namespace Ralvero.Common.Data
{
    public static class NameAndValuesGetHelper
    {
        /// <summary>
        /// The names and values of obj for an info or log listing, each name after "prefix.": its
        /// own list when it has one (<see cref="INameAndValuesGetMethod"/>, as every ConfigBase),
        /// else its public properties. A null obj gives none.
        /// </summary>
        public static KeyValueList<string, string> GetNameAndValues(object obj, string prefix)
        {
            if (!(obj is INameAndValuesGetMethod method)) return obj.GetDumpKeyValueList(prefix);
            var ret = new KeyValueList<string, string>();
            ret.AddRange(method.GetNameAndValues().Select(x => new System.Collections.Generic.KeyValuePair<string, string>(prefix.IsNullOrEmpty() ? x.Key : prefix + "." + x.Key, x.Value)));
            return ret;
        }
    }
}
