using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.Linq;
using System.Threading;

namespace Ralvero.Common.Data
{
    /// <summary>
    /// What is known of a thread started through the library: when and why it was made, and the
    /// last message it logged.
    /// </summary>
    public class ThreadInfo
    {
        internal ThreadInfo(Thread thread, string createdMemo)
        {
            Thread = thread;
            CreatedMemo = createdMemo ?? "";
            StartTime = DateTime.Now;
            NativeId = AppDomain.GetCurrentThreadId();
        }

        public Thread Thread { get; }
        public string CreatedMemo { get; }
        public DateTime StartTime { get; }
        public int NativeId { get; }
        public string LastLog { get; internal set; } = "";

        /// <summary>
        /// Processor time used by this thread so far; zero where the system does not report it.
        /// </summary>
        public TimeSpan ProcessorTime
        {
            get
            {
                try
                {
                    var thread = Process.GetCurrentProcess().Threads.Cast<ProcessThread>().FirstOrDefault(x => x.Id == NativeId);
                    return thread?.TotalProcessorTime ?? TimeSpan.Zero;
                }
                catch (Exception)
                {
                    return TimeSpan.Zero;
                }
            }
        }
    }

    public static class ThreadInfoManager
    {
        private static ConcurrentDictionary<Thread, ThreadInfo> Infos { get; } = new ConcurrentDictionary<Thread, ThreadInfo>();

        public static void AddCurrentThread(string createdMemo)
        {
            var thread = Thread.CurrentThread;
            Infos[thread] = new ThreadInfo(thread, createdMemo);
            foreach (var dead in Infos.Keys.Where(x => !x.IsAlive).ToList())
                Infos.TryRemove(dead, out _);
        }

        public static ThreadInfo GetCurrentInfo()
        {
            return Infos.TryGetValue(Thread.CurrentThread, out var info) ? info : null;
        }

        public static void SetCurrentThreadLog(string msg)
        {
            var info = GetCurrentInfo();
            if (info != null)
                info.LastLog = msg;
        }
    }

    /// <summary>
    /// Measures the processor time of the current thread, like Stopwatch measures wall time.
    /// </summary>
    public class ThreadProcessorStopwatch
    {
        private ThreadProcessorStopwatch(ThreadInfo info)
        {
            Info = info ?? new ThreadInfo(Thread.CurrentThread, "");
            Start = Info.ProcessorTime;
        }

        private ThreadInfo Info { get; }
        private TimeSpan Start { get; }

        public TimeSpan Elapsed => Info.ProcessorTime - Start;

        public static ThreadProcessorStopwatch StartNew() => new ThreadProcessorStopwatch(ThreadInfoManager.GetCurrentInfo());

        public static ThreadProcessorStopwatch StartNew(ThreadInfo info) => new ThreadProcessorStopwatch(info);
    }
}
