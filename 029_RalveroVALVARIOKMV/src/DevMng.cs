using System;

namespace Ralvero.VALVARIO.KMV
{
    /// <summary>
    /// The state of the viewer's background work: the menu is usable only while it is not busy, and
    /// redraws on every change.
    /// </summary>
    public class DevMng
    {
        public event EventHandler ChangeState;

        public bool IsBusy { get; private set; }

        public bool Terminating { get; private set; }

        public void SetBusy(bool busy)
        {
            IsBusy = busy;
            ChangeState?.Invoke(this, EventArgs.Empty);
        }

        public void Terminate()
        {
            Terminating = true;
            ChangeState?.Invoke(this, EventArgs.Empty);
        }
    }
}
