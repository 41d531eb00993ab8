/*
 * Keeps a snapshot of production schedule CSV save records from the web service next to an
 * editable cloned copy, so edits can be detected and committed. Init loads both lists; callers
 * remove items from CsvInfos, check IsChanged, then call Update, which deletes records dropped
 * from the copy, saves the copy and reloads.
 */
using System.Collections.Generic;
using System.Linq;
using Ralvero.Common.Data;
using Ralvero.Valvario.KMC;
using GalleVio.SqlServerModel;

namespace Ralvero.VALVARIO.KMLib.ProductionSchedules {
	/// <summary>
	/// 生産時間帯CSV編集
	/// </summary>
	internal class ProductionScheduleCsvEditSeq {
		private readonly WebService _webService = App.Service;

		/// <summary>
		/// ソースCSV保存情報リスト
		/// </summary>
		private List<ProductionScheduleCsvInfo> _sourceCsvInfos = new List<ProductionScheduleCsvInfo>();

		/// <summary>
		/// CSV保存情報リスト
		/// </summary>
		public List<ProductionScheduleCsvInfo> CsvInfos { get; private set; } = new List<ProductionScheduleCsvInfo>();

		/// <summary>
		/// Setを初期化する
		/// </summary>
		public void Init() {
			// ソースCSV保存情報リストを取得
			_sourceCsvInfos = _webService.GetProductionScheduleCsvInfos().OrderByDescending(x => x.UpdateDate).ToList();

			// CSV保存情報リストを取得
			CsvInfos = _sourceCsvInfos.Select(x => x.Clone()).ToList();
		}

		/// <summary>
		/// 変更確認
		/// </summary>
		public bool IsChanged {
			get {
				// 件数チェック
				if (_sourceCsvInfos.Count != CsvInfos.Count) {
					return true;
				}

				// 値チェック
				var sourceCsvInfos = _sourceCsvInfos.OrderBy(x => x.Id).ToList();
				var csvInfos = CsvInfos.OrderBy(x => x.Id).ToList();
				// Both lists have equal counts here, so indexing csvInfos by i stays in range.
				for (var i = 0; i < sourceCsvInfos.Count; i++) {
					if (sourceCsvInfos[i].Id != csvInfos[i].Id) {
						return true;
					}
					// A name difference counts only when at least one side is not auto-upload
					// data.
					if (!sourceCsvInfos[i].IsAutoUploadData || !csvInfos[i].IsAutoUploadData) {
						if (sourceCsvInfos[i].ScheduleName != csvInfos[i].ScheduleName) {
							return true;
						}
					}
				}

				return false;
			}
		}

		/// <summary>
		/// 生産時間帯CSV保存情報を削除する
		/// </summary>
		/// <param name="item"> 生産時間帯CSV保存情報 </param>
		public void Delete(ProductionScheduleCsvInfo item) {
			// Only the editable copy changes; the service is untouched until Update.
			CsvInfos.Remove(item);
		}

		/// <summary>
		/// 生産時間帯CSV保存情報を更新する
		/// </summary>
		public void Update() {
			var currentIds = CsvInfos.ToList(x => x.Id);
			// Source records whose Id no longer appears in the edited list are the ones deleted.
			var removeInfos = _sourceCsvInfos.Where(x => currentIds.Contains(x.Id).Not()).ToList();

			_webService.DeleteProductionScheduleCsvInfos(removeInfos);
			// The whole edited list is sent, including records that did not change.
			_webService.UpdateProductionScheduleCsvInfos(CsvInfos);

			// 再取得
			Init();
		}
	}
}
