/*
 * A FIFO queue in which every operation locks the one inner Queue, so calls from several threads
 * do not interleave.
 */
using System.Collections.Generic;

namespace Ralvero.Common.Data
{
    public class ThreadSafeQueue<T>
    {
        private Queue<T> Items { get; } = new Queue<T>();

        public int Count
        {
            get { lock (Items) return Items.Count; }
        }

        public void Enqueue(T item)
        {
            lock (Items)
                Items.Enqueue(item);
        }

        /// <summary>
        /// When the queue is empty, returns false and sets item to default instead of throwing as
        /// Queue.Dequeue does.
        /// </summary>
        public bool TryDequeue(out T item)
        {
            lock (Items)
            {
                if (Items.Count > 0)
                {
                    item = Items.Dequeue();
                    return true;
                }
                item = default(T);
                return false;
            }
        }

        public List<T> DequeueAll()
        {
            lock (Items)
            {
                // Copying and clearing under one lock means an item enqueued by another thread
                // ends up either in this list or still in the queue, never lost.
                var list = new List<T>(Items);
                Items.Clear();
                return list;
            }
        }

        public void Clear()
        {
            lock (Items)
                Items.Clear();
        }
    }
}
