using System.Runtime.CompilerServices;
using Ralvero.Common.Data;

namespace Ralvero.Common
{
    public static partial class ObjectMixIn
    {
        /// <summary>
        /// The calling method of obj, as "this.Method()" inside it.
        /// </summary>
        public static MethodInfoLite Method(this object obj, [CallerMemberName] string name = "")
        {
            return new MethodInfoLite(obj.GetType().ImplementationName(), name);
        }
    }
}
