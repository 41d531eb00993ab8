using System;

namespace Ralvero.Common.Data
{
    /// <summary>
    /// Runs an action every interval on a worker thread until cancelled; with runNow it also runs
    /// once at the start. A failing run is logged and the timer goes on.
    /// </summary>
    public partial class TimerWork : AsyncWork
    {
        public TimerWork()
        {
        }

        public TimerWork(TimeSpan interval, Action act) : this(interval, false, act)
        {
        }

        public TimerWork(TimeSpan interval, bool runNow, Action act)
        {
            Start(() =>
            {
                if (runNow)
                    Skin.ExceptionLog(act);
                while (!CancellationPending)
                {
                    CancelableSleep(interval);
                    if (!CancellationPending)
                        Skin.ExceptionLog(act);
                }
            });
        }

        private void CancelableSleep(TimeSpan interval)
        {
            var end = DateTime.Now + interval;
            while (!CancellationPending && DateTime.Now < end)
                System.Threading.Thread.Sleep(10);
        }
    }
}
