/*
 * Holds disposables added from any thread and disposes them in reverse order of adding when it is
 * itself disposed.
 */
using System;
using System.Collections.Generic;

namespace Ralvero.Common.Data
{
    /// <summary>
    /// Collects disposables and disposes them together, the last added first.
    /// </summary>
    public class DisposableManager : IDisposable
    {
        private List<IDisposable> Items { get; } = new List<IDisposable>();

        public T Add<T>(T item) where T : IDisposable
        {
            lock (Items)
                Items.Add(item);
            return item;
        }

        public void Dispose()
        {
            List<IDisposable> items;
            lock (Items)
            {
                // Copying and clearing the list under the lock lets disposal run outside the lock
                // and leaves nothing for a second Dispose; null items are skipped.
                items = new List<IDisposable>(Items);
                Items.Clear();
            }
            items.Reverse();
            foreach (var item in items)
                item?.Dispose();
        }
    }
}
