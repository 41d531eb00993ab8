/*
 * Logs a snapshot of process and system health at a fixed interval: the file version, CPU usage,
 * memory, handle and GUI object counts, and totals for WebView2 processes. The constructor starts
 * a background loop that, once per Interval, forces a garbage collection and writes each key and
 * value from GetDumpKeyValueList as its own log line. When cpuCounterUse is set, a timer also
 * samples total CPU usage every 10 seconds into CpuUsage. Term stops both workers and disposes the
 * counter. Subclasses can override GetDumpKeyValueList to add entries and Term to release more
 * resources.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using Ralvero.Common;
using Ralvero.Common.Data;

namespace Ralvero.VALVARIO.KMLib
{
    public class SystemCop
    {
        private TimerWork         CpuUsageTimer { get; set; }
        private PerformanceCounter CpuCounter   { get; set; }
        /// <summary>
        /// Holds the last sampled value, and stays 0 until the timer's first tick.
        /// </summary>
        public  float              CpuUsage     { get; private set; }
        private AsyncWork          DumpLogWork  { get; }
        //
        private Assembly         EntryAssembly { get; }
        private TimeSpan Interval   { get; }
        //
        public SystemCop( Assembly entryAssembly, bool cpuCounterUse = true, TimeSpan interval = default )
        {
            EntryAssembly = entryAssembly;
            // A zero or default interval becomes one minute.
            Interval      = (interval == TimeSpan.Zero) ? 1.Minute() : interval;
            //
            if (cpuCounterUse)
            {
                // If the counter cannot be created, CpuCounter and the timer stay null, and CPU
                // usage is then neither sampled nor logged.
                Skin.ExceptionResult( () =>
                {
                    CpuCounter = new PerformanceCounter( "Processor", "% Processor Time", "_Total" );
                    // A rate counter returns 0 on its first read, so this priming read makes the
                    // timer's first sample a real value.
                    CpuCounter?.NextValue();// 実際の値取得は、２回目から
                    CpuUsageTimer = new TimerWork( 10.Sec(), CpuUsageWork );
                } );
            }
            DumpLogWork = new AsyncWork();
            DumpLogWork.Start( DoDumpLogWork );
        }
        //
        public virtual void Term()
        {
            // Both workers are stopped, waiting up to 3 seconds each, before the counter is
            // disposed, so a late tick does not read a disposed counter.
            DumpLogWork?.CancelAndWait( 3.Sec() );
            CpuUsageTimer?.CancelAndWait( 3.Sec() );
            CpuCounter?.Dispose();
        }
        //
        private void CpuUsageWork()
        {
            // Guards ticks that run when the counter is null.
            if (CpuCounter == null)
            {
                return;
            }
            CpuUsage = CpuCounter.NextValue();
        }
        //
        private void DoDumpLogWork()
        {
            Current.Thread.SetName( Current.TypeAndMethodName );
            // Runs the body once per Interval until Term cancels the worker.
            DumpLogWork.CancelableWhile( Interval, () =>
            {
                Skin.ExceptionLog( () =>
                {
                    // Collecting first keeps garbage that is not yet collected out of
                    // GetTotalMemory and the process memory figures.
                    GC.Collect();
                    AddDumpLog();
                } );
            } );
        }
        //
        private void AddDumpLog()
        {
            foreach (var (key, value) in GetDumpKeyValueList())
            {
                Log.Add( Current.TypeName, $"Dump {key}={value}" );
            }
        }
        //
        public virtual KeyValueList<string, string> GetDumpKeyValueList()
        {
            var list = new KeyValueList<string, string>();
            //
            var info = FileVersionInfo.GetVersionInfo( EntryAssembly.Location );
            // An assembly without a file version is logged as an empty string.
            list.Add( "Version", info.FileVersion ?? "" );
            if (CpuCounter != null)
            {
                list.Add( "CpuUsage[%]", CpuUsage.ToString() );
            }
            list.Add( "StartTime", Current.Process.StartTime.ToYYMMDD_HHMMSS() );
            list.Add( "GC.GetTotalMemory", GC.GetTotalMemory( false ).ToString( "#,0" ) );
            using (var process = Process.GetCurrentProcess())
            {
                // Refresh makes sure the values read below are current.
                process.Refresh();
                list.Add( "Process.PrivateMemorySize", process.PrivateMemorySize64.ToString( "#,0" ) );
                list.Add( "Process.WorkingSet", process.WorkingSet64.ToString( "#,0" ) );
                list.Add( "Process.VirtualMemorySize", process.VirtualMemorySize64.ToString( "#,0" ) );
                list.Add( "Process.HandleCount", process.HandleCount.ToString() );
                list.Add( "Process.Threads.Count", process.Threads.Count.ToString() );
                list.Add( "GdiObjectCount", process.GdiObjectCount().ToString() );
                list.Add( "UserObjectCount", process.UserObjectCount().ToString() );
                list.Add( "System.TotalPhysicalMemorySize", SystemInfo.TotalPhysicalMemorySize.ToString( "#,0" ) );
                list.Add( "System.FreePhysicalMemorySize", SystemInfo.FreePhysicalMemorySize.ToString( "#,0" ) );
                list.Add( "System.TotalVirtualMemorySize", SystemInfo.TotalVirtualMemorySize.ToString( "#,0" ) );
                list.Add( "System.FreeVirtualMemorySize", SystemInfo.FreeVirtualMemorySize.ToString( "#,0" ) );
                //
                list.Add( "WebView2", GetWebView2ProcessInfo() );
            }
            return list;
        }
        //
        private string GetWebView2ProcessInfo()
        {
            // Collects every running process whose executable is msedgewebview2.exe.
            var processes = "msedgewebview2.exe".GetProcessesByFileName( false ).ToList();
            try
            {
                var processCount         = processes.Count;
                var totalHandleCount     = processes.Sum( x => x.HandleCount );
                var totalWorkingSet64    = processes.Sum( x => x.WorkingSet64 );
                var totalGdiObjectCount  = processes.Sum( x => x.GdiObjectCount() );
                var totalUserObjectCount = processes.Sum( x => x.UserObjectCount() );
                // Sums each figure over all of those processes and dumps them as a single text
                // value.
                return new { processCount, totalHandleCount, totalWorkingSet64, totalGdiObjectCount, totalUserObjectCount }.GetDump();
            }
            catch
            {
                // Any exception while reading the processes yields an empty entry instead of
                // breaking the dump.
                return "";
            }
            finally
            {
                // Runs on both paths, so every process object that was fetched gets disposed.
                processes.ClearAndDispose();
            }
        }
    }
}
