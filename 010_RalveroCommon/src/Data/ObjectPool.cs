using System;
using System.Collections.Concurrent;

namespace Ralvero.Common.Data
{
    /// <summary>
    /// Objects made by create and lent out one caller at a time; a new one is made when all are
    /// in use.
    /// </summary>
    public class ObjectPool<T>
    {
        private Func<T> Create { get; }
        private ConcurrentBag<T> Items { get; } = new ConcurrentBag<T>();

        public ObjectPool(Func<T> create)
        {
            Create = create;
        }

        public TResult Use<TResult>(Func<T, TResult> func)
        {
            if (Items.TryTake(out var item).Not())
                item = Create();
            try
            {
                return func(item);
            }
            finally
            {
                Items.Add(item);
            }
        }
    }
}
