namespace Ralvero.Common.Data
{
    /// <summary>
    /// Name/value pairs of an object for <see cref="INameAndValuesGetMethod"/>: its own list when it has one, else its public properties.
    /// </summary>
    public static class NameAndValuesGetHelper
    {
        public static KeyValueList<string, string> GetNameAndValues(object obj, string prefix)
        {
            if (obj is INameAndValuesGetMethod method)
            {
                var ret = new KeyValueList<string, string>();
                foreach (var x in method.GetNameAndValues())
                    ret.Add(prefix + "." + x.Key, x.Value);
                return ret;
            }
            return obj.GetDumpKeyValueList(prefix);
        }
    }
}
