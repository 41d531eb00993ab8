using System;
using System.Globalization;
using System.Reflection;
using System.Resources;
using Ralvero.Common;

namespace Ralvero.Tests
{
    /// <summary>
    /// The string tables are empty in the build, so sheet names and column titles would be "" (EPPlus refuses an empty
    /// sheet name); this table answers each string with its own name, set on a ResStr property for one test.
    /// </summary>
    public sealed class NamesResStr : IDisposable
    {
        private class NamesResourceManager : ResourceManager
        {
            public override string GetString(string name) => name;
            public override string GetString(string name, CultureInfo culture) => name;
        }

        private readonly FieldInfo _field;
        private readonly object _before;

        /// <summary>Replaces the static ResStr property of owner (its backing field) until disposed.</summary>
        public NamesResStr(Type owner)
        {
            _field = owner.GetField("<ResStr>k__BackingField", BindingFlags.NonPublic | BindingFlags.Static);
            _before = _field.GetValue(null);
            _field.SetValue(null, New());
        }

        public static ResString New() => new ResString(new NamesResourceManager());

        public void Dispose() => _field.SetValue(null, _before);
    }
}
