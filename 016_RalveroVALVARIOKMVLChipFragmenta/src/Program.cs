/*
 * Gives the library one resource-string lookup, bound to the embedded ResStr resources, and one
 * error helper.
 */
using System.Diagnostics.CodeAnalysis;
using System.Resources;
using Ralvero.Common;

namespace Ralvero.VALVARIO.KMVL
{
    using Common = Ralvero.Common.Data.Err.Common;

    /// <summary>The chip-fragmentation library's resource strings and errors.</summary>
    internal static class Program
    {
        public static ResString ResStr { get; } =
            new ResString(new ResourceManager("Ralvero.VALVARIO.KMVL.Resources.ResStr", typeof(Program).Assembly));

        /// <summary>
        /// DoesNotReturn lets callers' flow analysis treat this call as a throw.
        /// </summary>
        [DoesNotReturn]
        public static void ThrowException(string msg) => Common.ThrowException(msg);
    }
}
