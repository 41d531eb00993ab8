/*
 * Wraps an int so increments, decrements and reads from several threads see consistent values.
 */
using System.Threading;

namespace Ralvero.Common.Data
{
    /// <summary>
    /// A thread-safe counter.
    /// </summary>
    public class IntCounter
    {
        private int mValue;

        public int Value => Volatile.Read(ref mValue);

        /// <summary>
        /// Returns the value after the increment.
        /// </summary>
        public int Up() => Interlocked.Increment(ref mValue);

        public int Down() => Interlocked.Decrement(ref mValue);
    }
}
