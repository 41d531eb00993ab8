/*
 * Splits each machine's work span into time slices at every instant where any worker or any
 * operation begins or ends. Each slice is classified from the machine's own operation, the worker
 * present, and whether every machine is busy at once. The per-machine slice lists are built once
 * in the constructor and exposed through Result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Ralvero.Common.Data;
using Ralvero.VALVARIO.KMLib.Operation;
using Ralvero.VALVARIO.KMLib.WorkerDataLinkages;

namespace Ralvero.VALVARIO.WorkerLinkagePlugin
{
	public class MultiWork
	{
		public Dictionary<string, WorkUnit> WorkUnitDic { get; }
		public List<ManInfo> ManInfoList { get; }

		public DateTime MultiBeginDate { get; }
		public DateTime MultiEndDate { get; }
		public TimeSpan MultiDuration => MultiEndDate - MultiBeginDate;

		public Dictionary<string, ManMachineResult> Result { get; }


		public MultiWork(Dictionary<string, WorkUnit> workUnitDic, List<ManInfo> manInfoList)
		{
			WorkUnitDic = workUnitDic;
			ManInfoList = manInfoList;
			// The latest begin and the earliest end give the span where every work unit overlaps;
			// with no overlap the end precedes the begin, so no slice counts as multi-work. An
			// empty dictionary makes Max throw InvalidOperationException.
			MultiBeginDate = WorkUnitDic.Values.Max(x => x.BeginDate);
			MultiEndDate = WorkUnitDic.Values.Min(x => x.EndDate);
			// This must run after the two dates are set, because isMultiWork reads them.
			Result = CreateResult();
		}


		private Dictionary<string, ManMachineResult> CreateResult()
		{
			var result = new Dictionary<string, ManMachineResult>();
			var beginEndOfMan = ManInfoList.Select(x => x.BeginDate).Concat(ManInfoList.Select(x => x.EndDate)).ToList();
			var beginOfOps = WorkUnitDic.Values.SelectMany(x => x).Select(x => x.BeginDate);
			var endOfOps = WorkUnitDic.Values.SelectMany(x => x).Select(x => x.EndDate);

			var dates = beginEndOfMan
				.Concat(beginOfOps)
				.Concat(endOfOps)
				.Distinct()
				.OrderBy();

			// Each unit's first and last boundaries are in this timeline, so its slices together
			// cover exactly its Duration; for example, boundaries at 10:00, 10:05 and 10:20 give
			// slices of 5 and 15 minutes.
			var timeLine = dates.ToList();

			foreach (var (key, op) in WorkUnitDic)
			{
				var list = new List<ManMachineElement>();

				for (int i = 0; i < timeLine.Count - 1; i++)
				{
					var begin = timeLine[i];
					var end = timeLine[i + 1];
					// Every change of state is a boundary, so testing the slice's begin instant
					// describes the whole slice.
					var continue_ = op.IsInside(begin);

					if (continue_ is false) continue;

					var opeOfInside = op.IsInsideFirstOrDefault(begin);
					var manOfInside = ManInfoList.FirstOrDefault(x => x.IsInside(begin));
					var isMultiWork = MultiBeginDate <= begin && begin < MultiEndDate;
					var manMachineType = ManMachineTypeMixin.SelectType(key, opeOfInside, manOfInside, isMultiWork);
					// When no worker is present, a placeholder key stands in for the null machine
					// id.
					var areaWorks = WorkUnitDic.ValueOrDefault(manOfInside?.McId ?? "InvalidKey");
					var areaOpe = areaWorks?.FirstOrDefault(x => x.BeginDate <= begin && begin < x.EndDate)?.Type;

					var elementKey = new ManMachineElementKey(
						manMachineType,
						manOfInside?.McId,
						manOfInside?.McName,
						manOfInside?.LinkAreaInfo,
						areaOpe
						);

					list.Add(new ManMachineElement(elementKey, end - begin));
				}

				result[key] = new ManMachineResult(list, op.Duration);
			}


			return result;
		}
	}
}
