/*
 * Holds one machine's operations in a private copy and takes its overall span from the first
 * operation's begin and the last operation's end, so the operations are treated as being in time
 * order.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Ralvero.VALVARIO.KMLib.Operation;

namespace Ralvero.VALVARIO.WorkerLinkagePlugin
{
	public class WorkUnit : IEnumerable<Operation>
	{
		private readonly List<Operation> _items;

		public DateTime BeginDate { get; }
		public DateTime EndDate { get; }

		public TimeSpan Duration => EndDate - BeginDate;

		public WorkUnit(IList<Operation> operations)
		{
			_items = new List<Operation>(operations);

			BeginDate = _items.FirstOrDefault()?.BeginDate ?? DateTime.MinValue;
			// With no operations both dates are DateTime.MinValue, so Duration is zero and
			// IsInside is always false.
			EndDate = _items.LastOrDefault()?.EndDate ?? DateTime.MinValue;
		}

		public bool IsInside(DateTime dateTime)
			=> BeginDate <= dateTime && dateTime < EndDate;

		public Operation IsInsideFirstOrDefault(DateTime dateTime)
			=> _items.FirstOrDefault(x => x.BeginDate <= dateTime && dateTime < x.EndDate);

		public IEnumerator<Operation> GetEnumerator()
			=> _items.GetEnumerator();

		IEnumerator IEnumerable.GetEnumerator()
			=> GetEnumerator();
	}
}
