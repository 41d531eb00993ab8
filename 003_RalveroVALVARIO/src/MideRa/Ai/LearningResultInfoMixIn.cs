/*
 * Lets the user pick one machine-learning result, or browse them all, through a machine picker
 * followed by LearningResultListForm. Each round fetches the result list again from App.Service
 * and, for test use, keeps only completed results. The list form is filtered to the chosen machine
 * IDs. A Retry from the list form loops back to a fresh fetch and reopens the picker with the last
 * choice preselected, and any other result ends the loop. The private helpers find a default
 * result by ID, or by display name within one machine, and build the machine list from distinct
 * machine IDs, with an optional CSV entry.
 */
using Ralvero.VALVARIO.KMLib;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Ralvero.Common;
using Ralvero.Common.Data;
using Ralvero.Common.UI;
using Ralvero.VALVARIO.MideRa.Forms;
using GalleVio;
using GalleVio.Ai;

namespace Ralvero.VALVARIO.MideRa.Ai
{
	/// <summary><see cref="LearningResultInfo"/>の拡張メソッドです。</summary>
	public static class LearningResultInfoMixIn
	{
		/// <summary>
		/// 該当機械学習結果情報を返します。
		/// </summary>
		/// <param name="owner">子画面のオーナーとなるウィンドウ</param>
		/// <param name="def">選択済み学習結果キー</param>
		/// <param name="forTest">テスト用で良ければtrue</param>
		public static LearningResultInfo Select(System.Windows.Forms.Form owner, LearningResultKey def, bool forTest)
		{
			// No machine ID is passed, so GetInfo skips its name-plus-machine lookup and only the
			// key's ID can pick a default.
			return Select(owner, null, def.Name, def.Id, forTest);
		}

		/// <summary>
		/// 該当機械学習結果情報を返します。
		/// </summary>
		/// <param name="owner">子画面のオーナーとなるウィンドウ</param>
		/// <param name="defMcId">選択済み工作機械識別ID(nullで初期検索しない)</param>
		/// <param name="defDisplayName">選択済み学習結果名(nullで初期検索しない)</param>
		/// <param name="defResultId">選択済み学習結果名ID(nullで初期検索しない)</param>
		/// <param name="forTest">テスト用で良ければtrue</param>
		public static LearningResultInfo Select(System.Windows.Forms.Form owner, string defMcId, string defDisplayName, string defResultId, bool forTest)
		{
			// mc survives retries so the last picked machine is preselected next time, while first
			// lets the opening round skip the picker when the defaults already give a machine.
			MachineInfoKey mc = null;
			var first = true;

			while(true)
			{
				var infos = GetAiLearningResultInfos(forTest);
				// The key is looked up again in each fresh list, and becomes an empty key when the
				// default result is no longer there.
				var key = GetInfo(infos, defMcId, defDisplayName, defResultId)?.Key ?? new LearningResultKey();

				if(mc == null)
				{
					// Only the opening round reaches this, because later rounds either return or
					// leave mc set.
					mc = GetMcInfo(infos, defMcId, key);
				}

				// The picker runs on every retry, and on the opening round only when no machine
				// came from the defaults, and closing it with no choice returns null.
				if(first.Not() || mc == null)
				{
					mc = SelectMc(owner, infos, forTest, mc);
					if(mc == null)
					{
						return null;
					}
				}
				first = false;

				var f = new LearningResultListForm(infos, key, List.New(mc.McId), true);
				f.ShowDialogAndDispose(owner);

				// Retry restarts the loop, cancel gives null, and any other result returns the row
				// picked in the form.
				if(f.DialogResult != DialogResult.Retry)
				{
					if(f.DialogResult.IsCancel())
					{
						return null;
					}

					return f.SelectedItem;
				}
			}
		}

		/// <summary>
		/// 一覧表示して表示結果を返します。
		/// 一覧はテスト不可能にしてあります。
		/// </summary>
		/// <param name="owner"></param>
		public static void Show(System.Windows.Forms.Form owner)
		{
			// On the first round every machine is preselected, including the CSV entry when there
			// is one, because GetMcInfos is called with canAddCsv true.
			List<MachineInfoKey> mcs = null;

			while(true)
			{
				var infos = GetAiLearningResultInfos(false);
				if(mcs == null)
				{
					mcs = GetMcInfos(infos, true);
				}

				//変更した工作機械リストをキープする
				mcs = SelectMcs(owner, infos, false, mcs);
				// An empty or null machine selection ends browsing without opening the list.
				if(mcs.IsNullOrEmpty())
				{
					return;
				}

				// LearningResultKey.Empty is passed, so no row is preselected.
				var f = new LearningResultListForm(infos, LearningResultKey.Empty, mcs.ToList(x => x.McId), false);
				f.ShowDialogAndDispose(owner);

				if(f.DialogResult != DialogResult.Retry)
				{
					return;
				}
			}
		}

		/// <summary>
		/// 該当機械学習結果情報を返します。
		/// </summary>
		private static LearningResultInfo GetInfo(List<LearningResultInfo> infos, string mcId, string name, string id)
		{
			LearningResultInfo info = null;

			// An ID match wins; for example, ID "a" finds that result even when the name and
			// machine ID point to a different one.
			if(id.IsNotEmpty())
			{
				info = infos.FirstOrDefault(x => x.Id == id);
			}

			// A name match needs a machine ID as well, because display names are only compared
			// within one machine.
			if(info == null && name.IsNotEmpty() && mcId.IsNotEmpty())
			{
				info = infos.FirstOrDefault(x => x.DisplayName == name && x.Mc.McId == mcId);
			}

			return info;
		}

		/// <summary>
		/// 該当工作機械情報を返します
		/// </summary>
		private static MachineInfoKey GetMcInfo(List<LearningResultInfo> infos, string mcId, LearningResultKey key)
		{
			var info = GetInfo(infos, mcId, key.Name, key.Id);
			// When no result matches, any result of the given machine still supplies the default
			// machine.
			if(info == null && mcId.IsNotEmpty())
			{
				info = infos.FirstOrDefault(x => x.Mc.McId == mcId);
			}

			return info?.Mc.ToMachineInfoKey();
		}

		/// <summary>
		/// 機械学習結果情報を返します。
		/// </summary>
		private static List<LearningResultInfo> GetAiLearningResultInfos(bool forTest)
		{
			var infos = ResStr(1).Progress(() => App.Service.GetAiLearningResultInfos());

			if(forTest)
			{
				// In test mode only completed results are kept, so unfinished learning is never
				// offered.
				infos = infos.Where(x => x.IsCompleted).ToList();
			}

			return infos;
		}

		/// <summary>
		/// 工作機械情報を選択して返します。
		/// </summary>
		private static MachineInfoKey SelectMc(System.Windows.Forms.Form owner, List<LearningResultInfo> infos, bool forTest, MachineInfoKey def)
		{
			// The CSV entry is offered only outside test mode, and the first picked machine is
			// returned, or null when none is picked.
			return
				GetMcInfos(infos, forTest.Not())
				.SelectItems(owner, true, List.New(def))
				.FirstOrDefault();
		}

		/// <summary>
		/// 工作機械情報を選択して返します。
		/// </summary>
		private static List<MachineInfoKey> SelectMcs(System.Windows.Forms.Form owner, List<LearningResultInfo> infos, bool forTest, List<MachineInfoKey> def)
		{
			return
				GetMcInfos(infos, forTest.Not())
				.SelectItems(owner, false, def);
		}

		/// <summary>
		/// 工作機械情報を返します。
		/// </summary>
		public static List<MachineInfoKey> GetMcInfos()
		{
			// The public overload uses all results and never adds the CSV entry.
			return GetMcInfos(GetAiLearningResultInfos(false), false);
		}

		/// <summary>
		/// 工作機械情報を返します。
		/// </summary>
		/// <param name="canAddCsv">CSVを追加して良いならtrue</param>
		private static List<MachineInfoKey> GetMcInfos(List<LearningResultInfo> infos, bool canAddCsv)
		{
			// One entry is made per machine ID, and results with an empty ID are left out here,
			// since only the CSV entry can stand for them.
			var mcs =
				infos
				.Distinct(x => x.Mc.McId)
				.Where(x => x.Mc.McId.IsNullOrEmpty().Not())
				.ToList(x => x.Mc.ToMachineInfoKey());

			if(canAddCsv)
			{
				//そもそも一件も無かったら出さない
				if(infos.Any(x => x.Mc.McId.IsNullOrEmpty()))
				{
					// The CSV entry has an empty McId, matching the results that have no machine
					// ID.
					mcs.Add(new MachineInfoKey
					{
						Country = "CSV",
						Company = "CSV",
						Factory = "CSV",
						Building = "CSV",
						LineName = "CSV",
						Name = "CSV",
						McId = "",
						MajorType = MachineMajorType.Csv
					});
				}
			}

			return mcs;
		}

		/// <summary>
		/// Resource strings are looked up under this class's name and a number.
		/// </summary>
		private static string ResStr(int no)
		{
			return App.ResStr.Get("LearningResultInfoMixIn", no);
		}
	}
}
