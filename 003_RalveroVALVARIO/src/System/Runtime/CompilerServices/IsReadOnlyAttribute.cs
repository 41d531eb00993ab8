/*
 * Internal marker attribute for parameters, properties and return values, allowed once per target
 * and not inherited.
 */
using System;

namespace System.Runtime.CompilerServices
{
    [AttributeUsage(AttributeTargets.Parameter | AttributeTargets.Property | AttributeTargets.ReturnValue, AllowMultiple = false, Inherited = false)]
    internal sealed class IsReadOnlyAttribute : System.Attribute
    {
    }
}
