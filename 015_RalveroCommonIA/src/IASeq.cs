/*
 * Runs a set of configured image-analysis tasks in dependency order and collects every task's
 * output in one shared IAResult, keyed by task key. Action builds a TaskStates map: keys already
 * present in Result count as Complete, and enabled tasks start as Wait. It also gives each task an
 * empty result entry and then calls ActionTasks. ActionTasks starts every waiting task whose used
 * keys are all complete, up to MaxParallelCount at a time. Each finished task marks itself
 * Complete, may dispose private results nobody still needs, and calls ActionTasks again, so
 * scheduling continues from the worker threads themselves.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using Ralvero.Common.IA;
using Ralvero.Common.Data;
using Err = Ralvero.Common.Data.Err;
using Ralvero.Common.UI;
using System.ComponentModel;

namespace Ralvero.Common.IA
{
#region Config
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class IASeq : IDisposable
	{
		public IAConfig Config { get; set; }
		public IAResult Result { get; set; }
		private Dictionary<string, TaskState> TaskStates { get; set; }
		
		/// <summary>
		/// dispose ha, sorenimeni ezzel dobalozzon a wait-ben levo taskoknal
		/// </summary>
		public bool CanDisposeWastedTasks { get; set; }
		
		private DateTime BeginDate { get; set; }
		
		public IASeq()
		{
			Config = new IAConfig();
			Result = new IAResult();
			CanDisposeWastedTasks = true;
			
			// Holds the default DateTime until Action sets the real start time; it is only used to
			// name worker threads.
			BeginDate = new DateTime();
		}
		/// <summary>
		/// The supplied result becomes entry "Input". An "Input" task in the copied config is
		/// disabled when present. Check receives Result, so it can see that key; if Check fails,
		/// its message is thrown.
		/// </summary>
		public IASeq(IAConfig config, IATaskResult inputResult) : this()
		{
			inputResult.AddAllImageInfo(); //van nehany helyen segitsegemre, a sima inputTaskConfig eseten nem tudja, hogy a kepeket importalni, vagy id√°ban inits-elni kell
			Result.Add("Input", inputResult);
			
			Config.CopyFrom(config);

			IAResultCreateTaskConfig inputConfig = Config.GetTask<IAResultCreateTaskConfig>("Input");	//Input disable-re thororm - teszt miatt
			if(inputConfig != null)	inputConfig.Enabled = false;
																										
			string errStr;
			if(Config.Check(out errStr, Result).Not()) 
				throw new Exception(errStr);
		}
		
		public void Action()
		{
			BeginDate = DateTime.Now;
			var span = Stopwatch.StartNew();
			if(Result == null)
				Result = new IAResult();
			// Cleared so that TaskOrders lists only the batches started by this run.
			Result.TaskOrders.Clear();
			try
			{
				// Keys already in Result count as Complete, so tasks that depend on them can start
				// at once, and a task whose key is already there is never queued.
				TaskStates = new Dictionary<string, TaskState>();
				foreach(string key in Result.Keys)
					TaskStates.Add(key, TaskState.Complete);
				foreach(IATaskConfigBase taskConfig in Config.Tasks)
				{
					if(!taskConfig.AlwaysDisabled && !TaskStates.ContainsKey(taskConfig.Key))
						TaskStates.Add(taskConfig.Key, TaskState.Wait);
				}
				
				foreach(IATaskConfigBase taskConfig in Config.Tasks)
				{
					// Makes sure Result has an entry for every enabled task, because
					// DisposeWastedTasks later indexes Result by task key.
					if(!taskConfig.AlwaysDisabled && !Result.ContainsKey(taskConfig.Key))
						Result.Add(taskConfig.Key, new IATaskResult());
				}
				
				ActionTasks();
				
				// Reached when a waiting task's dependencies never completed, for example when two
				// tasks use each other; ActionTasks then finds nothing to start and returns.
				if(TaskStates.Values.All(x => x == TaskState.Complete).Not())
					throw new Exception(ResStr(1));
			}
			finally
			{
				// The elapsed time is recorded even when a task failed.
				Result.Span = span.Elapsed;
			}
		}
		
		private void ActionTasks()
		{
			List<int> ts = new List<int>();
			
			lock(TaskStates)
			{
				// Free slots equal the limit minus the running tasks: with a MaxParallelCount of 4
				// and one task Doing, 3 tasks may start. Tasks are scanned in config order, so
				// earlier tasks take the slots first.
				int emptyCount = Config.MaxParallelCount - TaskStates.Values.Count(x => x == TaskState.Doing);
				emptyCount = emptyCount.ToOver(1);
				foreach(int i in Config.Tasks.Indexes())
				{
					if(emptyCount > 0)
					{
						IATaskConfigBase task = Config.Tasks[i];
						if(task.AlwaysDisabled)
							continue;
						
						string key = task.Key;
						if(TaskStates[key] == TaskState.Wait)
						{
							// A task is ready only when none of its UsedTaskKeys is unfinished.
							// Marking it Doing inside the lock stops a concurrent ActionTasks on
							// another worker from starting it a second time.
							if(task.UsedTaskKeys.Any(x => TaskStates[x] != TaskState.Complete).Not())
							{
								ts.Add(i);
								TaskStates[key] = TaskState.Doing;
								emptyCount--;
							}
						}
					}
				}
			}
			
			if(ts.Count <= 0)
				return;
				
			// Records the keys of each started batch; the lock is needed because ActionTasks runs
			// on several workers at once.
			lock(Result.TaskOrders)
			{
				Result.TaskOrders.Add(ts.Select(x => Config.Tasks[x].Key).ToList());
			}
			
			ConcurrentQueue<Exception> exs = new ConcurrentQueue<Exception>();
			// Each failure is logged and queued, so the other tasks of the batch still finish.
			// Only the first failure is rethrown, and a failed task stays Doing.
			ParallelForEach(ts, i => 
			{
				try
				{
					ActionTask(i);
				}
				catch(Exception ex)
				{
					Err.Common.SetErr(ex);	//mert nem minden esetben lesz tovabb dobalva, sot lehet, hogy nem is lehet
					exs.Enqueue(ex);
				}
			});
			if(exs.Any())
				throw exs.First();
		}
		
		/// <summary>
		/// With zero or one item, the body runs on the current thread instead of going through the
		/// parallel helper.
		/// </summary>
		private static void ParallelForEach<TSource>(List<TSource> source, Action<TSource> body)
		{
			if(source.Count == 0)
				return;
			if(source.Count == 1)
			{
				body(source[0]);
				return;
			}
			
			Program.ParallelForEach(source, body);
		}
		
		/// <summary>
		/// Failures are rethrown with ResStr(2), formatted with the config index, the key and the
		/// message; an AggregateException's inner messages are joined one per line. On success the
		/// task is marked Complete, and the next batch starts from this same thread.
		/// </summary>
		private void ActionTask(int configIndex)
		{			
			if(Thread.CurrentThread.Name.IsNullOrWhiteSpace())
				Thread.CurrentThread.Name = "IASeq.ActionTask " + BeginDate.ToYYMMDD_HHMMSS();
			
			IATaskConfigBase taskConfig = Config.Tasks[configIndex];			
			IATaskBase task = taskConfig.CreateTask();
			try
			{
				task.Action(taskConfig, Result, Config);
			}
			catch(AggregateException ex)
			{
				Err.Common.SetErr(ex);
				string innerErr = ex.InnerExceptions.Select(x => "･" + x.Message).ToList().JoinStr("\n");
				Exception err = new Exception(ResStr(2).FormatStr(configIndex, taskConfig.Key, innerErr));
				err.SetInnerException(ex);
				throw err;
			}
			catch(Exception ex)
			{
				Err.Common.SetErr(ex);
				Exception err = new Exception(ResStr(2).FormatStr(configIndex, taskConfig.Key, ex.Message));
				err.SetInnerException(ex);
				throw err;
			}
			
			lock(TaskStates)
				TaskStates[taskConfig.Key] = TaskState.Complete;
			
			DisposeWastedTasks();
			ActionTasks();
		}
		
		/// <summary>
		/// Collects the keys still used by any unfinished task. A private, enabled, Complete task
		/// outside that set has its result disposed if it still holds images. GC.Collect runs only
		/// when something was actually disposed.
		/// </summary>
		private void DisposeWastedTasks()
		{
			if(CanDisposeWastedTasks.Not())
				return;
			
			List<string> candidateKeys = new List<string>();
			foreach(IATaskConfigBase taskConfig in Config.Tasks)
			{
				if(taskConfig.AlwaysDisabled)
					continue;
				if(TaskStates[taskConfig.Key] != TaskState.Complete)
					candidateKeys.AddRange(taskConfig.UsedTaskKeys);
			}
			candidateKeys = candidateKeys.RemoveOverlap();
			List<string> removeKeys = new List<string>();
			foreach(IATaskConfigBase taskConfig in Config.Tasks)
			{
				if(taskConfig.IsPrivate.Not())
					continue;
				if(taskConfig.AlwaysDisabled)
					continue;					
				var state = TaskStates[taskConfig.Key];
				if(state != TaskState.Complete)
					continue;
				if(candidateKeys.Contains(taskConfig.Key))
					continue;
				removeKeys.Add(taskConfig.Key);
			}
			
			bool hasChanged = false;
			foreach(string removeKey in removeKeys)
			{
				if(Result[removeKey].Disposed)
					continue;
				if(Result[removeKey].Images.IsNullOrEmpty())
					continue;
				
				Result[removeKey].Dispose(true); hasChanged = true;
			}
			
			if(hasChanged)
				GC.Collect();
		}
		
		private static string ResStr(int no)  { return Program.ResStr.Get("IASeq", no); }
		
		public void Dispose()
		{
			Result?.Dispose();
		}
	}
#endregion Config
}
