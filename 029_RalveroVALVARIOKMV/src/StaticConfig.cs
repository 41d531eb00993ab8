using System;

namespace Ralvero.VALVARIO.KMV
{
    /// <summary>The keys under which a search condition of type T stores column names.</summary>
    public static class StaticConfig<T>
    {
        /// <summary>A column's property name is its key: the other conditions store the sort column's property name as is.</summary>
        public static Func<string, string> GetKeyFunc2Str() => propertyName => propertyName;
    }
}
