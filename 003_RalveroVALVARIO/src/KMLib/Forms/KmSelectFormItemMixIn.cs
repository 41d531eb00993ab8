/*
 * Extension helpers for selection forms: adding an item to a list in one call, and, for forms
 * whose values are actions, filling the form from buttons and running whichever action the user
 * picks.
 */
using Ralvero.Common.Data;
using Ralvero.Common.UI;
using Ralvero.VALVARIO.KMLib.Forms;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using WinAct = System.Action;

namespace Ralvero.VALVARIO.KMLib.Forms
{
	public static class KmSelectFormItemMixIn
	{

		/// <summary>
		/// リストに項目を追加します。
		/// </summary>
		/// <param name="items"></param>
		/// <param name="name">表示する文字です。</param>
		/// <param name="value">戻り値です。</param>
		/// <param name="icon">表示する画像です。</param>
		public static void Add<T>(this List<KmSelectFormItem<T>> items, string name = "", T value = default(T), System.Drawing.Image icon = null)
		{
			items.Add(new KmSelectFormItem<T>(name, value, icon));
		}


		/// <summary>
		/// フォームを表示し、戻り値に割り当てられた処理を実行します。
		/// </summary>
		/// <param name="form"></param>
		/// <param name="owner"></param>
		/// <param name="immediate">
		/// 
		/// 項目が１つだけの場合に、選択画面を表示せずに
		/// すぐ処理を実行するかを読み書きします。
		/// 
		/// </param>
		public static void ShowAndInvoke(this KmSelectForm<WinAct> form,
							 IWin32Window owner,
							 bool immediate = false)
		{
			var items = form.GetItems();

			if (items.Count <= 0) { return; }
			// With immediate set and exactly one item, that item's action runs without showing the
			// form; a null action is skipped.
			if (items.Count <= 1 & immediate)
			{
				items.Select(x => x.Value).FirstOrDefault()?.Invoke();
				return;
			}

			if (form.ShowDialogAndDispose(owner).IsNotOk())
			{
				return;
			}

			// Runs only after an OK result; with no selection SelectedValue is null and nothing
			// runs.
			form.SelectedValue?.Invoke();
		}


		/// <summary>
		/// Buttonから KmSelectForm に項目を設定します。
		/// </summary>
		/// <param name="form"></param>
		/// <param name="buttons"></param>
		public static void SetItems(this KmSelectForm<WinAct> form, IEnumerable<Button> buttons)
		{
			// Only buttons that are visible and enabled become items, each named by its text and
			// clicking its button when chosen; the query is evaluated when SetItems copies it.
			var seed = buttons.Where(x => x.Visible && x.Enabled)
							  .Select(x => Nameable.New(x.Text, (WinAct)(() => x.PerformClick())));

			form.SetItems(seed);
		}


	}
}
