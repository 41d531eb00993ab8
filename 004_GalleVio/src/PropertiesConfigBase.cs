using Ralvero.Common.Data;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace GalleVio
{
    /// <summary>
    /// A config whose public read-write properties are each kept in the ini under their own name, so
    /// CopyFrom, Clear, Clone and the config bytes take all of them. Missing keys take the values of
    /// a new object of the same type.
    /// </summary>
    public abstract class PropertiesConfigBase : ConfigBase
    {
        static readonly MethodInfo GetValueMethod = typeof(IniBase).GetMethods().Single(x => x.Name == nameof(IniBase.GetValue) && x.IsGenericMethod);
        static readonly MethodInfo SetValueMethod = typeof(IniBase).GetMethods().Single(x => x.Name == nameof(IniBase.SetValue) && x.IsGenericMethod);

        IEnumerable<PropertyInfo> Properties => GetType().GetProperties().Where(x => x.CanRead && x.CanWrite && x.GetIndexParameters().Length == 0);

        protected override bool ReadInner(IniBase ini)
        {
            var defaults = Activator.CreateInstance(GetType());
            foreach (var p in Properties)
                p.SetValue(this, GetValueMethod.MakeGenericMethod(p.PropertyType).Invoke(ini, new[] { p.Name, p.GetValue(defaults) }));
            return true;
        }

        protected override bool WriteInner(IniBase ini, bool all)
        {
            foreach (var p in Properties)
                SetValueMethod.MakeGenericMethod(p.PropertyType).Invoke(ini, new[] { p.Name, p.GetValue(this) });
            return true;
        }
    }
}
