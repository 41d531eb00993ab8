using System;
using System.Diagnostics;

namespace Ralvero.Common.Data
{
    /// <summary>
    /// A trace listener that passes each logged line on as an event, for in-process log viewers.
    /// </summary>
    public class TraceEventSender : TextWriterTraceListener
    {
        public event EventHandler<LogAddedEventArgs> LineWritten;

        public override void Write(string message)
        {
        }

        public override void WriteLine(string message)
        {
            LineWritten?.Invoke(this, new LogAddedEventArgs(message, false));
        }
    }
}
