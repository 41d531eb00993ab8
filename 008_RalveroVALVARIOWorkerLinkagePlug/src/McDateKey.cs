/*
 * Immutable value pairing a machine identifier string with a date, both set only by the
 * constructor.
 */
using System;

namespace Ralvero.VALVARIO.WorkerLinkagePlugin
{
    struct McDateKey
    {
        public string McId { get; }
        public DateTime Date { get; }

        public McDateKey(string mcId, DateTime date)
        {
            McId = mcId;
            Date = date;
        }
    }
}
