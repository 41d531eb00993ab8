using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;
using System.Windows.Forms;

namespace Ralvero.Common.Data
{
    /// <summary>
    /// A cancelable worker thread. The work reads CancellationPending to stop; an exception ends
    /// the work and is kept in Error. Invoke runs an action on the worker between its DoActions
    /// calls.
    /// </summary>
    public partial class AsyncWork : ICancellationPending
    {
        private Thread mThread;
        private volatile bool mCancellationPending;
        private readonly Queue<Action> mActions = new Queue<Action>();

        public bool CancellationPending => mCancellationPending;

        public bool IsBusy => mThread != null && mThread.IsAlive;

        public Exception Error { get; private set; }

        public static AsyncWork StartNow(Action act)
        {
            var work = new AsyncWork();
            work.Start(act);
            return work;
        }

        public void Start(Action act) => StartNewThread(act, ApartmentState.MTA);

        public void StartNewThread(Action act, ApartmentState apartmentState)
        {
            mCancellationPending = false;
            Error = null;
            mThread = new Thread(() =>
            {
                try
                {
                    ThreadInfoManager.AddCurrentThread("AsyncWork " + act.GetFullName());
                    act();
                }
                catch (Exception ex)
                {
                    Error = ex;
                    Err.Common.SetErr(ex);
                }
            }) { IsBackground = true };
            mThread.SetApartmentState(apartmentState);
            mThread.Start();
        }

        public void Cancel() => mCancellationPending = true;

        public bool Wait() => Wait(false, -1);

        /// <summary>
        /// Waits up to msec (below zero: no limit) for the work to end; with doEvents the calling
        /// (UI) thread keeps pumping messages meanwhile. Returns false on timeout.
        /// </summary>
        public bool Wait(bool doEvents, double msec)
        {
            var sw = Stopwatch.StartNew();
            while (IsBusy)
            {
                if (msec >= 0 && sw.ElapsedMilliseconds > msec)
                    return false;
                Thread.Sleep(1);
                if (doEvents)
                    Application.DoEvents();
            }
            return true;
        }

        public bool CancelAndWait() => CancelAndWait(false, -1);

        public bool CancelAndWait(int msec) => CancelAndWait(false, msec);

        public bool CancelAndWait(TimeSpan timeout) => CancelAndWait(false, timeout.TotalMilliseconds);

        public bool CancelAndWait(bool doEvents, double msec)
        {
            Cancel();
            return Wait(doEvents, msec);
        }

        /// <summary>
        /// Runs act over and over until the work is cancelled, waiting interval between runs.
        /// </summary>
        public void CancelableWhile(Action act) => CancelableWhile(TimeSpan.Zero, act);

        public void CancelableWhile(TimeSpan interval, Action act)
        {
            while (!CancellationPending)
            {
                act();
                var sw = Stopwatch.StartNew();
                do
                {
                    Thread.Sleep(Math.Min(10, Math.Max(1, (int)interval.TotalMilliseconds)));
                } while (!CancellationPending && sw.Elapsed < interval);
            }
        }

        /// <summary>
        /// Runs the actions queued by Invoke; the work calls this from its loop.
        /// </summary>
        public void DoActions()
        {
            while (true)
            {
                Action act;
                lock (mActions)
                {
                    if (mActions.Count == 0)
                        return;
                    act = mActions.Dequeue();
                }
                act();
            }
        }

        public void Invoke(Action action) => Invoke<int>(() => { action(); return 0; });

        public TResult Invoke<TResult>(Func<TResult> func)
        {
            var result = default(TResult);
            Exception error = null;
            using (var done = new ManualResetEventSlim())
            {
                lock (mActions)
                {
                    mActions.Enqueue(() =>
                    {
                        try { result = func(); }
                        catch (Exception ex) { error = ex; }
                        finally { done.Set(); }
                    });
                }
                while (!done.Wait(10))
                {
                    if (!IsBusy)
                        throw new InvalidOperationException("AsyncWork is not running.");
                }
            }
            if (error != null)
                throw error;
            return result;
        }
    }
}
