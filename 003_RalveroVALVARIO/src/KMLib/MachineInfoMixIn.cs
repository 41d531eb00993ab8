/*
 * Extension methods for machine info: turning keys into MachineInfo objects, letting the user pick
 * machines from a tree dialog, picking a "brother" machine, filtering by edit user and resetting
 * fields for no-logger machines. SelectItem and both SelectItems overloads end in
 * SelectItemsAndSuccess, which hands off to SelectItemsAndSuccessInner. That method builds a
 * KmTreeSelectForm, attaches a MachineMajorTypeSelectView to it and combines that view with a
 * select predicate into one filter. It then either shows the dialog or only filters the
 * preselection. In every case it copies the form's filter back into the shared App.McSelectFilter,
 * so the next call starts from the last filter state.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Ralvero.Common;
using Ralvero.Common.Data;
using Ralvero.Common.UI;
using Ralvero.VALVARIO.KMLib.Controls;
using Ralvero.VALVARIO.KMLib.Forms;
using GalleVio;

namespace Ralvero.VALVARIO.KMLib
{
	public static class MachineInfoMixIn
	{
		public static MachineInfo ToMachineInfo(this MachineInfoKey item)
		{
			return MachineInfo.FromInfoKey(item);
		}
		public static List<MachineInfo> ToMachineInfos(this IEnumerable<MachineInfoKey> items)
		{
			// PLINQ is used without AsOrdered, so the returned list is not guaranteed to keep the
			// input order.
			return items.AsParallel().Select(MachineInfo.FromInfoKey).ToList();
		}

		/// <summary>
		/// Public entry point; it passes every argument unchanged to the inner method, including
		/// treeDepth and pcRemovalExcludDefault, which the SelectItems overloads leave at their
		/// defaults.
		/// </summary>
		public static SuccessAnd<List<TMachineInfo>> SelectItemsAndSuccess<TMachineInfo>(
				this IEnumerable<TMachineInfo> mcs, 
				IWin32Window owner,
				bool selectIsSingleOnly,
				IList<TMachineInfo> selectedMcs = null,
				bool canEmptySelection = false,
				int selectedUpperLimit = int.MaxValue,
				bool majorTypeSelectEnable = true,
				System.Func<IMachineInfoLite, bool> selectFilter = null,
				bool filterOnly = false,
				int treeDepth = 6,
				bool pcRemovalExcludDefault = true
				)
			where TMachineInfo : IMachineInfoLite
		{
			return mcs.SelectItemsAndSuccessInner(owner, selectIsSingleOnly, selectedMcs, canEmptySelection, selectedUpperLimit, majorTypeSelectEnable, selectFilter, filterOnly, treeDepth, pcRemovalExcludDefault);
		}

		static SuccessAnd<List<TMachineInfo>> SelectItemsAndSuccessInner<TMachineInfo>(
				this IEnumerable<TMachineInfo> mcs,
				IWin32Window owner,
				bool selectIsSingleOnly,
				IList<TMachineInfo> selectedMcs = null,
				bool canEmptySelection = false,
				int selectedUpperLimit = int.MaxValue,
				bool majorTypeSelectEnable = true,
				System.Func<IMachineInfoLite, bool> selectFilter = null,
				bool filterOnly = false,
				int treeDepth = 6,
				bool pcRemovalExcludDefault = true
			)
			where TMachineInfo : IMachineInfoLite
		{
			if(selectedMcs != null) {
				// Entries that are null or have an empty McId are dropped into a new list, so they
				// never reach SetSelectedValues; the caller's list is not modified.
				selectedMcs = selectedMcs.Where(x => !(x == null || x.McId.IsNullOrEmpty())).ToList();
			}
			// The height is 80% of the screen under the mouse cursor, and the width derives from
			// 80% of that height. For a 1080-pixel screen, height comes from 864 and width from
			// 691.2.
			int height = (Screen.FromPoint(Cursor.Position).Bounds.Height * 0.8).ToInt();
			int size = (height * 0.8).ToOver(500d).ToInt();
			var frm = new KmTreeSelectForm<TMachineInfo> {
				MultiSelect = selectIsSingleOnly.Not() && selectedUpperLimit > 1,
				CanEmptySelection = canEmptySelection,
				SelectedUpperLimit = selectedUpperLimit,
				Text = ResStr(1)
			};
			// Items match by McId rather than by reference, so preselected objects can be
			// different instances from those in the tree.
			frm.ValueEquals = (x, y) => x != null && y != null && x.McId == y.McId;
			if(selectedMcs != null) {
				frm.SetSelectedValues(selectedMcs.ToList());
			}
			frm.Size = new Size(size, height);
			frm.SortOrder = SortOrder.Ascending;
			// Depth 6 builds the levels shop, representative, type, machine number and name. Depth
			// 5 drops the name level. Any other depth falls to the Exception() branch.
			treeDepth.Switch().Case(6, () => {
				frm.Items = mcs.ToTree(x => x.MachineShopName, x => x.RepresentativeMachineName, x => x.MachineTypeName, x => x.MachineNo, x => x.Name);
				frm.ValueNameSelector = x => x.MachineNo;
			}).Case(5, () => {
				// Only the first machine of each type name is kept, so each type name gives a
				// single leaf, even when that type appears under several shops.
				var set = mcs.GroupBy(x => x.MachineTypeName).Select(x => x.First()).ToList();
				frm.Items = set.ToTree(x => x.MachineShopName, x => x.RepresentativeMachineName, x=>x.MachineTypeName, x => x.MachineNo);
				frm.ValueNameSelector = x => x.MachineNo;
			}).Exception();
			var majorSelectView = new MachineMajorTypeSelectView {
				MajorFilterEnabled = majorTypeSelectEnable,
				PcRemovalExclud = pcRemovalExcludDefault
			};
			try {
				Gui.Init(majorSelectView);
				majorSelectView.ChangeFont();
				majorSelectView.Parent = frm.CustomContainer;
				// Changing the major-type choice re-runs the form filter, which calls
				// selectFilter2 below.
				majorSelectView.SelectionChanged += (sender, e) => {
					frm.ApplyFilter();
				};
                // A null filter becomes MachineInfo.DefaultSelectFilter, unless
                // App.DisableMcDefaultFilter is set, in which case it accepts everything. A filter
                // supplied by the caller is kept in both cases.
                if (App.DisableMcDefaultFilter.Not()) {
                    if (selectFilter == null) {
                        selectFilter = MachineInfo.DefaultSelectFilter;
                    }
                }
                else {
                    if (selectFilter == null) {
                        selectFilter = x => true;
                    }
                }
                // A machine passes only if both the major-type view and the select predicate
                // accept it.
                System.Func<IMachineInfoLite, bool> selectFilter2 = mc => {
					return majorSelectView.Match(mc) && selectFilter(mc);
				};
				frm.SetFilter(App.McSelectFilter, mc => {
					return selectFilter2(mc as IMachineInfoLite);
				});
				// In filter-only mode no dialog is shown: the preselected values that pass the
				// combined filter are returned, and success is always true.
				if (filterOnly) {
					var success = frm.GetSelectedValues()
						.Where(x => selectFilter2(x)).ToList()
						;
					frm.Dispose();
					return new SuccessAnd<List<TMachineInfo>>(true, success);
				}
				else {
					frm.ShowDialogAndDispose(owner);
					// Success is true only when the dialog closed with OK.
					return new SuccessAnd<List<TMachineInfo>>(frm.DialogResult.IsOk(), frm.GetSelectedValues());
				}
			}
			finally {
				// This runs after the return value has been built: the view is detached and
				// disposed, and the form's filter is stored in App.McSelectFilter for later calls.
				majorSelectView.Parent = null;
				majorSelectView.Dispose();
				App.McSelectFilter.CopyFrom(frm.GetFilter());
			}
		}

		public static TMachineInfo SelectItem<TMachineInfo>(
				this List<TMachineInfo> mcs,
				IWin32Window owner,
				TMachineInfo selectedMc = null,
				bool majorTypeSelectEnable = true,
				System.Func<IMachineInfoLite, bool> selectFilter = null
			)
			where TMachineInfo : class, IMachineInfoLite
		{
			// selectedMc is wrapped even when null; the inner method removes the null entry, so a
			// null preselection simply selects nothing. The call is single-only with no empty
			// selection, and the first result or null is returned.
			var list = mcs.SelectItems(owner, true, new List<TMachineInfo> { selectedMc },false,int.MaxValue , majorTypeSelectEnable, selectFilter, false);
			if (list.Any()) {
				return list.First();
			}
			return null;
		}
		public static List<TMachineInfo> SelectItems<TMachineInfo>(
				this IEnumerable<TMachineInfo> mcs,
				IWin32Window owner,
				bool selectIsSingleOnly,
				IList<TMachineInfo> selectedMcs = null,
				bool canEmptySelection = false,
				int selectedUpperLimit = int.MaxValue,
				bool majorTypeSelectEnable = true,
				System.Func<IMachineInfoLite, bool> selectFilter = null,
				bool filterOnly = false
				)
			where TMachineInfo : IMachineInfoLite
		{
			return mcs.SelectItemsAndSuccess(owner, selectIsSingleOnly, selectedMcs, canEmptySelection, selectedUpperLimit, majorTypeSelectEnable, selectFilter, filterOnly).Value;
		}
		/// <summary>
		/// This overload fixes selectIsSingleOnly to false for List sources.
		/// </summary>
		public static List<TMachineInfo> SelectItems<TMachineInfo>(
				this List<TMachineInfo> mcs,
				IWin32Window owner,
				List<TMachineInfo> selectedMcs = null,
				bool canEmptySelection = false,
				int selectedUpperLimit = int.MaxValue,
				bool majorTypeSelectEnable = true,
				System.Func<IMachineInfoLite, bool> selectFilter = null,
				bool filterOnly = false
				)
			where TMachineInfo : IMachineInfoLite
		{
			return mcs.SelectItems(owner, false, selectedMcs, canEmptySelection, selectedUpperLimit, majorTypeSelectEnable, selectFilter, filterOnly);
		}

		public static SuccessAnd<MachineInfo> SelectBrotherItem(this List<MachineInfo> mcs, IWin32Window owner, MachineInfo myMc, MachineInfo selectedMc = null)
		{
			// A brother has a different McId but compares equal to myMc once Name is blanked. The
			// blanking is done on clones, so name differences are ignored and the originals stay
			// unchanged.
			var list = mcs.Where(mc => {
				if (mc.McId == myMc.McId) return false;
				var target = myMc.CloneAndCast<MachineInfo>();
				var copy = mc.CloneAndCast<MachineInfo>();
				target.Name = "";
				copy.Name = "";
				return MachineInfo.CompareMachineInfo(target, copy) == 0;
			}).ToList();
			var frm = new KmListSelectForm<MachineInfo> {
				MultiSelect = false,
				CanEmptySelection = false,
				Values = list,
			};
			frm.ValueEquals = (x, y) => x != null && y != null && x.McId == y.McId;
			if (selectedMc != null) {
				frm.SetSelectedValues(new List<MachineInfo> { selectedMc });
			}
			frm.ValueNameSelector = x => x.Name;
			frm.Size = new Size(500, 600);
			frm.SortOrder = SortOrder.Ascending;
			frm.ShowDialogAndDispose(owner);
			// The selected value is returned together with whether the dialog closed with OK.
			return new SuccessAnd<MachineInfo>(frm.DialogResult.IsOk(), frm.SelectedValue);
		}

		#region 絞り込み条件に合致する機種に絞り込む

		public static List<MachineInfo> FilterMcList(this List<MachineInfo>list)
		{
			string currentUser = App.Service.OperationUserName; //編集ユーザー
			// Keeps machines whose EditUser matches the current operation user, ignoring case.
			return list.Where(x => x.EditUser.EqualsIgnoreCase(currentUser)).ToList();
		}

		#endregion
		/// <summary>自社の機械かどうかを判定する</summary>
		/// <param name="mcInfo">機械情報</param>
		/// <returns>true自社/false得意先</returns>
		public static bool IsMyCompany(this MachineInfoKey mcInfo)
		{
			// Returns false when no WebApiConfig is loaded; otherwise it compares EditUser with
			// the login id, ignoring case.
			return
				App.WebApiConfig != null &&
				mcInfo.EditUser.EqualsIgnoreCase(App.WebApiConfig.LoginId)
				;
		}

		/// <summary>ノンロガーなら追加で選択肢を増やしたくない場合のデフォルト値を設定する
		/// 通信方法、ロガーバージョン、extend9 など、なし状態では余分な選択肢を増やしたくない情報
		/// </summary>
		/// <param name="mcInfo">機械情報</param>
		public static void ValidateForNoLogger(this MachineInfo mcInfo)
		{
			// Only no-logger major types are changed; all other machines are left as they are.
			if (mcInfo.MajorType.IsNoLogger()) {
				mcInfo.CommType = ResStr(3);
				mcInfo.LoggerVersion = "";
				mcInfo.SetMtType(MtType.Unconnect);
			}
		}
		static string ResStr(int no)
		{
			// Resource strings for this class are read from the "MachineInfo" section by number.
			return App.ResStr.Get("MachineInfo", no);
		}
	}

}
