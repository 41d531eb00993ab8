/*
 * Dequeues and discards items from the front of a ConcurrentQueue while its Count exceeds the
 * adjusted limit.
 */
using System.Collections.Concurrent;

namespace Ralvero.Common.Data
{
	public static class ConcurrentQueueMixIn
	{
		public static void RemoveUnderCount<T>( this ConcurrentQueue<T> q, int count )
		{
			if ( q.IsNullOrEmpty() )
				return;

			count = count.ToOver( 0 );

			// Dequeuing from the head means the oldest items go first.
			while ( q.Count > count )
				q.TryDequeue( out _ );
		}
	}
}
