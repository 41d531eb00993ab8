using System;

namespace Ralvero.VALVARIO.KMV
{
    /// <summary>
    /// The state of the viewer's device work: the menu is usable only while it is not busy, and
    /// redraws on every change. The viewer itself starts no such work.
    /// </summary>
    public class DevMng
    {
        public event EventHandler ChangeState;

        public bool IsBusy { get; private set; }

        public bool Terminating { get; private set; }
    }
}
