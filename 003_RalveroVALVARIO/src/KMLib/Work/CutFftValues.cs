/*
 * Extracts per-second FFT data for the first path of a cut result. For each FFT trend type that
 * was sampled, row 0 of its trend data becomes the frequency axis and the later rows become one
 * FFT frame per time step. Every type's frames are brought to a shared count and paired with
 * timestamps. Lookups then pick frames by second offset, by a second range, or by an absolute date
 * range measured from the result's start.
 */
namespace Ralvero.VALVARIO.KMLib.Work {
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using Ralvero.Common.Data;
	using Ralvero.VALVARIO.KMLib.Enums;

	public class CutFftValues {

		public ICutResult Result { get; private set; }

		/// <summary>
		/// データ数。
		/// </summary>
		public int Count { get; private set; }

		/// <summary>
		/// 毎秒（切断品質情報のサンプリング周期）
		/// </summary>
		public double Interval { get; private set; }

		/// <summary>
		/// 時刻データ。
		/// </summary>
		public List<TimeSpan> TimeStamps { get; private set; }

		/// <summary>
		/// fftデータ。
		/// </summary>
		public Dictionary<CutResultTrendType, List<List<float>>> Ffts { get; private set; }

		/// <summary>
		/// 先頭パスの周波数データ。
		/// </summary>
		public Dictionary<CutResultTrendType, List<float>> Freqs { get; private set; }

		/// <summary>
		/// 先頭パスを求める。
		/// </summary>
		public PathResult CurrentPath {
			get { return this.Result.PathResults[0]; }
		}

		public CutFftValues() {
			this.TimeStamps = new List<TimeSpan>();
			this.Ffts = new Dictionary<CutResultTrendType, List<List<float>>>();
			this.Freqs = new Dictionary<CutResultTrendType, List<float>>();
			this.Result = new CutResult();
		}

		public CutFftValues(ICutResult result) : this() {
			this.Result = result;
			var list = CutResultTrendTypeMixIn.GetFftList().Where(this.Enabled).ToList();
			// With no sampled FFT type, Count and Interval stay 0 and all collections stay empty.
			if (list.Any().Not()) { return; }
			// Frame count per type, since row 0 is the frequency axis; e.g. types with 101 and 81
			// rows give maxIndex 100 and minIndex 80, so Interval follows the longest type and
			// Count the shortest.
			var indexes = list.Select(x => this.CurrentPath.ListTrends[x].Count - 1).ToList();
			var maxIndex = indexes.Max();
			var minIndex = indexes.Min();
			var interval = this.CurrentPath.GetIntervalFromDataCount(maxIndex);
			var secons = this.CurrentPath.GetSecondsFromDataCount(minIndex);
			this.Count = secons.Count;
			this.Interval = Math.Max(interval, 0);
			foreach (var item in list) {
				var freqValue = new List<float>();
				// A missing row 0 leaves a single 0 as the frequency axis.
				if (this.CurrentPath.ListTrends[item].ContainsIndex(0).Not()) { // 周波数データが無い場合
					freqValue.Add(0);
				} else { // 周波数データが有る場合
					freqValue = new List<float>(this.CurrentPath.ListTrends[item][0]);
				}
				this.Freqs.Add(item, freqValue);

				var fftValue = new List<List<float>>();
				if (this.CurrentPath.ListTrends[item].ContainsIndex(1).Not()) {
					// fftデータが無い場合
					fftValue.Add(new List<float> { 0 });
				} else {
					// fftデータが有る場合
					fftValue = new List<List<float>>(
						this.CurrentPath.ListTrends[item].GetRange(1, this.CurrentPath.ListTrends[item].Count - 1)
					);
				}
				this.Ffts.Add(item, fftValue);
			}
			// Runs after every type is added, resizing each frame list to secons.Count with null
			// passed as the fill argument.
			this.Ffts.Values.ToList().ForEach(delegate (List<List<float>> x) { x.Resize(secons.Count, null); });
			for (var i = 0; i < this.Count; i++) {
				var ts = TimeSpan.FromSeconds(secons[i]);
				this.TimeStamps.Add(ts);
			}
		}

		/// <summary>
		/// 指定したトレンドタイプがサンプリングされていたかを検査する。
		/// </summary>
		/// <param name="type">トレンドタイプ</param>
		/// <returns>指定したタイプがサンプリングされていたならば、true を示す。</returns>
		public bool Enabled(CutResultTrendType type) {
			// Types failing IsAccFft throw, and the constructor filters GetFftList through this
			// check.
			if (type.IsAccFft().Not()) { throw new ArgumentOutOfRangeException("type"); }
			return this.CurrentPath.TrendFileExists[type];
		}

		/// <summary>
		/// fftデータを求める。
		/// </summary>
		public List<List<float>> GetValues(CutResultTrendType type) {
			if (type.IsAccFft().Not()) { throw new ArgumentOutOfRangeException("type"); }
			return this.Ffts[type];
		}

		/// <summary>
		/// 切断開始から指定した秒後のfftデータを求める。
		/// </summary>
		public List<float> GetValue(CutResultTrendType type, double sec) {
			// Picks the nearest frame by time; e.g. Interval 0.5 and sec 1.3 give 2.6, rounded to
			// index 3. Out-of-range indexes return a single 0, like a type without FFT rows.
			var index = (sec / this.Interval).Round(0).ToInt();
			var list = this.GetValues(type);
			if (list.ContainsIndex(index).Not()) { return new List<float> { 0 }; }
			return list[index];
		}

		/// <summary>
		/// 指定した切断開始から指定した秒範囲の間のfftデータと時刻データを求める。
		/// </summary>
		public void GetValuesFromRange(CutResultTrendType type, Range<double> secRange, out List<TimeSpan> times, out List<List<float>> ffts) {
			List<List<float>> fftValue = this.GetValues(type);
			List<int> findIndex = TimeStamps.Indexes().Where(x => secRange.Contains(this.TimeStamps[x].TotalSeconds)).ToList();
			times = findIndex.Select(x => this.TimeStamps[x]).ToList();
			ffts = findIndex.Select(x => fftValue[x]).ToList();
		}

		/// <summary>
		/// 指定したレコード開始からの日時の範囲の間のfftデータと時刻データを求める。
		/// </summary>
		public void GetValuesFromRange(CutResultTrendType type, IDateTimeRange range, out List<TimeSpan> times, out List<List<float>> ffts) {
			// Converts the date range to seconds from Result.BeginDate; e.g. a result starting at
			// 10:00:00 and a range 10:00:05 to 10:00:20 select timestamps whose seconds fall
			// between 5 and 20.
			var condition = new Range<double>(range.BeginDate.ToTimeSpan().TotalSeconds - this.Result.BeginDate.ToTimeSpan().TotalSeconds,
											  range.EndDate.ToTimeSpan().TotalSeconds - this.Result.BeginDate.ToTimeSpan().TotalSeconds);
			List<int> findIndex = this.TimeStamps.Indexes().Where(x => condition.Contains(this.TimeStamps[x].TotalSeconds)).ToList();
			List<List<float>> fftValue = this.GetValues(type);
			times = findIndex.Select(x => this.TimeStamps[x]).ToList();
			ffts = findIndex.Select(x => fftValue[x]).ToList();
		}

	}
}
