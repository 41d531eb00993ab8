/*
 * Groups flat McProcessModelInfo rows into McProcessModel objects keyed by machine id, then looks
 * them up by machine, part number, process name and, optionally, main program number. The
 * constructor that takes infos runs ToItems once. After that the dictionary is only read, by the
 * two GetModel overloads. Each returns the first matching model of the machine, or null.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Ralvero.Common.Data;
using Ralvero.VALVARIO.KMLib.Mc;
using GalleVio.SqlServerModel;

namespace Ralvero.VALVARIO.KMLib.OperationForecasts
{
	public class McProcessModelCollection
	{
		// Dictionary<mcId, model>
		private readonly Dictionary<string, List<McProcessModel>> _items;

		public McProcessModelCollection()
		{
			_items = new Dictionary<string, List<McProcessModel>>();
		}

		public McProcessModelCollection(IList<McProcessModelInfo> infos)
		{
			_items = ToItems(infos);
		}

		/// <summary>
		/// Rows are grouped by process-info string and machine. Within a group, each ExecOrder
		/// keeps one row: the first Edited row among the duplicates, or else the first row seen.
		/// Example: A(order 1), B(order 1, edited) and C(order 2) give [B, C].
		/// </summary>
		private Dictionary<string, List<McProcessModel>> ToItems(IList<McProcessModelInfo> infos)
		{
			var infoGrps = infos
				.GroupBy(x => new { InfoStr = x.ProcessInfoModelStr(), x.McId })
				// 実行No重複データ除外
				// すでに同じ実行Noのデータが存在していたら実行順序が同じだったら強くない方は除外する
				// 重複データの場合、重複していない方のみ選択されるわけではない
				// なので、重複していても強い方を選ぶようにする
				.ToDictionary(x => (x.Key.InfoStr, x.Key.McId), x =>
					{
						var infs = new List<McProcessModelInfo>();
						foreach (var item in x)
						{
							// Later rows whose ExecOrder is already handled are skipped, so the
							// list follows first-appearance order.
							if (!infs.Any(p => p.ExecOrder == item.ExecOrder))
							{
								var work = x.Where(p => p.ExecOrder == item.ExecOrder).ToList();
								if (work.Count <= 1)
								{
									// 非重複
									infs.Add(item);
								}
								else
								{
									// 重複、強い方を選択
									var sItem = work.FirstOrDefault(p => p.Edited);
									if (sItem != null)
									{
										infs.Add(sItem);
									}
									else
									{
										infs.Add(item);
									}
								}
							}
						}
						return new McProcessModel(infs);
					});
			// MC毎にまとめ直す
			var models = infoGrps.GroupBy(x => x.Key.Item2)
				.ToDictionary(x => x.Key, x => x.Values().ToList());
			return models;
		}

		/// <summary>
		/// プログラム番号を見る版
		/// </summary>
		/// <param name="mcId"></param>
		/// <param name="partsNum"></param>
		/// <param name="processName"></param>
		/// <param name="mainPrgNo"></param>
		/// <returns></returns>
		public McProcessModel GetModel(string mcId, string partsNum, string processName, string mainPrgNo)
		{
			var models = _items.ValueOrDefault(mcId);
			if (models == null)
			{
				return null;
			}
			return models.FirstOrDefault(
				x => x.EqualsModelProcess(processName, partsNum, mainPrgNo));
		}

		/// <summary>
		/// プログラム番号なし(旧データ)プログラム取得用
		/// </summary>
		/// <param name="mcId"></param>
		/// <param name="partsNum"></param>
		/// <param name="processName"></param>
		/// <returns></returns>
		public McProcessModel GetModel(string mcId, string partsNum, string processName)
		{
			var models = _items.ValueOrDefault(mcId);
			if (models == null)
			{
				return null;
			}
			// The program number is ignored here, so when several models share the part and
			// process name, the first in stored order wins. Matching is case-insensitive.
			return models.FirstOrDefault(

				// プログラム番号を見ていない
				x => x.PartsNum.EqualsIgnoreCase(partsNum)
				     && x.ProcessName.EqualsIgnoreCase(processName));
		}
	}
}
