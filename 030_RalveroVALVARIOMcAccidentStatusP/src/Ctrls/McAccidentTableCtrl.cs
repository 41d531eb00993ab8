using Ralvero.Common.Data;
using Ralvero.Common.UI;
using Ralvero.VALVARIO.KMLib.Controls;
using Ralvero.VALVARIO.KMV.DataSources;
using Ralvero.VALVARIO.ViewerPluginBase;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Ralvero.VALVARIO.McAccidentStatusPlugin.Ctrls
{
	/// <summary>
	/// 機械事故・故障状況一覧テーブル表示コントローラ。
	/// </summary>
	public partial class McAccidentTableCtrl : System.Windows.Forms.UserControl
	{
		#region メンバ

		/// <summary>
		/// 指定の機械履歴ID。
		/// </summary>
		private string SelectedMaintenanceId { get; set; } = "";

		#endregion

		/// <summary>
		/// 制御部分。
		/// </summary>
		private McAccidentStatusSeq Seq { get; set; }

		/// <summary>
		/// 列情報。
		/// </summary>
		private List<System.Windows.Forms.DataGridViewTextBoxColumn> AccidentClms { get; } = new List<System.Windows.Forms.DataGridViewTextBoxColumn>();

		#region 初期化系

		/// <summary>
		/// コンストラクタ。
		/// </summary>
		public McAccidentTableCtrl()
		{
			this.InitializeComponent();

			// In design mode the constructor stops here, so the buttons keep their designer text
			// and no font or resource setup runs.
			if (Program.IsDesignMode) return;

			this.ChangeFont();

			Gui.Init(this);

			this.btnDocuments.Text = ResStr(1);
			this.btnEditsAccident.Text = ResStr(2);
			this.btnAddAccident.Text = ResStr(3);
			this.btnColumnVisibleConfig.Text = ResStr(4);
		}

		/// <summary>
		/// 初期化を行います。
		/// </summary>
		/// <param name="seq">制御部分。</param>
		public void Init(McAccidentStatusSeq seq)
		{
			this.Seq = seq;
		}

		/// <summary>
		/// テーブルの列情報を初期化を行います。
		/// </summary>
		public void ResetColumns()
		{
			// Turning this off means only the columns built below appear once DataSource is set.
			this.dgvMcAccidentList.AutoGenerateColumns = false;

			// Both lists are cleared together so AccidentClms always matches the grid's columns.
			this.dgvMcAccidentList.Columns.Clear();
			this.AccidentClms.Clear();

			// If a column is both IsCenter and IsRight, right alignment wins because it is
			// assigned last.
			McAccidentTableColumns.GetInfos().ToList(x =>
			{
				var c = x.ToColumn(this.dgvMcAccidentList);
				// The column name is the key for Seq.ClmVisibles and for the list passed to
				// SelectVisibleColumn, so it must stay equal to DisplayProperty.
				c.Name = x.DisplayProperty;
				c.Frozen = x.IsFrozen;
				if (x.IsCenter)
				{
					c.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
				}
				if (x.IsRight)
				{
					c.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
				}

				return c;
			}).ForEach(x =>
			{
				this.AccidentClms.Add(x);

				this.dgvMcAccidentList.Columns.Add(x);
			});
		}

		#endregion

		#region 表示系

		/// <summary>
		/// 画面再読み込みを行います。
		/// </summary>
		public void Draw()
		{
			// Init must have been called before this, because Seq is used without a null check.
			this.Seq.SetUpTableData();

			DrawInner();
		}

		/// <summary>
		/// 描画処理内部。
		/// </summary>
		private void DrawInner()
		{
			// 列の表示を整える
			this.AccidentClms.ForEach(x => x.Visible = this.Seq.ClmVisibles.ValueOrDefault(x.Name, true));

			this.dgvMcAccidentList.DataSource = this.Seq.AccidentsRows;

			this.dgvMcAccidentList.AutoResizeRows(System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells);
			this.dgvMcAccidentList.AutoResizeColumns(System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells);

			foreach (System.Windows.Forms.DataGridViewColumn c in this.dgvMcAccidentList.Columns)
			{
				// Auto-sizing runs first and this caps the result. For example, a 230 px column
				// becomes 150 and an 80 px column stays 80; a header wider than that (the column's
				// MinimumWidth) keeps its width.
				c.Width = System.Math.Min(c.Width, System.Math.Max(150, c.MinimumWidth));
			}

			this.dgvMcAccidentList.Refresh();

			this.btnAddAccident.Enabled = this.Seq.DisplayMc != null;

			// Rebinding drops any old selection, so the edit and documents buttons are disabled
			// until a row is picked again.
			UpdateSelectedMaintenanceId("");
		}

		/// <summary>
		/// 選択中項目に合わせて機能ボタンや帳票類の表示状態を更新します。
		/// </summary>
		private void DrawForSelectedItem()
		{
			// 選択されていればボタン有効
			var selected = !this.SelectedMaintenanceId.IsNullOrWhiteSpace();
			this.btnEditsAccident.Enabled = selected;
			this.btnDocuments.Enabled = selected;
		}

		#endregion

		#region イベント（テーブル）

		/// <summary>
		/// テーブルソート時。
		/// </summary>
		private void dgvMcAccidentList_Sorted(object sender, EventArgs e)
		{
			// 選択解除
			UpdateSelectedMaintenanceId("");
		}

		#endregion

		#region イベント（ボタン：編集ほか）

		/// <summary>
		/// 「列表示設定」ボタンを押した時。
		/// </summary>
		private void btnColumnVisibleConfig_Click(object sender, EventArgs e)
		{
			// Passes the names of the columns visible now. DrawInner runs only when this returns
			// true, and the table data is not reloaded.
			if (this.Seq.SelectVisibleColumn(this, this.AccidentClms.Where(x => x.Visible).ToList(x => x.Name)))
			{
				DrawInner();
			}
		}

		/// <summary>
		/// 「新規追加」ボタンを押した時。
		/// </summary>
		private void btnAddAccident_Click(object sender, EventArgs e)
		{
			if (this.Seq.DisplayMc == null) return;

			this.Seq.AddAccident();
		}

		/// <summary>
		/// 「状況編集」ボタンを押した時。
		/// </summary>
		private void btnCheckAccident_Click(object sender, EventArgs e)
		{
			if (this.SelectedMaintenanceId.IsNullOrWhiteSpace()) return;

			this.Seq.ShowAccident(this.SelectedMaintenanceId);
		}

		#endregion

		#region イベント（ダブルクリック）

		/// <summary>
		/// ダブルクリックされた時。
		/// </summary>
		private void dgvMcAccidentList_CellDoubleClick(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
		{
			// A header double-click gives row index -1.
			if (e.RowIndex < 0) return;
			SelectRowItem(e.RowIndex);

			if (this.SelectedMaintenanceId.IsNullOrWhiteSpace()) return;

			this.Seq.ShowAccident(this.SelectedMaintenanceId);
		}

		/// <summary>
		/// テーブル上行をクリックされた時。
		/// </summary>
		private void dgvMcAccidentList_CellClick(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
		{
			if (e.RowIndex < 0) return;
			SelectRowItem(e.RowIndex);
		}

		/// <summary>
		/// カレント行が変わった時。
		/// </summary>
		private void dgvMcAccidentList_CurrentCellChanged(object sender, EventArgs e)
		{
			// When there is no current row, the selection is left as it is.
			if (this.dgvMcAccidentList.CurrentRow?.Index is int rowIndex)
			{
				SelectRowItem(rowIndex);
			}
		}

		/// <summary>
		/// 指定行を選択状態にします。
		/// </summary>
		/// <param name="rowIndex">選択行インデックス。</param>
		private void SelectRowItem(int rowIndex)
		{
			// A row whose bound item is not McAccidentTableColumns counts as no selection.
			if (0 < this.dgvMcAccidentList.RowCount &&
				new Range<int>(0, this.dgvMcAccidentList.RowCount).Contains(rowIndex) &&
				this.dgvMcAccidentList.Rows[rowIndex].DataBoundItem is McAccidentTableColumns c)
			{
				// 選択

				// 選択中IDを設定
				UpdateSelectedMaintenanceId(c.Id);
				return;
			}

			// 未選択
			UpdateSelectedMaintenanceId("");
		}

		/// <summary>
		/// 選択中項目IDを更新します。
		/// </summary>
		/// <param name="id">選択中ID（機械事故・事故状況IDや機械トラブルID）。</param>
		private void UpdateSelectedMaintenanceId(string id)
		{
			this.SelectedMaintenanceId = id;

			// 選択中IDが無ければグリッド側の選択も解除
			if (this.SelectedMaintenanceId.IsNullOrWhiteSpace())
			{
				this.dgvMcAccidentList.ClearSelection();
			}

			DrawForSelectedItem();
		}

		#endregion

		#region イベント（ボタン：帳票）

		/// <summary>
		/// 「資料編集」ボタンを押した時。
		/// </summary>
		private void btnDocuments_Click(object sender, EventArgs e)
		{
			if (this.SelectedMaintenanceId.IsNullOrWhiteSpace()) return;

			this.Seq.ShowDocumentList(this.SelectedMaintenanceId);
		}

		#endregion

		#region UI共通処理

		/// <summary>
		/// 指定リソース番号の文字列を取得します
		/// </summary>
		/// <param name="no">リソース番号</param>
		/// <returns>文字列</returns>
		private static string ResStr(int no) => ViewerPlugin.ResStr.Get("McAccidentTableCtrl", no);

		#endregion
	}
}
