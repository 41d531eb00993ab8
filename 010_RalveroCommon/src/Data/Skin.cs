/*
 * Static helpers that each run a caller's delegate inside one extra behavior: showing or recording
 * errors, a delayed progress window, START/END timing logs, retries, string-named locks,
 * single-entry guards, timeouts and disposal. Most public overloads only adapt the delegate's
 * shape, for example turning an Action into a Func that returns a dummy 0 or true, so the real
 * work sits in a few core methods. The progress methods share three static counters: running
 * bodies, shown windows, and active ProgressDisable scopes. StartProgress starts a background
 * worker that shows a form only after a delay, and every caller must end that worker with
 * CancelAndWait on every path, as ProgressInner and ProgressAsyncInner do. Named locks and
 * single-entry flags live in two dictionaries keyed by string; entries are added on first use,
 * this class never removes them, and each dictionary is locked while it is read or changed.
 */
namespace Ralvero.Common.Data
{
    using Ralvero.Common.UI;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Diagnostics.CodeAnalysis;
    using System.Linq;
    using System.Reflection;
    using System.Threading;
    using System.Threading.Tasks;
    using System.Windows.Forms;

    public static class Skin
    {
        /// <summary>
        /// Delay in milliseconds before a progress window may appear. A body that finishes sooner
        /// never shows a window, because StartProgress returns quietly when it is canceled during
        /// this wait.
        /// </summary>
        private const int DefaultProgressDelayMsec = 400;

        public static bool ExceptionMsg(Action act) => 
            ExceptionMsg(null, act);

        /// <summary>
        /// Runs act and returns true. On any exception it shows an OK message box with either the
        /// exception or errMsg (errMsg wins when it is non-empty), calls SetCancel, and returns
        /// false, so the exception never reaches the caller.
        /// </summary>
        public static bool ExceptionMsg(string errMsg, Action act)
        {
            try
            {
                act();
                return true;
            }
            catch (Exception exception)
            {
                if (StringMixIn.IsNullOrEmpty(errMsg))
                {
                    Err.Common.ShowErrMsgBox(exception, MsgBoxButtons.OK);
                }
                else
                {
                    Err.Common.ShowErrMsgBox(errMsg, MsgBoxButtons.OK);
                }
                Err.Common.SetCancel();
                return false;
            }
        }

        /// <summary>
        /// Nesting depth of ProgressDisable scopes. While it is above zero, waiting progress
        /// workers hold off showing a window, and RefreshProgress hides any form that is already
        /// open.
        /// </summary>
        private static IntCounter ProgressDisableCounter { get; } = new IntCounter();

        /// <summary>
        /// Number of progress windows open at the moment. It is raised before the form thread
        /// starts and lowered after that thread ends. A non-cancelable progress waits while it is
        /// above zero, so those windows do not stack; a cancelable one ignores it.
        /// </summary>
        private static IntCounter ProgressFormCounter { get; } = new IntCounter();

        /// <summary>
        /// Number of progress bodies that are running, exposed through ProgressCount. When the body
        /// returns a plain Task, the count stays raised until that task completes.
        /// </summary>
        private static IntCounter ProgressCounter { get; } = new IntCounter();

        public static void Msg(string msg, Action act)
        {
            Msg<int>(msg, () => {
                act();
                return 0;
            });
        }

        /// <summary>
        /// func runs on the caller's thread while a TopMost MsgBox with no buttons is shown from a
        /// task started by Async. That task pumps messages roughly every millisecond until the
        /// finally sets close, then closes the box. func's result or exception passes through
        /// unchanged, and the box may appear late or not at all if func is very short.
        /// </summary>
        public static TResult Msg<TResult>(string msg, Func<TResult> func)
        {
            bool close = false;
            Async(delegate {
                MsgBox box = new MsgBox(msg, null, MsgBoxButtons.OK, MessageBoxIcon.None) {
                    Buttons = MsgBoxButtons.None,
                    TopMost = true
                };
                box.Show();
                while (!close)
                {
                    Thread.Sleep(1);
                    Application.DoEvents();
                }
                box.Close();
            });
            try
            {
                return func();
            }
            finally
            {
                close = true;
            }
        }

        /// <summary>
        /// Count of progress bodies running right now, across all threads.
        /// </summary>
        public static int ProgressCount =>
            ProgressCounter.Value;

        /// <summary>
        /// Core of the synchronous Progress and CancelableProgress overloads. It starts the delayed
        /// window, runs func with the shared args, then lowers the counter and stops the worker,
        /// waiting up to 500 msec. Only a TResult of exactly Task takes the deferred path; a
        /// Task&lt;T&gt; result matches the typeof check as false, so teardown runs as soon as func
        /// hands back the task.
        /// </summary>
        private static TResult ProgressInner<TResult>(string msg, int delayMsec, bool cancelable, SkinCancelableProgressFunc<TResult> func)
        {
            SkinCancelableProgressArgs args;
            AsyncWork work = StartProgress(msg, delayMsec, cancelable, out args);
            if (typeof(TResult) == typeof(Task))
            {
                Task task;
                try
                {
                    ProgressCounter.Up();
                    task = func(args) as Task;
                }
                catch
                {
                    // func threw before any task existed, so no continuation will run. The window
                    // must be torn down here before the exception is rethrown.
                    ProgressCounter.Down();
                    work.CancelAndWait(false, 500.0);
                    throw;
                }
                // The continuation tears down the window and returns the original task. Unwrap
                // then yields a task that ends with the original outcome (result, fault or
                // cancellation), but only after the counter and the window have been cleaned up.
                Task continuation = task.ContinueWith(_ => {
                    ProgressCounter.Down();
                    work.CancelAndWait(false, 500.0);
                    return task;
                }).Unwrap();
                return (TResult) (object) continuation;
            }
            try
            {
                ProgressCounter.Up();
                return func(args);
            }
            finally
            {
                ProgressCounter.Down();
                work.CancelAndWait(false, 500.0);
            }
        }

        /// <summary>
        /// Creates the args and starts a worker that takes these steps: it stops at once in a
        /// non-interactive session; it sleeps in 10 msec steps until delayMsec has passed; it waits
        /// until no ProgressDisable scope is active and, unless cancelable, no other window is
        /// open; then it runs a ProgressForm on its own STA thread. Canceling the returned worker
        /// during any wait ends it without a window; canceling it later closes the form.
        /// </summary>
        private static AsyncWork StartProgress(string msg, int delayMsec, bool cancelable, out SkinCancelableProgressArgs args)
        {
            bool cancellationPending = false;
            // args reads the captured flag, which the form thread overwrites on every pass. A body
            // that polls CancellationPending therefore sees the Cancel button about 10 msec later,
            // and never sees it if no window was ever shown.
            args = new SkinCancelableProgressArgs(() => cancellationPending);
            // An out parameter cannot be captured by a lambda in C#, so the form thread works
            // through this local copy of the same object.
            SkinCancelableProgressArgs argsInner = args;
            AsyncWork work = new AsyncWork();
            work.Start(delegate {
                ThreadMixIn.SetName(Thread.CurrentThread, "Progress");
                // Without an interactive session (for example, running as a service), no window is
                // ever created, and only the counters are kept. Mono reports every session as not
                // interactive, so there a display (DISPLAY set) counts as one.
                if (BoolMixIn.Not(Environment.UserInteractive || Environment.GetEnvironmentVariable("DISPLAY") != null))
                {
                    return;
                }
                // The same stopwatch times both the initial delay and the whole run, which feeds
                // the one-second check before the END log entry.
                Stopwatch sw = Stopwatch.StartNew();
                while (true)
                {
                    Thread.Sleep(10);
                    // Example with the default 400: a body that ends after 300 msec cancels the
                    // worker while it is still in this loop, so no form is ever created.
                    if (sw.ElapsedMilliseconds < delayMsec)
                    {
                        if (!work.CancellationPending)
                        {
                            continue;
                        }
                        return;
                    }
                    break;
                }
                while (true)
                {
                    Thread.Sleep(10);
                    // A window is shown only when no disable scope is active and either no other
                    // window is open or this progress is cancelable. A nested non-cancelable
                    // Progress inside a run whose window is showing waits here, and if it finishes
                    // first it never shows a window.
                    if ((ProgressDisableCounter.Value <= 0) && ((ProgressFormCounter.Value <= 0) | cancelable))
                    {
                        break;
                    }
                    if (work.CancellationPending)
                    {
                        return;
                    }
                }
                // The counter is raised before the form exists so that other workers polling the
                // condition above see this window at once.
                ProgressFormCounter.Up();
                try
                {
                    // The form is created and pumped on this dedicated thread. Its message loop is
                    // the DoEvents inside the polling loop, which also copies Message, BarStyle
                    // and Value from args every 10 msec.
                    Thread progressThread = new Thread(delegate () {
                        ProgressForm lpfrm = new ProgressForm();
                        lpfrm.ChangeToBorderlessStyle();
                        lpfrm.Message = msg;
                        lpfrm.BarStyle = argsInner.BarStyle;
                        lpfrm.CancelButtonVisible = cancelable;
                        lpfrm.TopMost = true;
                        lpfrm.Show();
                        // Applies the current disable state to the new form, in case a
                        // ProgressDisable scope began after the wait above ended.
                        RefreshProgress();
                        while (!work.CancellationPending)
                        {
                            Thread.Sleep(10);
                            // A null Message leaves the form's text as it is, so bodies that never
                            // set Message keep msg.
                            if (argsInner.Message != null)
                            {
                                lpfrm.Message = argsInner.Message;
                            }
                            lpfrm.BarStyle = argsInner.BarStyle;
                            lpfrm.Value = argsInner.Value;
                            Application.DoEvents();
                            // The form's cancel state is published to the flag that
                            // args.CancellationPending reads.
                            cancellationPending = lpfrm.CancellationPending;
                        }
                        lpfrm.Close();
                        // Only runs that last longer than one second, counted from the start of
                        // the delay, get an END log entry.
                        if (sw.Elapsed > IntMixIn.Sec(1))
                        {
                            Ralvero.Common.Data.Log.Add("Progress", $"END {sw.ElapsedMilliseconds}msec {msg}", false);
                        }
                    });
                    // WinForms forms need an STA thread. IsBackground keeps this thread from
                    // holding the process open.
                    progressThread.SetApartmentState(ApartmentState.STA);
                    progressThread.IsBackground = true;
                    ThreadMixIn.SetName(progressThread, "Progress2");
                    progressThread.Start();
                    // The worker keeps pumping until the form thread exits, so the form counter in
                    // the finally drops only after the form has closed.
                    while (progressThread.IsAlive)
                    {
                        Thread.Sleep(10);
                        Application.DoEvents();
                    }
                }
                finally
                {
                    ProgressFormCounter.Down();
                }
            });
            return work;
        }

        /// <summary>
        /// Non-cancelable progress: the form has no Cancel button and waits behind any window that
        /// is already open. Overloads without delayMsec use DefaultProgressDelayMsec.
        /// </summary>
        public static void Progress(string msg, Action act)
        {
            ProgressInner<int>(msg, DefaultProgressDelayMsec, false, _ => {
                act();
                return 0;
            });
        }

        public static TResult Progress<TResult>(string msg, Func<TResult> func) => 
            ProgressInner<TResult>(msg, DefaultProgressDelayMsec, false, _ => func());

        public static void Progress(string msg, int delayMsec, Action act)
        {
            ProgressInner<int>(msg, delayMsec, false, _ => {
                act();
                return 0;
            });
        }

        public static TResult Progress<TResult>(string msg, int delayMsec, Func<TResult> func) => 
            ProgressInner<TResult>(msg, delayMsec, false, _ => func());

        /// <summary>
        /// The SkinProgressAction and SkinProgressFunc overloads pass the shared args object to the
        /// body, so values the body sets on it are copied to the form by the polling loop.
        /// </summary>
        public static void Progress(string msg, SkinProgressAction act)
        {
            ProgressInner<int>(msg, DefaultProgressDelayMsec, false, args => {
                act(args);
                return 0;
            });
        }

        public static TResult Progress<TResult>(string msg, SkinProgressFunc<TResult> func) => 
            ProgressInner<TResult>(msg, DefaultProgressDelayMsec, false, args => func(args));

        public static void Progress(string msg, int delayMsec, SkinProgressAction act)
        {
            ProgressInner<int>(msg, delayMsec, false, args => {
                act(args);
                return 0;
            });
        }

        public static TResult Progress<TResult>(string msg, int delayMsec, SkinProgressFunc<TResult> func) => 
            ProgressInner<TResult>(msg, delayMsec, false, args => func(args));

        public static void ProgressDisable(Action act)
        {
            ProgressDisable<int>(() => {
                act();
                return 0;
            });
        }

        /// <summary>
        /// Raises the disable count and hides open progress windows for the length of func, then
        /// lowers the count and refreshes again. Windows come back only when the outermost of
        /// several nested scopes ends, and workers still waiting do not show a window while a scope
        /// is active.
        /// </summary>
        public static TResult ProgressDisable<TResult>(Func<TResult> func)
        {
            try
            {
                ProgressDisableCounter.Up();
                RefreshProgress();
                return func();
            }
            finally
            {
                ProgressDisableCounter.Down();
                RefreshProgress();
            }
        }

        /// <summary>
        /// Sets each open ProgressForm visible only when no disable scope is active. Invoke runs
        /// the change on the form's own thread, because these forms belong to the progress threads.
        /// Any exception is swallowed, so a failure here never reaches the caller.
        /// </summary>
        private static void RefreshProgress()
        {
            ExceptionIgnore(delegate {
                foreach (Form frm in Application.OpenForms)
                {
                    if (BoolMixIn.Not(frm is ProgressForm))
                    {
                        continue;
                    }
                    bool visible = ProgressDisableCounter.Value <= 0;
                    if (frm.Visible != visible)
                    {
                        frm.Invoke(new System.Func<bool>(() => frm.Visible = visible));
                    }
                }
            });
        }

        /// <summary>
        /// Cancelable progress: the form shows a Cancel button and may appear even while another
        /// window is open. Cancel only sets args.CancellationPending, so the body has to poll it
        /// and stop on its own.
        /// </summary>
        public static void CancelableProgress(string msg, SkinCancelableProgressAction act)
        {
            ProgressInner<int>(msg, DefaultProgressDelayMsec, true, args => {
                act(args);
                return 0;
            });
        }

        public static TResult CancelableProgress<TResult>(string msg, SkinCancelableProgressFunc<TResult> func) => 
            ProgressInner<TResult>(msg, DefaultProgressDelayMsec, true, func);

        public static void CancelableProgress(string msg, int delayMsec, SkinCancelableProgressAction act)
        {
            ProgressInner<int>(msg, delayMsec, true, args => {
                act(args);
                return 0;
            });
        }

        public static TResult CancelableProgress<TResult>(string msg, int delayMsec, SkinCancelableProgressFunc<TResult> func) => 
            ProgressInner<TResult>(msg, delayMsec, true, func);

        public static void ForcedCancelableProgress(string msg, SkinCancelableProgressAction act)
        {
            ForcedCancelableProgress(msg, DefaultProgressDelayMsec, act);
        }

        public static TResult ForcedCancelableProgress<TResult>(string msg, SkinCancelableProgressFunc<TResult> func) => 
            ForcedCancelableProgress<TResult>(msg, DefaultProgressDelayMsec, func);

        public static void ForcedCancelableProgress(string msg, int delayMsec, SkinCancelableProgressAction act)
        {
            ForcedCancelableProgress<bool>(msg, delayMsec, args => {
                act(args);
                return true;
            });
        }

        /// <summary>
        /// Wraps func so that Cancel takes effect without func's cooperation. func runs through
        /// Async, and this wrapper polls every millisecond; when cancellation is pending it calls
        /// Err.Common.ThrowCancel, while the task goes on running and its result is dropped. A
        /// faulted task rethrows its first inner exception, and a successful one returns its
        /// result.
        /// </summary>
        public static TResult ForcedCancelableProgress<TResult>(string msg, int delayMsec, SkinCancelableProgressFunc<TResult> func)
        {
            SkinCancelableProgressFunc<TResult> forcedFunc = delegate (SkinCancelableProgressArgs cancel) {
                Task<TResult> task = Async<TResult>(() => func(cancel));
                while (true)
                {
                    if (!task.IsCompleted)
                    {
                        if (cancel.CancellationPending)
                        {
                            Err.Common.ThrowCancel();
                        }
                        TimeSpanMixIn.Sleep(IntMixIn.MSec(1));
                        continue;
                    }
                    if (task.IsFaulted)
                    {
                        throw task.Exception.InnerExceptions.First<Exception>();
                    }
                    return task.Result;
                }
            };
            return CancelableProgress<TResult>(msg, delayMsec, forcedFunc);
        }

        /// <summary>
        /// Waits DefaultProgressDelayMsec (400 msec), the same default delay as the synchronous overloads.
        /// </summary>
        public static Task ProgressAsync(string msg, Func<Task> act) => 
            ProgressAsync(msg, IntMixIn.MSec(DefaultProgressDelayMsec), act);

        public static Task<TResult> ProgressAsync<TResult>(string msg, Func<Task<TResult>> func) => 
            ProgressAsync<TResult>(msg, IntMixIn.MSec(DefaultProgressDelayMsec), func);

        /// <summary>
        /// The ProgressAsync overloads are non-cancelable. getResult is called only once the body's
        /// task has completed successfully, so the cast and .Result do not block; the plain Task
        /// forms use object and produce null.
        /// </summary>
        public static Task ProgressAsync(string msg, TimeSpan delay, Func<Task> act) => 
            ProgressAsyncInner<object>(msg, delay, false, _ => act(), _ => null);

        public static Task<TResult> ProgressAsync<TResult>(string msg, TimeSpan delay, Func<Task<TResult>> func) => 
            ProgressAsyncInner<TResult>(msg, delay, false, _ => func(), t => ((Task<TResult>) t).Result);

        public static Task ProgressAsync(string msg, Func<SkinProgressArgs, Task> act) => 
            ProgressAsync(msg, IntMixIn.MSec(DefaultProgressDelayMsec), act);

        public static Task<TResult> ProgressAsync<TResult>(string msg, Func<SkinProgressArgs, Task<TResult>> func) => 
            ProgressAsync<TResult>(msg, IntMixIn.MSec(DefaultProgressDelayMsec), func);

        public static Task ProgressAsync(string msg, TimeSpan delay, Func<SkinProgressArgs, Task> act) => 
            ProgressAsyncInner<object>(msg, delay, false, args => act(args), _ => null);

        public static Task<TResult> ProgressAsync<TResult>(string msg, TimeSpan delay, Func<SkinProgressArgs, Task<TResult>> func) => 
            ProgressAsyncInner<TResult>(msg, delay, false, args => func(args), t => ((Task<TResult>) t).Result);

        /// <summary>
        /// CancelableProgressAsync uses the same core with cancelable true, so the body gets the
        /// args object with a live CancellationPending.
        /// </summary>
        public static Task CancelableProgressAsync(string msg, Func<SkinCancelableProgressArgs, Task> act) => 
            CancelableProgressAsync(msg, IntMixIn.MSec(DefaultProgressDelayMsec), act);

        public static Task<TResult> CancelableProgressAsync<TResult>(string msg, Func<SkinCancelableProgressArgs, Task<TResult>> func) => 
            CancelableProgressAsync<TResult>(msg, IntMixIn.MSec(DefaultProgressDelayMsec), func);

        public static Task CancelableProgressAsync(string msg, TimeSpan delay, Func<SkinCancelableProgressArgs, Task> act) => 
            ProgressAsyncInner<object>(msg, delay, true, act, _ => null);

        public static Task<TResult> CancelableProgressAsync<TResult>(string msg, TimeSpan delay, Func<SkinCancelableProgressArgs, Task<TResult>> func) => 
            ProgressAsyncInner<TResult>(msg, delay, true, args => func(args), t => ((Task<TResult>) t).Result);

        /// <summary>
        /// Asynchronous counterpart of ProgressInner that reports through a TaskCompletionSource
        /// and never throws to the caller. A synchronous throw, or a null task, ends the progress
        /// at once and returns a faulted task. Otherwise a continuation ends the progress first,
        /// then copies every inner exception, the cancellation, or the result.
        /// </summary>
        private static Task<TResult> ProgressAsyncInner<TResult>(string msg, TimeSpan delay, bool cancelable, Func<SkinCancelableProgressArgs, Task> func, Func<Task, TResult> getResult)
        {
            SkinCancelableProgressArgs progressArgs;
            TaskCompletionSource<TResult> tcs = new TaskCompletionSource<TResult>();
            // The delay is cut to whole milliseconds by the int cast; for example, 1.9 msec
            // becomes 1.
            AsyncWork work = StartProgress(msg, (int) delay.TotalMilliseconds, cancelable, out progressArgs);
            Action end = delegate {
                ProgressCounter.Down();
                work.CancelAndWait(false, 500.0);
            };
            Task task = null;
            try
            {
                ProgressCounter.Up();
                task = func(progressArgs);
                if (task == null)
                {
                    throw new InvalidOperationException("ProgressAsync : メソッドがnullのTaskを返しました。");
                }
            }
            catch (Exception exception)
            {
                end();
                tcs.SetException(exception);
                return tcs.Task;
            }
            Action<Task> continuationAction = delegate (Task t) {
                try
                {
                    end();
                }
                catch (Exception exception)
                {
                    // If teardown itself throws, that exception becomes the outcome, and the
                    // body's own outcome is dropped.
                    tcs.TrySetException(exception);
                    return;
                }
                if (t.IsFaulted)
                {
                    tcs.TrySetException(t.Exception.InnerExceptions);
                }
                else if (t.IsCanceled)
                {
                    tcs.TrySetCanceled();
                }
                else
                {
                    tcs.TrySetResult(getResult(t));
                }
            };
            // ContinueWith would otherwise run on TaskScheduler.Current. Naming
            // TaskScheduler.Default keeps the teardown, which may wait up to 500 msec, off
            // whatever scheduler the caller is using.
            task.ContinueWith(continuationAction, CancellationToken.None, TaskContinuationOptions.None, TaskScheduler.Default);
            return tcs.Task;
        }

        /// <summary>
        /// Maps each lock name to a monitor object created on first use, so equal strings share one
        /// lock even when they are different string instances.
        /// </summary>
        private static Dictionary<string, object> StrLockObjs { get; } = new Dictionary<string, object>();

        /// <summary>
        /// Maps each single-entry key to whether some call is inside it right now.
        /// </summary>
        private static Dictionary<string, bool> SingleEntryFlags { get; } = new Dictionary<string, bool>();

        /// <summary>
        /// C# runs the static constructor before any member of Skin is first used, so Program.Init
        /// always runs before the first helper call.
        /// </summary>
        static Skin()
        {
            Program.Init();
        }

        public static TResult Result<TResult>(Action act) => 
            Result<TResult>(default(TResult), act);

        /// <summary>
        /// Runs act and returns the given value, which lets a statement be used where an expression
        /// is needed.
        /// </summary>
        public static TResult Result<TResult>(TResult result, Action act)
        {
            act();
            return result;
        }

        public static TResult Result<TResult>(Func<TResult> func) => 
            Result<TResult>(default(TResult), func);

        /// <summary>
        /// func's own return value is thrown away; for example, Result(5, () =&gt; 7) returns 5.
        /// </summary>
        public static TResult Result<TResult>(TResult result, Func<TResult> func)
        {
            func();
            return result;
        }

        public static void Log(Action act) => Log("", act);

        public static void Log(string msg, Action act)
        {
            Log<int>(string.Empty, msg, _ => {
                act();
                return 0;
            });
        }

        public static TResult Log<TResult>(string msg, Func<TResult> func) => 
            Log<TResult>(string.Empty, msg, _ => func());

        public static void Log(string msg, SkinLogAction act)
        {
            Log<int>(string.Empty, msg, args => {
                act(args);
                return 0;
            });
        }

        public static TResult Log<TResult>(string msg, SkinLogFunc<TResult> func) => 
            Log<TResult>(string.Empty, msg, func);

        public static void Log(string category, string msg, Action act)
        {
            Log<int>(category, msg, _ => {
                act();
                return 0;
            });
        }

        public static TResult Log<TResult>(string category, string msg, Func<TResult> func) => 
            Log<TResult>(category, msg, _ => func());

        public static void Log(string category, string msg, SkinLogAction act)
        {
            Log<int>(category, msg, args => {
                act(args);
                return 0;
            });
        }

        /// <summary>
        /// Core of every Log overload. It writes "msg START" under category, runs func, then writes
        /// "msg END Time=…msec Cpu=…msec" with wall time and processor time. An exception is
        /// recorded with SetErr and rethrown, and END is written in all cases. For a plain Task
        /// result, END and any fault, reduced to its first inner exception, are recorded when the
        /// task completes.
        /// </summary>
        public static TResult Log<TResult>(string category, string msg, SkinLogFunc<TResult> func)
        {
            Stopwatch sw = Stopwatch.StartNew();
            SkinLogArgs args = new SkinLogArgs(category, msg, sw);
            Ralvero.Common.Data.Log.Add(category, msg + " START", false);
            ThreadProcessorStopwatch processorSw = ThreadProcessorStopwatch.StartNew();
            Action addEndLog = delegate {
                // Example: msg "Load" with 120 msec elapsed and 35.5 msec of processor time gives
                // "Load END Time=120msec Cpu=35.5msec". Cpu is a double, so it may have a
                // fraction.
                Ralvero.Common.Data.Log.Add(category, string.Format("{0} END Time={1}msec Cpu={2}msec", msg, sw.ElapsedMilliseconds, processorSw.Elapsed.TotalMilliseconds), false);
            };
            if (typeof(TResult) == typeof(Task))
            {
                Task task;
                try
                {
                    task = func(args) as Task;
                }
                catch (Exception exception)
                {
                    Err.Common.SetErr(exception);
                    addEndLog();
                    throw;
                }
                // The body's task is replaced by an unwrapped proxy. The caller's task completes
                // only after the fault has been recorded and END has been written, and it keeps
                // the original outcome.
                task = task.ContinueWith(t => {
                    if (t.IsFaulted)
                    {
                        Err.Common.SetErr(t.Exception.InnerExceptions.First<Exception>());
                    }
                    addEndLog();
                    return t;
                }).Unwrap();
                return (TResult) (object) task;
            }
            try
            {
                return func(args);
            }
            catch (Exception exception2)
            {
                Err.Common.SetErr(exception2);
                throw;
            }
            finally
            {
                addEndLog();
            }
        }

        public static void Log(MethodBase method, string msg, Action act)
        {
            Log<int>(method, msg, _ => {
                act();
                return 0;
            });
        }

        public static TResult Log<TResult>(MethodBase method, string msg, Func<TResult> func) => 
            Log<TResult>(method, msg, _ => func());

        public static void Log(MethodBase method, string msg, SkinLogAction act)
        {
            Log<int>(method, msg, args => {
                act(args);
                return 0;
            });
        }

        /// <summary>
        /// A null method falls back to an empty category. Otherwise the category is the
        /// implementation name of the declaring type, and the method name is put before msg, with a
        /// space only when msg is non-empty: Save with "x" gives "Save x", and Save with "" gives
        /// "Save".
        /// </summary>
        public static TResult Log<TResult>(MethodBase method, string msg, SkinLogFunc<TResult> func)
        {
            if (method == null)
            {
                return Log<TResult>(string.Empty, msg, func);
            }
            string name = TypeMixIn.ImplementationName(method.DeclaringType);
            msg = MethodBaseMixIn.ImplementationName(method) + (StringMixIn.IsNullOrEmpty(msg) ? "" : " ") + msg;
            return Log<TResult>(name, msg, func);
        }

        public static void Log(MethodInfoLite method, Action act) => Log(method, "", act);

        public static void Log(MethodInfoLite method, string msg, Action act)
        {
            Log<int>(method, msg, _ => {
                act();
                return 0;
            });
        }

        public static TResult Log<TResult>(MethodInfoLite method, string msg, Func<TResult> func) => 
            Log<TResult>(method, msg, _ => func());

        public static void Log(MethodInfoLite method, string msg, SkinLogAction act)
        {
            Log<int>(method, msg, args => {
                act(args);
                return 0;
            });
        }

        /// <summary>
        /// Same naming as the MethodBase overload, but it uses the TypeName and Name carried by
        /// MethodInfoLite.
        /// </summary>
        public static TResult Log<TResult>(MethodInfoLite method, string msg, SkinLogFunc<TResult> func)
        {
            string typeName = method.TypeName;
            msg = method.Name + (StringMixIn.IsNullOrEmpty(msg) ? "" : " ") + msg;
            return Log<TResult>(typeName, msg, func);
        }

        /// <summary>
        /// Public Retry overloads without a delay retry at once. The int count and the SkinRetry
        /// delegates receive the attempt index, starting at 0.
        /// </summary>
        public static void Retry(int max, Action act)
        {
            int count = 0;
            Retry<int>(max, ref count, IntMixIn.Sec(0), delegate (int _) {
                act();
                return 0;
            });
        }

        public static TResult Retry<TResult>(int max, Func<TResult> func)
        {
            int count = 0;
            return Retry<TResult>(max, ref count, IntMixIn.Sec(0), _ => func());
        }

        public static void Retry(int max, SkinRetryAction act)
        {
            int count = 0;
            Retry<int>(max, ref count, IntMixIn.Sec(0), delegate (int index) {
                act(index);
                return 0;
            });
        }

        public static TResult Retry<TResult>(int max, SkinRetryFunc<TResult> func)
        {
            int count = 0;
            return Retry<TResult>(max, ref count, IntMixIn.Sec(0), func);
        }

        /// <summary>
        /// The ref count overloads let the caller read afterwards which attempt index succeeded or
        /// last failed.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public static void Retry(int max, ref int count, Action act)
        {
            Retry<int>(max, ref count, IntMixIn.Sec(0), delegate (int _) {
                act();
                return 0;
            });
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public static TResult Retry<TResult>(int max, ref int count, Func<TResult> func) => 
            Retry<TResult>(max, ref count, IntMixIn.Sec(0), _ => func());

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public static void Retry(int max, TimeSpan delay, Action act)
        {
            int count = 0;
            Retry<int>(max, ref count, delay, delegate (int _) {
                act();
                return 0;
            });
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public static TResult Retry<TResult>(int max, TimeSpan delay, Func<TResult> func)
        {
            int count = 0;
            return Retry<TResult>(max, ref count, delay, _ => func());
        }

        /// <summary>
        /// Tries func with count = 0, 1, …, max, so up to max + 1 attempts. Each failure is
        /// recorded with SetErr and followed by a sleep of delay, except the last failure, which is
        /// rethrown. Example with max = 2: failures at 0 and 1 each sleep, and a failure at 2
        /// propagates.
        /// </summary>
        private static TResult Retry<TResult>(int max, ref int count, TimeSpan delay, SkinRetryFunc<TResult> func)
        {
            count = 0;
            while (count <= max)
            {
                try
                {
                    return func(count);
                }
                catch (Exception exception)
                {
                    Err.Common.SetErr(exception);
                    if (count >= max)
                    {
                        throw;
                    }
                    TimeSpanMixIn.Sleep(delay);
                }
                count++;
            }
            // Reached only when max is negative, because then the loop body never runs.
            throw new Exception("Retry Exception");
        }

        public static void Dispose(SkinDisposeAction act)
        {
            Dispose<int>(delegate (DisposableManager mng) {
                act(mng);
                return 0;
            });
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public static void Dispose(DisposableManager manager, Action act)
        {
            Dispose<int>(manager, _ => {
                act();
                return 0;
            });
        }

        /// <summary>
        /// Creates a new DisposableManager for the call. Everything the body registers on it is
        /// disposed when the body ends.
        /// </summary>
        public static TResult Dispose<TResult>(SkinDisposeFunc<TResult> func) => 
            Dispose<TResult>(new DisposableManager(), func);

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public static TResult Dispose<TResult>(DisposableManager manager, Func<TResult> func) => 
            Dispose<TResult>(manager, _ => func());

        /// <summary>
        /// The manager is disposed after func even when func throws.
        /// </summary>
        private static TResult Dispose<TResult>(DisposableManager manager, SkinDisposeFunc<TResult> func)
        {
            try
            {
                return func(manager);
            }
            finally
            {
                manager.Dispose();
            }
        }

        public static void True(ref bool value, Action act)
        {
            True<int>(ref value, () => {
                act();
                return 0;
            });
        }

        /// <summary>
        /// Sets value to true for the length of func and to false afterwards, whatever it held
        /// before. If an inner call uses the same flag, it resets the flag to false while the outer
        /// call is still running.
        /// </summary>
        public static TResult True<TResult>(ref bool value, Func<TResult> func)
        {
            value = true;
            try
            {
                return func();
            }
            finally
            {
                value = false;
            }
        }

        public static void True(System.Action<bool> setBoolAction, Action act)
        {
            True<int>(setBoolAction, () => {
                act();
                return 0;
            });
        }

        /// <summary>
        /// Same as the ref form, but through a setter, which lets properties or other shared state
        /// serve as the flag.
        /// </summary>
        public static TResult True<TResult>(System.Action<bool> setBoolAction, Func<TResult> func)
        {
            setBoolAction(true);
            try
            {
                return func();
            }
            finally
            {
                setBoolAction(false);
            }
        }

        public static void CancelableLock(object lockObj, ICancellationPending cancel, Action act)
        {
            CancelableLock<int>(lockObj, cancel, () => {
                act();
                return 0;
            });
        }

        /// <summary>
        /// Tries to enter the lock in 100 msec waits, checking cancel after each wait that fails.
        /// When cancel is pending it returns default without running func, so the caller cannot
        /// tell that case from func returning default. A string key maps to the shared named lock
        /// object.
        /// </summary>
        public static TResult CancelableLock<TResult>(object lockObj, ICancellationPending cancel, Func<TResult> func)
        {
            if (lockObj is string)
            {
                lockObj = GetLockObj((string) lockObj);
            }
            while (true)
            {
                // cancel is checked only after a failed wait, so a free lock is still taken even
                // when cancellation is already pending.
                if (Monitor.TryEnter(lockObj, 100))
                {
                    break;
                }
                if (cancel.CancellationPending)
                {
                    return default(TResult);
                }
            }
            try
            {
                return func();
            }
            finally
            {
                Monitor.Exit(lockObj);
            }
        }

        public static void Lock(object lockObj, Action act)
        {
            Lock<int>(lockObj, () => {
                act();
                return 0;
            });
        }

        /// <summary>
        /// A string is swapped for its named lock object; any other object is locked directly. The
        /// lock is a Monitor, so the same thread can enter it again.
        /// </summary>
        public static TResult Lock<TResult>(object lockObj, Func<TResult> func)
        {
            if (lockObj is string)
            {
                lockObj = GetLockObj((string) lockObj);
            }
            lock (lockObj)
            {
                return func();
            }
        }

        public static void LockByStr(string str, Action act)
        {
            Lock(str, act);
        }

        public static TResult LockByStr<TResult>(string str, Func<TResult> func) => 
            Lock<TResult>(str, func);

        /// <summary>
        /// The check and the insert happen under one dictionary lock, so two threads asking for a
        /// new name always get the same object.
        /// </summary>
        private static object GetLockObj(string str)
        {
            lock (StrLockObjs)
            {
                if (BoolMixIn.Not(StrLockObjs.ContainsKey(str)))
                {
                    StrLockObjs.Add(str, new object());
                }
                return StrLockObjs[str];
            }
        }

        /// <summary>
        /// Returns false for a name never used, without creating an entry. Otherwise it probes with
        /// a zero-wait TryEnter. Monitor is reentrant, so a thread that already holds the lock gets
        /// false, and the answer is only a snapshot that can change right after.
        /// </summary>
        public static bool IsLocked(string str)
        {
            lock (StrLockObjs)
            {
                if (BoolMixIn.Not(StrLockObjs.ContainsKey(str)))
                {
                    return false;
                }
            }
            object lockObj = GetLockObj(str);
            if (Monitor.TryEnter(lockObj))
            {
                Monitor.Exit(lockObj);
                return false;
            }
            return true;
        }

        public static void TryLock(object lockObj, Action act)
        {
            TryLock(lockObj, 0, act);
        }

        /// <summary>
        /// act runs only if the lock is taken within msecTimeout milliseconds. Otherwise it is
        /// skipped without any sign to the caller. With 0 the lock is tried once without waiting.
        /// </summary>
        public static void TryLock(object lockObj, int msecTimeout, Action act)
        {
            if (lockObj is string)
            {
                lockObj = GetLockObj((string) lockObj);
            }
            if (Monitor.TryEnter(lockObj, msecTimeout))
            {
                try
                {
                    act();
                }
                finally
                {
                    Monitor.Exit(lockObj);
                }
            }
        }

        /// <summary>
        /// A flag-based guard, not a thread-owned lock. Any second entry with the same key,
        /// including a recursive one on the same thread, returns default at once without running
        /// func. The flag is cleared in the finally.
        /// </summary>
        public static TResult TrySingleEntry<TResult>(string str, Func<TResult> func)
        {
            if (!TrySingleEnterInner(str))
            {
                return default(TResult);
            }
            try
            {
                return func();
            }
            finally
            {
                ExitSingleEnter(str);
            }
        }

        public static void TrySingleEntry(string str, Action act)
        {
            TrySingleEntry<bool>(str, delegate {
                act();
                return true;
            });
        }

        /// <summary>
        /// Test-and-set under the dictionary lock: an entry starting at false is created on first
        /// use, then true is returned only if the flag was clear.
        /// </summary>
        private static bool TrySingleEnterInner(string str)
        {
            lock (SingleEntryFlags)
            {
                if (BoolMixIn.Not(SingleEntryFlags.ContainsKey(str)))
                {
                    SingleEntryFlags.Add(str, false);
                }
                if (SingleEntryFlags[str])
                {
                    return false;
                }
                SingleEntryFlags[str] = true;
                return true;
            }
        }

        private static void ExitSingleEnter(string str)
        {
            lock (SingleEntryFlags)
            {
                if (BoolMixIn.Not(SingleEntryFlags.ContainsKey(str)))
                {
                    return;
                }
                SingleEntryFlags[str] = false;
            }
        }

        /// <summary>
        /// Starts act through Task.Factory.StartNew and registers the thread with a name built from
        /// the delegate. An exception is logged and then rethrown, which faults the returned task.
        /// </summary>
        public static Task Async(Action act) => 
            Task.Factory.StartNew(delegate {
                try
                {
                    ThreadInfoManager.AddCurrentThread("Skin.Async " + DelegateMixIn.GetFullName(act));
                    act();
                }
                catch (Exception exception)
                {
                    Ralvero.Common.Data.Log.Add("Skin.Async Exception", false);
                    Ralvero.Common.Data.Log.Add(exception);
                    throw;
                }
            });

        public static Task<TResult> Async<TResult>(Func<TResult> func) => 
            Task.Factory.StartNew<TResult>(delegate {
                try
                {
                    ThreadInfoManager.AddCurrentThread("Skin.Async " + DelegateMixIn.GetFullName(func));
                    return func();
                }
                catch (Exception exception)
                {
                    Ralvero.Common.Data.Log.Add("Skin.Async Exception", false);
                    Ralvero.Common.Data.Log.Add(exception);
                    throw;
                }
            });

        public static bool ExceptionResult(Action act) => 
            ExceptionResult(null, act);

        public static bool ExceptionResult(string errMsg, Action act) => 
            ExceptionResult<int>(out int num, errMsg, delegate {
                act();
                return 0;
            });

        public static bool ExceptionResult<TResult>(out TResult result, Func<TResult> func) => 
            ExceptionResult<TResult>(out result, null, func);

        /// <summary>
        /// result stays default on failure. The error is recorded with SetErr, using errMsg when it
        /// is non-empty; no dialog is shown, unlike ExceptionMsg.
        /// </summary>
        public static bool ExceptionResult<TResult>(out TResult result, string errMsg, Func<TResult> func)
        {
            result = default(TResult);
            try
            {
                result = func();
                return true;
            }
            catch (Exception exception)
            {
                if (StringMixIn.IsNullOrEmpty(errMsg))
                {
                    Err.Common.SetErr(exception);
                }
                else
                {
                    Err.Common.SetErr(errMsg);
                }
                return false;
            }
        }

        /// <summary>
        /// Every exception is swallowed, and nothing is recorded.
        /// </summary>
        public static void ExceptionIgnore(Action act)
        {
            try
            {
                act();
            }
            catch
            {
            }
        }

        public static TResult ExceptionIgnore<TResult>(Func<TResult> func) => 
            ExceptionIgnore<TResult>(default(TResult), func);

        public static TResult ExceptionIgnore<TResult>(TResult defaultResult, Func<TResult> func)
        {
            try
            {
                return func();
            }
            catch
            {
                return defaultResult;
            }
        }

        public static void ExceptionLog(System.Action act)
        {
            try
            {
                act();
            }
            catch (Exception exception)
            {
                Err.Common.SetErr(exception);
            }
        }

        public static TResult ExceptionLog<TResult>(System.Func<TResult> func) => 
            ExceptionLog<TResult>(default(TResult), func);

        /// <summary>
        /// Records any exception with SetErr and returns defaultResult in place of the result.
        /// </summary>
        public static TResult ExceptionLog<TResult>(TResult defaultResult, System.Func<TResult> func)
        {
            try
            {
                return func();
            }
            catch (Exception exception)
            {
                Err.Common.SetErr(exception);
                return defaultResult;
            }
        }

        public static void Loop(int timeoutMsec, Func<bool> func)
        {
            Loop(IntMixIn.MSec(timeoutMsec), IntMixIn.MSec(0), func);
        }

        public static void Loop(int timeoutMsec, int sleepMsec, Func<bool> func)
        {
            Loop(IntMixIn.MSec(timeoutMsec), IntMixIn.MSec(sleepMsec), func);
        }

        public static void Loop(TimeSpan timeoutTime, Func<bool> func)
        {
            Loop(timeoutTime, IntMixIn.MSec(0), func);
        }

        /// <summary>
        /// Calls func until it returns true. The timeout is checked only after a false result, so
        /// func always runs at least once, and a slow call can run past the limit. With a zero
        /// sleepTime the loop only yields between calls.
        /// </summary>
        public static void Loop(TimeSpan timeoutTime, TimeSpan sleepTime, Func<bool> func)
        {
            Stopwatch sw = Stopwatch.StartNew();
            while (!func())
            {
                if (sw.Elapsed > timeoutTime)
                {
                    throw Exceptions.Timeout();
                }
                Thread.Sleep(sleepTime);
            }
        }

        public static Exception GetException(Action act) => 
            GetException<int>(() => {
                act();
                return 0;
            });

        public static Exception GetException<TResult>(Func<TResult> func)
        {
            TResult result;
            return GetException<TResult>(out result, func);
        }

        /// <summary>
        /// Returns null on success. On failure it records the exception, sets result to default,
        /// and returns the exception without rethrowing.
        /// </summary>
        public static Exception GetException<TResult>(out TResult result, Func<TResult> func)
        {
            try
            {
                result = func();
                return null;
            }
            catch (Exception exception)
            {
                Err.Common.SetErr(exception);
                result = default(TResult);
                return exception;
            }
        }

        /// <summary>
        /// Calls act directly on the current thread; nothing is marshaled.
        /// </summary>
        public static void Invoke(Action act)
        {
            act();
        }

        public static TResult Invoke<TResult>(Func<TResult> func) => 
            func();

        public static void ChangeException(string exceptionMsg, Action act)
        {
            ChangeException<int>(exceptionMsg, () => {
                act();
                return 0;
            });
        }

        public static TResult ChangeException<TResult>(string exceptionMsg, Func<TResult> func) => 
            ChangeException<TResult>(_ => exceptionMsg, func);

        public static void ChangeException(Func<Exception, string> messageCreater, Action act)
        {
            ChangeException<int>(messageCreater, () => {
                act();
                return 0;
            });
        }

        /// <summary>
        /// Replaces any exception with a new Exception whose message comes from messageCreater. The
        /// original is attached as its inner exception through ExceptionMixIn.SetInnerException.
        /// </summary>
        public static TResult ChangeException<TResult>(Func<Exception, string> messageCreater, Func<TResult> func)
        {
            try
            {
                return func();
            }
            catch (Exception exception)
            {
                Exception outerExcepiton = new Exception(messageCreater(exception));
                ExceptionMixIn.SetInnerException(outerExcepiton, exception);
                throw outerExcepiton;
            }
        }

        /// <summary>
        /// obj is disposed when act ends, even on exception.
        /// </summary>
        public static void Using<TDisposable>(TDisposable obj, System.Action<TDisposable> act) where TDisposable: IDisposable
        {
            using (TDisposable disposable = obj)
            {
                act(obj);
            }
        }

        public static TResult Using<TDisposable, TResult>(TDisposable obj, Func<TDisposable, TResult> func) where TDisposable: IDisposable
        {
            using (TDisposable disposable = obj)
            {
                return func(obj);
            }
        }

        /// <summary>
        /// Applies the wrapper skin only when condition is true, for example Option(show, a =&gt;
        /// Progress("Saving", a), act); otherwise act runs bare.
        /// </summary>
        public static void Option(bool condition, System.Action<Action> skin, Action act)
        {
            if (condition)
            {
                skin(act);
            }
            else
            {
                act();
            }
        }

        public static TResult Option<TResult>(bool condition, Func<Func<TResult>, TResult> skin, Func<TResult> func)
        {
            if (!condition)
            {
                return func();
            }
            return skin(func);
        }

        public static void Wait(TimeSpan timeout, Action action)
        {
            Wait<bool>(timeout, () => {
                action();
                return true;
            });
        }

        /// <summary>
        /// Runs func through Async and waits up to timeout. On timeout it throws the exception from
        /// Exceptions.Timeout() while func keeps running. That exception object is built on every
        /// call, because C# evaluates arguments first. A fault that arrives before the timeout
        /// surfaces from Wait as an AggregateException.
        /// </summary>
        public static TResult Wait<TResult>(TimeSpan timeout, Func<TResult> func)
        {
            Task<TResult> waitTask = Async<TResult>(func);
            BoolMixIn.IfFalseThenException(waitTask.Wait(timeout), Exceptions.Timeout(), "");
            return waitTask.Result;
        }
    }
}
