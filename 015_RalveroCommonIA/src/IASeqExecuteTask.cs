/*
 * Defines a task that runs another IA configuration file as a nested IASeq and pulls its results
 * into this task's result. The config holds 30 input items, a config-path tag, a flag for
 * publishing the nested results and multi-execution settings, all read and written through a
 * single IniFlow. In single mode the inputs are merged into one "Input" result and one sequence
 * runs on the cached config. In multi mode inputs and paths are indexed, gaps are filled from the
 * first value, and one sequence runs per index in parallel. The nested "Output" entries and the
 * whole nested IAResult are stored under an index prefix.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using Ralvero.Common.Data;
using Ralvero.Common.IA;
using Ralvero.Common.UI;
using OpenCvSharp;

namespace Ralvero.Common.IA
{
#region Config
	[TypeConverter(typeof(CommentPropertyConverter))]
	public class IASeqExecuteTaskConfig : IATaskConfigBase
	{	//multi eseten ha az input file hosszabb, akkor hasznalni kellene az elso file-t, mast nem. most azonban az elsot hasznalja.
		/// <summary>
		/// ReadInner recreates exactly 30 items before each read, so Input0 to Input29 index safely
		/// once the config has been read.
		/// </summary>
		internal List<ResultCreateItem> Inputs { get; set; }
		
		public IAStringTag ConfigFilePath { get; set; }
		public bool SeqResultIsPublic { get; set; }
		
		public bool IsMultiExecution { get; set; }
		public int ParallelCount { get; set; }
		
		public ResultCreateItem Input0 { get { return Inputs[0]; } }
		public ResultCreateItem Input1 { get { return Inputs[1]; } }
		public ResultCreateItem Input2 { get { return Inputs[2]; } }
		public ResultCreateItem Input3 { get { return Inputs[3]; } }
		public ResultCreateItem Input4 { get { return Inputs[4]; } }
		public ResultCreateItem Input5 { get { return Inputs[5]; } }
		public ResultCreateItem Input6 { get { return Inputs[6]; } }
		public ResultCreateItem Input7 { get { return Inputs[7]; } }
		public ResultCreateItem Input8 { get { return Inputs[8]; } }
		public ResultCreateItem Input9 { get { return Inputs[9]; } }
		public ResultCreateItem Input10 { get { return Inputs[10]; } }
		public ResultCreateItem Input11 { get { return Inputs[11]; } }
		public ResultCreateItem Input12 { get { return Inputs[12]; } }
		public ResultCreateItem Input13 { get { return Inputs[13]; } }
		public ResultCreateItem Input14 { get { return Inputs[14]; } }
		public ResultCreateItem Input15 { get { return Inputs[15]; } }
		public ResultCreateItem Input16 { get { return Inputs[16]; } }
		public ResultCreateItem Input17 { get { return Inputs[17]; } }
		public ResultCreateItem Input18 { get { return Inputs[18]; } }
		public ResultCreateItem Input19 { get { return Inputs[19]; } }
		public ResultCreateItem Input20 { get { return Inputs[20]; } }
		public ResultCreateItem Input21 { get { return Inputs[21]; } }
		public ResultCreateItem Input22 { get { return Inputs[22]; } }
		public ResultCreateItem Input23 { get { return Inputs[23]; } }
		public ResultCreateItem Input24 { get { return Inputs[24]; } }
		public ResultCreateItem Input25 { get { return Inputs[25]; } }
		public ResultCreateItem Input26 { get { return Inputs[26]; } }
		public ResultCreateItem Input27 { get { return Inputs[27]; } }
		public ResultCreateItem Input28 { get { return Inputs[28]; } }
		public ResultCreateItem Input29 { get { return Inputs[29]; } }
		
		private IniFlow<IASeqExecuteTaskConfig> CreateFlow()
		{
			IniFlow<IASeqExecuteTaskConfig> flow = new IniFlow<IASeqExecuteTaskConfig>(this);
			foreach(int i in Inputs.Count.Times())
			{				
				// The SubKey switch is queued ahead of each input's config, so input i is read and
				// written under "Input{i}".
				flow.AddAction(new Action(delegate{ flow.Ini.SubKey = "Input{0}".FormatStr(i); }));
				flow.AddConfig(Inputs[i]);
			}
			
			flow.Add(x => x.ConfigFilePath, new IAStringTag(""));
			flow.Add(x => x.SeqResultIsPublic, false);
			
			flow.Add(x => x.IsMultiExecution, false);
			// Defaults: an empty path, nested results kept hidden, single execution and up to 8
			// parallel sequences.
			flow.Add(x => x.ParallelCount, 8);
			
			return flow;
		}
		
		protected override bool ReadInner(IniBase ini)
		{
			// Fresh items are built on every read, so values from an earlier read never carry
			// over.
			Inputs = new List<ResultCreateItem>();
			foreach(int i in 30.Times())
				Inputs.Add(new ResultCreateItem());
				
			if(base.ReadInner(ini).Not())
				return false;
				
			return CreateFlow().Read(ini);
		}
		protected override bool WriteInner(IniBase ini, bool all)
		{
			if(base.WriteInner(ini, all).Not())
				return false;
				
			return CreateFlow().Write(ini, all);
		}
		
		public override void Validate()
		{}
		
		public override IATaskBase CreateTask()
		{
			return new IASeqExecuteTask();
		}
		
		public override List<string> UsedTaskKeys
		{
			get
			{
				// Combines the base keys, every input's keys and the path tag's keys when it is
				// bound to a key. IASeq uses this list to decide when the task may start.
				List<string> ts = base.UsedTaskKeys;
				foreach(ResultCreateItem item in Inputs)
				{
					ts.AddRange(item.UsedTaskKeys);
				}
				
				if(ConfigFilePath.Key.Any())
					ts.AddRange(ConfigFilePath.TaskKeys);
				
				return ts;
			}
		}
		
		public override List<string> UsedImageTaskKeys
		{
			get
			{
				List<string> ts = base.UsedImageTaskKeys;
				foreach(ResultCreateItem item in Inputs)
				{
					// Only InputView items count as image dependencies.
					if(item.Type != IAG_ResultCreate.InputView)
						continue;
					ts.AddRange(item.UsedTaskKeys);
				}
				return ts;
			}
		}
		
		[Browsable(false)]
		public override string Name { get { return ResStr(1); } }
		private static string ResStr(int no)  { return Program.ResStr.Get("IASeqExecuteTask", no); }
		
		public override IATaskCategory Category { get { return IATaskCategory.Result; } }
	}
#endregion Config
	
#region Task
	public class IASeqExecuteTask : IATaskBase
	{
		protected override void ActionInner(IATaskConfigBase configBase, IATaskResult taskResult)
		{
			IASeqExecuteTaskConfig config = configBase as IASeqExecuteTaskConfig;
			if(config.IsMultiExecution)
			{
				ActionMulti(config, taskResult);
				return;
			}
			
			string tmpPath = GetObject(config.ConfigFilePath);
			// Relative paths are resolved against IAConfig.Folder before the cache lookup.
			if(Path.IsPathRooted(tmpPath).Not())
				tmpPath = Path.Combine(IAConfig.Folder, tmpPath);
			IAConfig config2 = IAConfigCache.GetOrRead(tmpPath);
			
			IATaskResult inputTaskResult = new IATaskResult();
			foreach(ResultCreateItem item in config.Inputs)
				item.AddIntoTaskResult(IAResult, IAConfig, inputTaskResult);
			
			ExecuteSeq(config, inputTaskResult, config2, taskResult, "");
		}
		
		private void ActionMulti(IASeqExecuteTaskConfig config, IATaskResult taskResult)
		{			
			var configFilePaths = GetObjects(config.ConfigFilePath);
			List<SortedList<int, object>> objectsList = new List<SortedList<int, object>>();
			foreach(ResultCreateItem item in config.Inputs)
				objectsList.Add(item.GetObjects(IAResult, IAConfig, false));
				
			// Every index seen in the paths or in any input is run. For example, paths {0:"a.ini"}
			// with input0 {0,1,2} give the indexes 0, 1 and 2, and paths 1 and 2 are filled with
			// "a.ini". An input with no objects stays empty and is skipped later.
			List<int> loopIndexes = configFilePaths.Keys.ToList();
			foreach(var objects in objectsList)
				loopIndexes.AddRange(objects.Keys);
			loopIndexes = loopIndexes.RemoveOverlap();
			foreach(int loopIndex in loopIndexes)
			{
				if(configFilePaths.ContainsKey(loopIndex).Not())
					configFilePaths.Add(loopIndex, configFilePaths.First().Value);
				
				foreach(var objects in objectsList)
				{
					if(objects.IsNullOrEmpty().Not() && objects.ContainsKey(loopIndex).Not())
						objects.Add(loopIndex, objects.First().Value);
				}
			}
			
			// Each distinct path string is loaded once before the parallel loop, so the workers
			// only read from this dictionary.
			Dictionary<string, IAConfig> configs = configFilePaths.Values.Distinct().ToDistinctDictionary(x => x, x =>
			{
				string tmpPath = x;
				if(Path.IsPathRooted(tmpPath).Not())
					tmpPath = Path.Combine(IAConfig.Folder, tmpPath);
				return IAConfigCache.GetOrRead(tmpPath);
			});
			
			// At most ParallelCount sequences run at once. Each sequence's keys get the prefix
			// "n.", such as "3.", so their entries do not collide in the shared result.
			loopIndexes.AsParallel().WithDegreeOfParallelism(config.ParallelCount).ForAll(delegate(int loopIndex)
			{
				IATaskResult inputTaskResult = new IATaskResult();
				foreach(int taskNo in config.Inputs.Indexes())
				{
					ResultCreateItem item = config.Inputs[taskNo];					
					var objects = objectsList[taskNo];
					if(objects.IsNullOrEmpty().Not())
						item.AddIntoTaskResult(objects[loopIndex], inputTaskResult);
				}
				
				string tmpPath = configFilePaths[loopIndex];
				IAConfig config2 = configs[tmpPath];
				ExecuteSeq(config, inputTaskResult, config2, taskResult, loopIndex + ".");
			});
		}
		
		/// <summary>
		/// The parameterless IASeq is used and config2 is assigned as is, not copied through
		/// CopyFrom. Disabling the "Input" task therefore changes that IAConfig object itself.
		/// </summary>
		private void ExecuteSeq(IASeqExecuteTaskConfig config, IATaskResult inputTaskResult, IAConfig config2, IATaskResult taskResult, string prefix)
		{	
			IASeq seq = new IASeq();
			try
			{
				seq.Result.Add("Input", inputTaskResult);
				
				seq.Config = config2;
				foreach(IATaskConfigBase seqTaskConfig in seq.Config.Tasks)
				{	//Ralvero.Calc.Strip.bmp elso modul mentette, hogy indultam - ez kivetel 
					if(seqTaskConfig.Key == "Input")
						seqTaskConfig.Enabled = false;
				}				
				string errStr;
				if(seq.Config.Check(out errStr, seq.Result).Not()) 
					throw new Exception(errStr);
				
				seq.Action();
				
				// Only the nested "Output" entry is copied, each key getting the prefix; the lock
				// is there because parallel sequences write into the same taskResult.
				if(seq.Result.ContainsKey("Output"))
				{
					IATaskResult subTaskResult = seq.Result["Output"];
					lock(taskResult)
					{
						foreach(var pair in subTaskResult.Images)
							taskResult.Images.Add(prefix + pair.Key, GetStoreImage(taskResult, pair.Value));
						foreach(var pair in subTaskResult.Objects)
							taskResult.Objects.Add(prefix + pair.Key, pair.Value);
					}
				}
				// Nested failed keys are added to the outer result, under a lock because several
				// sequences can finish at the same time.
				lock(IAResult.FailedKeys)
					IAResult.FailedKeys.AddRange(seq.Result.FailedKeys);
			}
			finally
			{
				// The nested IAResult is stored under prefix+"SeqResult" even when the sequence
				// threw. When SeqResultIsPublic is set, every entry is also published: prefix
				// "2.", task "Smooth" and image key "" give "2.SeqResult.Smooth.".
				lock(taskResult)
				{
					taskResult.Objects.Add(prefix + "SeqResult", seq.Result);
					if(config.SeqResultIsPublic)
					{
						foreach(var pair1 in seq.Result)
						{
							IATaskResult subResult = pair1.Value;
							
							foreach(var pair2 in subResult.Images)
								taskResult.Images.Add(prefix + "SeqResult." + pair1.Key + "." + pair2.Key, GetStoreImage(taskResult, pair2.Value));						
							foreach(var pair2 in subResult.Objects)
								taskResult.Objects.Add(prefix + "SeqResult." + pair1.Key + "." + pair2.Key, pair2.Value);
						}
					}
				}
			}
		}
		
		/// <summary>
		/// When the receiving result is private, a clone is stored, so it does not share the image
		/// object held by the nested result.
		/// </summary>
		private static IplImage GetStoreImage(IATaskResult taskResult, IplImage img)
		{
			return taskResult.IsPrivate ? img?.Clone() : img;
		}
	}
#endregion Task
}
