/*
 * Internal attribute that holds a byte array of flags; one constructor wraps a single byte and the
 * other stores a given array.
 */
using System;

namespace System.Runtime.CompilerServices
{
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Property | AttributeTargets.Field | AttributeTargets.Event | AttributeTargets.Parameter | AttributeTargets.GenericParameter | AttributeTargets.ReturnValue, AllowMultiple = false, Inherited = false)]
    internal sealed class NullableAttribute : System.Attribute
    {
        public readonly byte[] NullableFlags;
        public NullableAttribute(byte a) {
            // On this path NullableFlags always has length 1.
            NullableFlags = new []{ a };
        }

        /// <summary>
        /// Stores the caller's array reference without copying; a null argument leaves the field
        /// null.
        /// </summary>
        public NullableAttribute(byte[] a) { NullableFlags = a; }
    }
}
