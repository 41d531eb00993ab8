/*
 * Internal sealed marker attribute, allowed on any target and not inherited by derived types.
 */
using System;

namespace Microsoft.CodeAnalysis
{
    [System.AttributeUsage(AttributeTargets.All, Inherited = false)]
    internal sealed class EmbeddedAttribute : System.Attribute
    {
    }
}
