/*
 * Module-level attribute, allowed once per module, storing an int Version fixed at construction.
 */
using System;

namespace System.Runtime.CompilerServices
{
    [AttributeUsage(AttributeTargets.Module, AllowMultiple = false, Inherited = false)]
    internal sealed class RefSafetyRulesAttribute : System.Attribute
    {
        public readonly int Version;
        public RefSafetyRulesAttribute(int a) { this.Version = a; }
    }
}
