using System;
using System.Windows.Forms;
using GalleVio.SqlServerModel;

namespace Ralvero.VALVARIO.KMLib.ProductionSchedules {
	/// <summary>
	/// 生産時間帯CSV編集: the schedules on the server, newest first; OK takes the chosen one as SelectedItem.
	/// This plain form only lists and selects (deleting goes through ProductionScheduleCsvEditSeq), so the
	/// edit and upload switches change nothing yet.
	/// </summary>
	public class ProductionScheduleCsvEditForm : Form {
		readonly ProductionScheduleCsvEditSeq _seq = new ProductionScheduleCsvEditSeq();
		readonly DataGridView _dgv = new DataGridView { Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, SelectionMode = DataGridViewSelectionMode.FullRowSelect, MultiSelect = false };

		public ProductionScheduleCsvInfo SelectedItem { get; private set; }

		public ProductionScheduleCsvEditForm(bool editEnabled, bool uploadEnabled) {
			var btnOk = new Button { Text = "OK", Dock = DockStyle.Bottom, DialogResult = DialogResult.OK };
			btnOk.Click += (s, e) => SelectedItem = _dgv.CurrentRow?.Tag as ProductionScheduleCsvInfo;
			_dgv.Columns.Add("Name", "");
			_dgv.Columns.Add("Csv", "");
			_dgv.Columns.Add("Update", "");
			Controls.Add(_dgv);
			Controls.Add(btnOk);
			AcceptButton = btnOk;
			Load += (s, e) => {
				_seq.Init();
				foreach (var info in _seq.CsvInfos) {
					var i = _dgv.Rows.Add(info.IsAutoUploadData ? ProductionScheduleCsvInfo.AutoScheduleDisplayName : info.ScheduleName, info.CsvName, info.UpdateDate.ToString("yyyy/MM/dd HH:mm"));
					_dgv.Rows[i].Tag = info;
				}
			};
		}
	}
}
