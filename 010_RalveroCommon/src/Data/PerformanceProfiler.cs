/*
 * Times delegates and sums, per key, how often they ran, how often they threw, and their elapsed
 * wall time and thread CPU time. While a delegate runs, its start record sits in an in-flight set
 * so GetActionInfosDump can show what is running right now. Both collections are locked
 * separately, since Exec may run on many threads.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading;

namespace Ralvero.Common.Data
{
	public class PerformanceProfiler
	{
		private Dictionary<string, PerformanceProfilerResult> Results { get; } = new Dictionary<string, PerformanceProfilerResult>();
		private HashSet<PerformanceProfilerActionInfo> ActionInfos { get; } = new HashSet<PerformanceProfilerActionInfo>();

		public void Exec(Action act)
		{
			// With no key given, the delegate's name from GetName is used, so calls of the same
			// delegate name share one result.
			this.Exec(act.GetName(), act);
		}

		public void Exec(string key, Action act)
		{
			this.Exec(key, () =>
			{
				act();
				return true;
			});
		}

		public TResult Exec<TResult>(Func<TResult> func)
		{
			return this.Exec(func.GetName(), func);
		}

		public TResult Exec<TResult>(string key, Func<TResult> func)
		{
			// Creating the record starts both stopwatches, so timing covers the delegate and
			// nothing before this line.
			PerformanceProfilerActionInfo actionInfo = new PerformanceProfilerActionInfo(key);

			lock (this.ActionInfos)
			{
				this.ActionInfos.Add(actionInfo);
			}

			bool isException = false;

			try
			{
				return func();
			}
			catch
			{
				isException = true;
				// The exception is counted and then rethrown unchanged.
				throw;
			}
			finally
			{
				lock (this.ActionInfos)
				{
					this.ActionInfos.Remove(actionInfo);
				}

				TimeSpan useTime = actionInfo.Stopwatch.Elapsed;
				TimeSpan processorTime = actionInfo.ThreadProcessorStopwatch.Elapsed;

				lock (this.Results)
				{
					// Totals accumulate. For example, three calls taking 20, 30 and 40 ms give
					// UseCount 3 and UseTime 90 ms, so AvgUseTime is 30 ms.
					PerformanceProfilerResult result = this.Results.GetOrAdd(key, _ => new PerformanceProfilerResult(key));

					result.UseCount++;

					if (isException)
					{
						result.ExceptionCount++;
					}

					result.UseTime += useTime;
					result.ProcessorTime += processorTime;
				}
			}
		}

		public List<PerformanceProfilerResult> GetResults()
		{
			lock (this.Results)
			{
				return this.Results.Values.ToList();
			}
		}

		public List<string> GetActionInfosDump()
		{
			lock (this.ActionInfos)
			{
				return this.ActionInfos.ToList(x => x.GetDump());
			}
		}

		/// <summary>
		/// Only finished totals are cleared. Calls still running add to fresh results when they
		/// end.
		/// </summary>
		public void Clear()
		{
			lock (this.Results)
			{
				this.Results.Clear();
			}
		}
	}

	public class PerformanceProfilerResult
	{
		public string Key { get; internal set; }
		public long UseCount { get; internal set; }
		public long ExceptionCount { get; internal set; }
		public TimeSpan UseTime { get; internal set; }
		public TimeSpan ProcessorTime { get; internal set; }

		internal PerformanceProfilerResult(string key)
		{
			this.Key = key;
		}

		public TimeSpan AvgUseTime
		{
			get
			{
				// A result is created only inside Exec and counted at once, so UseCount is at
				// least 1 here.
				return this.UseTime.Divide(this.UseCount);
			}
		}

		public TimeSpan AvgProcessorTime
		{
			get
			{
				return this.ProcessorTime.Divide(this.UseCount);
			}
		}
	}

	/// <summary>
	/// Captures the calling thread and starts timers at construction.
	/// </summary>
	internal class PerformanceProfilerActionInfo
	{
		public string Key { get; }
		public Thread Thread { get; }
		public Stopwatch Stopwatch { get; }
		public ThreadProcessorStopwatch ThreadProcessorStopwatch { get; }

		internal PerformanceProfilerActionInfo(string key)
		{
			this.Key = key;
			this.Thread = Current.Thread;
			var threadInfo = ThreadInfoManager.GetCurrentInfo();
			this.Stopwatch = Stopwatch.StartNew();
			this.ThreadProcessorStopwatch = ThreadProcessorStopwatch.StartNew(threadInfo);
		}

		public KeyValueList<string, string> GetDumpKeyValueList()
		{
			KeyValueList<string, string> keyValueList = new KeyValueList<string, string>();
			keyValueList.Add("Key", this.Key);
			keyValueList.Add("ThreadId", this.Thread.ManagedThreadId.ToString());
			keyValueList.Add("ThreadName", this.Thread.Name);
			keyValueList.Add("Time", this.Stopwatch.Elapsed.ToHHMMSSFFF(false));
			keyValueList.Add("Cpu", this.ThreadProcessorStopwatch.Elapsed.ToHHMMSSFFF(false));
			return keyValueList;
		}

		public string GetDump()
		{
			// Produces one line such as "Key=... ThreadId=... ThreadName=... Time=... Cpu=..."
			// with the times measured so far.
			return GetDumpKeyValueList().Select(x => x.Key + "=" + x.Value).JoinStr(" ");
		}
	}
}
