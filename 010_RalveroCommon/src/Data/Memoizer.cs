/*
 * Caches results of func by key, with a count limit and an age limit. Notes holds each result and
 * its time, and Order lists the keys oldest first for eviction. The lock covers only the
 * dictionary and list, and func runs outside it. Two threads missing the same key may therefore
 * both call func, and the later store wins.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Ralvero.Common.Data
{
    /// <summary>
    /// Remembers the results of func by key: at most MaxCount results (the oldest go first), each
    /// for at most MaxTime. KeyCreater turns an argument into the key (the argument itself by
    /// default).
    /// </summary>
    public class Memoizer<TArgs, TResult>
    {
        private class Note
        {
            public TResult Result;
            public DateTime Date;
        }

        private Func<TArgs, TResult> Func { get; }
        private Dictionary<object, Note> Notes { get; } = new Dictionary<object, Note>();
        /// <summary>
        /// Keys oldest first; a key stored again moves to the end, so eviction removes the least
        /// recently stored one.
        /// </summary>
        private LinkedList<object> Order { get; } = new LinkedList<object>();

        public Memoizer(Func<TArgs, TResult> func)
        {
            Func = func;
        }

        /// <summary>
        /// No limit by default.
        /// </summary>
        public int MaxCount { get; set; } = int.MaxValue;

        public TimeSpan MaxTime { get; set; } = TimeSpan.MaxValue;

        /// <summary>
        /// The key goes into a Dictionary, so with the default a null argument cannot be used as a
        /// key.
        /// </summary>
        public Func<TArgs, object> KeyCreater { get; set; } = x => x;

        public TResult Get(TArgs args)
        {
            var key = KeyCreater(args);
            lock (Notes)
            {
                // An expired note is not removed here; it is replaced after func runs again.
                if (Notes.TryGetValue(key, out var note) && DateTime.Now - note.Date <= MaxTime)
                    return note.Result;
            }
            var result = Func(args);
            lock (Notes)
            {
                // Removes the old position so each key appears once in Order, at the end.
                if (Notes.ContainsKey(key))
                    Order.Remove(key);
                Notes[key] = new Note { Result = result, Date = DateTime.Now };
                Order.AddLast(key);
                // Example: MaxCount 2 and keys a, b, c stored in turn leave b and c, because a is
                // dropped.
                while (Order.Count > MaxCount)
                {
                    Notes.Remove(Order.First.Value);
                    Order.RemoveFirst();
                }
            }
            return result;
        }

        public void Clear()
        {
            lock (Notes)
            {
                Notes.Clear();
                Order.Clear();
            }
        }
    }
}
