/*
 * Holds the state that the path graph controls share: the cut result, the config, the built path
 * values, the angle and trend filters and the playback position EndSec in seconds. RefreshValues
 * must run after CutResultSeq is set, because it reads SelectedMc and rebuilds Values, and every
 * time-based member reads Values. StartMovie arms playback, Step advances EndSec on each timer
 * tick and halts at LastSec, and the drawers read EndIndex and BeginSec to find the current point
 * and the visible window.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Ralvero.Common.Data;
using Ralvero.VALVARIO.KMLib.ShareConfigs;
using Ralvero.VALVARIO.KMLib.Work;

namespace Ralvero.VALVARIO.KMLib.CutResults.CutPaths
{
    /// <summary>
    /// 加工軌跡グラフの状態: 対象の加工結果と設定、軌跡、表示角度、トレンド選択、再生位置(時刻の秒)。
    /// 再生は EndSec を AnimSpeedPer % の速さで進め、軌跡の最後の時刻で止まる。
    /// </summary>
    public class CutPathGraphSeq
    {
        public bool ModelInitCompAdded { get; set; }
        public event EventHandler ModelInitComp = delegate { };

        public CutResultSeq CutResultSeq { get; set; }
        /// <summary>
        /// Null when CutResultSeq is unset, but RefreshValues reads CutResultSeq.SelectedMc
        /// directly, so CutResultSeq must be assigned first.
        /// </summary>
        public ICutResult Result => CutResultSeq?.SelectedMc.Result;
        public CutPathGraphConfig Config { get; private set; } = new CutPathGraphConfig();
        public CutPathValues Values { get; private set; } = new CutPathValues();

        /// <summary> 表示する回転軸の角度の組。AllViews のとき全角度。 </summary>
        public AngleAxisValue AngleAxisValue { get; set; } = AllViews;
        /// <summary>
        /// Every slot holds CutPathValues.AllViewsBValue, and callers test for this triple with
        /// Equals to mean that no angle filter applies.
        /// </summary>
        public static AngleAxisValue AllViews { get; } = new AngleAxisValue(CutPathValues.AllViewsBValue, CutPathValues.AllViewsBValue, CutPathValues.AllViewsBValue);

        public List<PrgSpan> SelectedSpans { get; set; } = new List<PrgSpan>();

        /// <summary> 色分けに使うトレンド。null のとき運転種別で色分けする。 </summary>
        public (CutResultGraphDisplayItem Item, Range<double> Range)? SelectTrend { get; set; }
        public bool IsTrendMode => SelectTrend != null;

        public bool IsMovieMode { get; set; }
        public bool Moving { get; private set; }
        public double EndSec { get; set; }
        public bool IsMoved { get; set; }

        public void SetEditedConfig(CutPathGraphConfig config)
        {
            Config = config;
        }

        public void OnModelInitComp()
        {
            ModelInitComp(this, EventArgs.Empty);
        }

        /// <summary> 軌跡を作り直し、再生位置を最後の時刻に置く </summary>
        public void RefreshValues()
        {
            // The config is validated against the current result before the path values are built
            // from it.
            Config.Validate(Result);
            Values = new CutPathValues(Result, CutResultSeq.SelectedMc.PathIndex, Config);
            EndSec = LastSec;
        }

        /// <summary>
        /// TimeStamps feeds FirstSec, LastSec and EndIndex. With no time series it is empty, so all
        /// three are 0. For stamps at 10, 11 and 12 s with EndSec 11.5, EndIndex is 1, and with
        /// EndSec 5 FindLastIndex gives -1, which is raised to 0.
        /// </summary>
        private List<DateTime> TimeStamps => Values.TimeSeries?.TimeStamps ?? new List<DateTime>();
        public double FirstSec => TimeStamps.Select(x => x.ToTimeSpan().TotalSeconds).FirstOrDefault();
        public double LastSec => TimeStamps.Select(x => x.ToTimeSpan().TotalSeconds).LastOrDefault();

        /// <summary> EndSec までの最後の点の番号(EndSec より前に点がなければ 0) </summary>
        public int EndIndex => Math.Max(0, TimeStamps.FindLastIndex(x => x.ToTimeSpan().TotalSeconds <= EndSec));

        /// <summary> 表示範囲の先頭(秒)。再生中は EndSec から AnimRangeSec 秒前まで。 </summary>
        public double BeginSec => IsMovieMode ? EndSec - Config.AnimRangeSec : double.MinValue;

        /// <summary> 最後まで進んでいたら最初から再生する </summary>
        public void StartMovie()
        {
            // Restarts from FirstSec only when the position is at or past LastSec. Otherwise
            // playback resumes from the current EndSec.
            if (EndSec >= LastSec) EndSec = FirstSec;
            Moving = true;
        }

        public void StopMovie()
        {
            Moving = false;
        }

        /// <summary> 経過時間 elapsedSec の AnimSpeedPer % だけ進め、最後の時刻に着いたら止める </summary>
        public void Step(double elapsedSec)
        {
            if (!Moving) return;
            // For example, a 0.1 s tick at AnimSpeedPer 200 adds 0.2 s to EndSec.
            EndSec += elapsedSec * Config.AnimSpeedPer / 100;
            if (EndSec < LastSec) return;
            // Overshoot is clamped to LastSec and Moving turns false here, so the caller's timer
            // ticks do nothing after the end.
            EndSec = LastSec;
            Moving = false;
        }

        /// <summary> 設定をプロパティ一覧で編集し、閉じたあと検証して、変わっていれば true </summary>
        public bool EditSetting(IWin32Window owner)
        {
            // The PropertyGrid edits Config in place, so this clone, taken before the dialog
            // opens, is what Equals compares against afterwards.
            var before = Config.Clone();
            using (var form = new Form { Width = 400, Height = 400, StartPosition = FormStartPosition.CenterParent })
            {
                form.Controls.Add(new PropertyGrid { SelectedObject = Config, Dock = DockStyle.Fill });
                form.ShowDialog(owner);
            }
            // Validation runs before the comparison, so the returned flag reflects the validated
            // values.
            Config.Validate(Result);
            return !Config.Equals(before);
        }
    }
}
