using System;
using System.Windows.Forms;

namespace Ralvero.VALVARIO.KMV.Forms
{
    /// <summary>
    /// The debug screen that would fetch a machine's NC log. Which log, from where (the service has no call for NC logs)
    /// and what the screen shows is stated nowhere, so it stops with a message.
    /// </summary>
    internal class DebugGetNcLogForm : Form
    {
        public DebugGetNcLogForm() => throw new NotSupportedException("No source of NC logs is named: the service has no call for them.");
    }
}
