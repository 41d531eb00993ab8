using System.Reflection;

namespace Ralvero.Common.Data
{
    /// <summary>
    /// Type and method name of a caller, for log categories (see ObjectMixIn.Method).
    /// </summary>
    public partial class MethodInfoLite
    {
        public MethodInfoLite(string typeName, string name)
        {
            TypeName = typeName ?? "";
            Name = name ?? "";
        }

        public MethodInfoLite(MethodBase method)
            : this(method.DeclaringType?.ImplementationName(), method.ImplementationName())
        {
        }

        public string TypeName { get; }
        public string Name { get; }

        public override string ToString() => TypeName + "." + Name;
    }
}
