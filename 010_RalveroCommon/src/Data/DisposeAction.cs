using System;

namespace Ralvero.Common.Data
{
    /// <summary>Runs an action when disposed, once: using (new DisposeAction(() => flag = false)) { ... }.</summary>
    public class DisposeAction : IDisposable
    {
        private Action action;

        public DisposeAction(Action action)
        {
            this.action = action;
        }

        public void Dispose()
        {
            var act = action;
            action = null;
            act?.Invoke();
        }
    }
}
