/*
 * Shows a modal dialog that lists items of type T in a grid and lets the user pick one, with
 * optional buttons to sort them by name. The Items list and _SelectedIndex are the shared state:
 * SetItems replaces the list, editor_ConfigToCtl rebuilds the grid rows from it and reselects the
 * stored index, and editor_CtlToConfig reads the grid's selected row back into the index. OK, a
 * double-click or Enter copies the highlighted row into the index and closes with OK, after which
 * SelectedValue returns that item's value or default(T). KmSelectFormItem holds the name, value
 * and optional icon of each row.
 */
using Ralvero.Common;
using Ralvero.Common.Data;
using Ralvero.Common.UI;
using Ralvero.VALVARIO.KMLib.Controls;
using Ralvero.VALVARIO.KMLib.Properties;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using WinAct = System.Action;

namespace Ralvero.VALVARIO.KMLib.Forms
{
	public partial class KmSelectForm<T> : KmDialogBase
	{


		List<KmSelectFormItem<T>> Items;

		int _SelectedIndex
		{ get; set; }


		/// <summary>
		/// A 5×5 transparent bitmap, one per closed type T, placed in the icon cell of any item
		/// that has no icon so the image column shows a blank cell.
		/// </summary>
		private static Image EmptyIcon { get; }

		static KmSelectForm()
		{
			EmptyIcon = new Bitmap(5, 5);
			using (var gra = Graphics.FromImage(EmptyIcon))
			{
				gra.Clear(Color.Transparent);
			}
		}
		public KmSelectForm()
		{
			InitializeComponent();
			this.ChangeFont();
			this.RefreshTabIndex();
			Gui.Init(this);



			// 文字定義
			Text = ResStr(2);
			btnCancel.Text = ResStr(1);
			toolTip.SetToolTip(btnAsc, ResStr(3));
			toolTip.SetToolTip(btnDesc, ResStr(4));

			// Items must exist before SelectedIndex is set below, because its setter calls
			// ValidateIndex, which reads Items.
			Items = new List<KmSelectFormItem<T>>();

			SelectedIndex = -1;
			dgvItems.DefaultCellStyle.SelectionBackColor = ColorMixIn.Blend(Gui.AccentColor, Color.Black, 0.3);


		}

		/// <summary>
		///  キャンセルボタンに表示される文字列を読み書きします。
		/// </summary>
		public string CancelText
		{
			get { return btnCancel.Text; }
			set
			{
				this.BeginInvokeIfRequired(() => { btnCancel.Text = value; });
			}
		}

		private void SelectForm_Load(object sender, EventArgs e)
		{
			ValidateIndex();

			// With an empty or whitespace message the top label is hidden, so the grid takes its
			// 48 pixels.
			lblMsg.Visible = lblMsg.Text.IsNullOrWhiteSpace().Not();
			Draw();

		}
		/// <summary>
		/// メッセージを表示します。
		/// </summary>
		public string Message
		{
			get { return lblMsg.Text; }
			set { lblMsg.Text = value; }
		}



		private void btnOk_Click(object sender, EventArgs e)
		{
			// Copies the highlighted row into SelectedIndex before closing, so SelectedValue
			// matches what the user saw selected.
			RefreshIndex();
			this.DialogResult = DialogResult.OK;
			this.Close();
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
			this.Close();
		}

		private void dgvItems_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
		{
			btnOk.PerformClick();
		}


		/// <summary>
		/// Itemsを設定します。
		/// </summary>
		/// <param name="items"></param>
		public void SetItems(IEnumerable<KmSelectFormItem<T>> items)
		{
			// The sequence is copied into a new list; an old index past its end falls back to -1,
			// e.g. index 3 with two new items.
			Items = items.ToList();
			ValidateIndex();
		}

		/// <summary>
		/// Itemsを設定します。
		/// </summary>
		/// <param name="items"></param>
		public void SetItems(IEnumerable<Nameable<T>> items)
		{
			SetItems(
				items.Select(x => new KmSelectFormItem<T>(x.Name, x.Value))
			);
		}

		/// <summary>
		/// Itemsを設定します。
		/// </summary>
		/// <param name="items"></param>
		public void SetItems(IList<T> items)
		{
			SetItems(
				items.Select(x => new Nameable<T>(x.ToString(), x))
			);
		}
		/// <summary>
		/// Itemsを設定します。
		/// </summary>
		/// <param name="items"></param>
		/// <param name="nameConvertFunc">
		/// 表示項目を決定するための文字列を変換する関数です。
		/// </param>
		public void SetItems(IList<T> items, Func<T, string> nameConvertFunc)
		{
			SetItems(
				items.Select(x => new Nameable<T>(nameConvertFunc(x), x))
			);
		}



		void RefreshIndex()
		{
			// MultiSelect is off, so the first selected row is the only one; with none selected
			// the index becomes -1.
			for (int i = 0; i < dgvItems.Rows.Count; i++)
			{
				var row = dgvItems.Rows[i];

				if (row.Selected)
				{
					SelectedIndex = row.Index;
					return;
				}
			}
			SelectedIndex = -1;
			return;
		}



		void ValidateIndex()
		{
			if (Items.ContainsIndex(_SelectedIndex))
			{
				return;
			}
			else
			{
				_SelectedIndex = -1;
				return;
			}
		}
		int SelectedIndex
		{
			get { return _SelectedIndex; }
			// Every write through this setter is validated, so the index stays either -1 or a
			// position the list contains.
			set { _SelectedIndex = value; ValidateIndex(); }
		}


		public T SelectedValue
		{
			get
			{
				if (Items.ContainsIndex(SelectedIndex))
				{
					return Items[SelectedIndex].Value;
				}
				else
				{
					return default(T);
				}
			}
			set
			{
				// Searches from the start, so with duplicate values the first match wins; if
				// nothing matches, the current selection is left as it is.
				for (int i = 0; i < Items.Count; i++)
				{
					var x = Items[i];

					bool equal;
					if (x.Value is IComparable compA)
					{
						equal = compA.CompareTo(value) == 0;
					}
					else
					{
						equal = object.Equals(x.Value, value);
					}

					if (equal)
					{
						SelectedIndex = i;
						return;
					}
				}
			}
		}

		void Draw()
		{
			editor.Update(false);
		}



		private void dgvItems_CurrentCellChanged(object sender, EventArgs e)
		{
			// Mono empties the grid while disposing it, and the choice is read after the dialog is disposed.
			if (Disposing) { return; }
			editor.Update();
		}
		private static string ResStr(int no)
		{
			return App.ResStr.Get("KmSelectForm", no);
		}

		private void dgvItems_SelectionChanged(object sender, EventArgs e)
		{
			if (Disposing) { return; }
			editor.Update();

		}

		private void dgvItems_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
			{
				e.Handled = true;
				btnOk.PerformClick();
			}
		}

		private void btnAsc_Click(object sender, EventArgs e)
		{
			RefreshIndex();
			// Keeps the item object rather than its position, so IndexOf finds it again after
			// reordering, e.g. A at 1 in [B, A, C] is at 0 after ascending.
			var selected = SelectedIndex >= 0 ? Items[SelectedIndex] : null;
			Items = Items.OrderBy(x => x.Name).ToList();
			SelectedIndex = selected == null ? -1 : Items.IndexOf(selected);
			Draw();
		}

		private void btnDesc_Click(object sender, EventArgs e)
		{
			RefreshIndex();
			var selected = SelectedIndex >= 0 ? Items[SelectedIndex] : null;
			Items = Items.OrderBy(true, x => x.Name).ToList();
			SelectedIndex = selected == null ? -1 : Items.IndexOf(selected);
			Draw();
		}

		/// <summary>
		///  ソートを有効にするかどうかを読み書きします。
		/// </summary>
		public bool Sortable
		{
			get; set;
		}

		private void editor_ConfigToCtl(object sender, EventArgs e)
		{
			// The sort bar appears only when sorting is enabled and there are at least two items
			// to reorder.
			pnlSort.Visible = Sortable && Items.Count >= 2;

			// Saved first because rebuilding rows and clearing their selection can raise the
			// grid's selection events, whose handlers can change SelectedIndex.
			int index = SelectedIndex;


			bool iconExists = Items.Any(x => x.Icon != null);

			// Rows are 70 pixels high when any item has an icon, otherwise 40.
			dgvItems.RowTemplate.Height = iconExists ? 70 : 40;

			dgvItems.RowCount = Items.Count;
			colIcon.Visible = iconExists;
			for (int i = 0; i < Items.Count; i++)
			{
				var bmp = Items[i].Icon?.Mul(1f);

				dgvItems[colIcon, i].Value = bmp ?? EmptyIcon;
				dgvItems[colText, i].Value = Items[i].Name;


				// Clearing every row leaves only the restored index selected after the loop.
				dgvItems.Rows[i].Selected = false;
			}


			if (index >= 0) { SelectedIndex = index; }


			if (dgvItems.Rows.ToList().ContainsIndex(SelectedIndex))
			{
				dgvItems.Rows[SelectedIndex].Selected = true;

				Ralvero.Common.Data.Skin.ExceptionIgnore(() =>
				{
					dgvItems.CurrentCell = dgvItems.Rows[SelectedIndex].Cells[colText.Name];
				});
			}


			// With no valid selection OK is disabled, and PerformClick does nothing on a disabled
			// button, so Enter and double-click cannot confirm an empty choice either.
			btnOk.Enabled = Items.ContainsIndex(SelectedIndex);
		}

		private void editor_CtlToConfig(object sender, EventArgs e)
		{
			SelectedIndex = (dgvItems.SelectedRows.Count >= 1) ?
															dgvItems.SelectedRows[0].Index : -1;
		}

		/// <summary>
		/// リストの項目を取得します。
		/// </summary>
		/// <returns></returns>
		public List<KmSelectFormItem<T>> GetItems()
		{
			// Returns a new list, so callers can add or remove entries without changing the form's
			// own list.
			return Items.ToList();
		}

	}


	public class KmSelectFormItem<T>
	{
		/// <summary>
		/// 表示する文字です。
		/// </summary>
		public string Name { get; set; }

		/// <summary>
		///  戻り値です。
		/// </summary>
		public T Value { get; set; }

		/// <summary>
		/// 表示する画像です。
		/// </summary>
		public Image Icon { get; set; }

		/// <summary>
		/// 文字と値を代入します。
		/// </summary>
		/// <param name="name"></param>
		/// <param name="value"></param>
		public KmSelectFormItem(string name = "", T value = default, Image icon = null)
		{
			this.Name = name;
			this.Value = value;
			this.Icon = icon;
		}

	}
}
