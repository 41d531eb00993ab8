/*
 * Renders the cut path in an Eyeshot view and manages a loadable work model. Init must run first,
 * because it stores the shared CutPathGraphSeq that Draw and RefreshWorkBox read and loads any 3D
 * parts data. Draw clears the view and rebuilds it on each call: it splits each path value into
 * runs of consecutive points that pass IsShown, then adds the work model, its box and the movie
 * head. Work model edits change WorkModel's vertices directly and redraw, and SaveWorkPosition and
 * RestoreWorkPosition copy those vertices out and back by index.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using devDept.Eyeshot.Entities;
using devDept.Eyeshot.Translators;
using devDept.Geometry;
using Ralvero.Common.Data;
using Ralvero.VALVARIO.KMLib.Controls;
using Ralvero.VALVARIO.KMLib.Km3D;

namespace Ralvero.VALVARIO.KMLib.CutResults.CutPaths.ThreeDimension
{
    /// <summary>
    /// 加工軌跡の3Dグラフ。機械軸 XType/YType/ZType を画面の X/Y/Z に当て、軌跡の区間を折れ線で描く
    /// (運転種別の設定色、トレンド選択時は値の色)。表示角度の組に合う点だけを描き、再生中は EndSec までの
    /// AnimRangeSec 秒を描いて先端に点を置く。ワークモデル(加工結果の3Dデータか読み込んだファイル)の
    /// 移動・回転・原点合わせとその外形の箱もここで扱う。
    /// </summary>
    public class CutPath3DGraph : UserControl
    {
        private readonly Km3DViewpointLayout view;
        /// <summary>
        /// The previous box entity is passed back to View3DMixin.CreateWorkBox. Draw resets it to
        /// null after clearing the view.
        /// </summary>
        private Entity workBox;
        private bool workBoxVisible;
        /// <summary>
        /// 100 means the box is exactly the path's width on each axis.
        /// </summary>
        private int workBoxScalePer = 100;
        private CutPathGraphSeq seq;
        private ICutPath3DGraphSelectable selectable;

        public CutPath3DGraph()
        {
            view = View3DMixin.Create3dView();
            Controls.Add(view);
        }

        public bool InitComp { get; set; }
        /// <summary>
        /// Becomes true once Init has stored the sequence.
        /// </summary>
        public bool Loaded => seq != null;
        public bool IsMoveToOriginMode { get; set; }
        public bool IsSeparatedWindow { get; set; }
        public bool IsShowAxisAlignedBoxInWorkEditing { get; set; }
        public bool IsWorkEditingByMouse { get; set; }
        public bool IsWorkEditingMode { get; set; }
        public McAxisType XType { get; set; }
        public McAxisType YType { get; set; }
        public McAxisType ZType { get; set; }
        public CutGraph CutGraph { get; private set; }

        public EntityList Entities => view.Entities;
        /// <summary>
        /// Kept apart from the view's entities, because Draw clears those. It is re-added on each
        /// Draw when Parts3DModelDisplayEnable is set.
        /// </summary>
        public EntityList WorkModel { get; } = new EntityList();
        public bool HasWorkModel => WorkModel.Count > 0;

        public bool WorkBoxVisible
        {
            get => workBoxVisible;
            set
            {
                workBoxVisible = value;
                // The setter refreshes the box, so a change takes effect without a full Draw.
                RefreshWorkBox();
            }
        }

        /// <summary> 箱の既定の大きさ(軌跡の幅)に掛ける % </summary>
        public int WorkBoxScalePer
        {
            get => workBoxScalePer;
            set
            {
                workBoxScalePer = value;
                RefreshWorkBox();
            }
        }

        /// <summary> 加工結果に3Dデータがあればワークモデルとして読み、初期化完了を知らせる </summary>
        public void Init(CutPathGraphSeq seq)
        {
            this.seq = seq;
            // With no result or no parts source, the reader is null and no model is loaded.
            var reader = seq.Result?.Parts3DEntitySource?.GetReader();
            if (reader != null) LoadWorkModel(reader);
            // InitComp is set and the event raised whether or not a model was loaded.
            InitComp = true;
            seq.OnModelInitComp();
        }

        public void AttachCutGraphControl(CutGraph cutGraph)
        {
            CutGraph = cutGraph;
        }

        public void AttachPathSelectable(ICutPath3DGraphSelectable selectable)
        {
            this.selectable = selectable;
        }

        /// <summary> 画面軸の色: X 赤、Y 緑、Z 青 </summary>
        public Color GetMcAxisColor(McAxisType type)
        {
            // The colour follows the screen slot, not the machine axis. Any type that is neither
            // XType nor YType gets blue.
            if (type == XType) return Color.Red;
            if (type == YType) return Color.Green;
            return Color.Blue;
        }

        public Bitmap CreateBitmap() => view.RenderToBitmap(1);

        public void Draw()
        {
            view.Entities.Clear();
            // Clearing the view removes the old box entity, so the reference is dropped too.
            workBox = null;
            var ts = seq.Values.TimeSeries;
            // The selected trend's samples are taken from the path result at the selected
            // PathIndex. Null means colour by operation type.
            var trend = seq.SelectTrend == null ? null : seq.Result.PathResults[seq.CutResultSeq.SelectedMc.PathIndex].GetTrend(seq.SelectTrend.Value.Item.TrendInfo);
            foreach (var v in seq.Values)
            {
                // Operation types that are missing from Config.Items or hidden are skipped
                // entirely.
                if (!seq.Config.Items.TryGetValue(v.OperationType, out var item) || !item.Visible) continue;
                var run = new List<int>();
                // The loop runs one step past the last point so that the final run is flushed. For
                // points 0 to 4 with point 2 hidden, runs [0,1] and [3,4] are drawn separately and
                // the gap is not bridged.
                for (var i = 0; i <= v.Xs.Count; i++)
                {
                    if (i < v.Xs.Count && IsShown(ts, v.TsIndexs[i]))
                    {
                        run.Add(i);
                        continue;
                    }
                    AddRun(v, run, item.Color, trend);
                    run.Clear();
                }
            }
            if (seq.Config.Parts3DModelDisplayEnable) view.Entities.AddRange(WorkModel);
            RefreshWorkBox();
            if (seq.IsMovieMode && ts != null && ts.Count > 0) AddMovieHead(ts);
            view.ZoomFit();
        }

        private bool IsShown(CutPathTimeSeries ts, int tsIndex)
        {
            var sec = ts.TimeStamps[tsIndex].ToTimeSpan().TotalSeconds;
            // In movie mode only points between BeginSec and EndSec inclusive are shown.
            if (seq.IsMovieMode && (sec < seq.BeginSec || sec > seq.EndSec)) return false;
            // Points are shown when no angle filter applies or when their angle triple equals the
            // selected one.
            return seq.AngleAxisValue.Equals(CutPathGraphSeq.AllViews) || ts.GetAngle(tsIndex).Equals(seq.AngleAxisValue);
        }

        /// <summary> 続いて見える点の列を1本の線に。トレンド選択時は2点ずつ、後の点の値の色で。 </summary>
        private void AddRun(CutPathValue v, List<int> run, Color color, List<float> trend)
        {
            // A run of fewer than two points produces no line.
            if (run.Count < 2) return;
            // Machine axes are mapped to screen coordinates through XType, YType and ZType.
            Point3D P(int i) => new Point3D(v[XType][i], v[YType][i], v[ZType][i]);
            if (trend == null)
            {
                view.Entities.Add(new LinearPath(run.Select(P).ToArray()), color);
                return;
            }
            for (var k = 1; k < run.Count; k++)
            {
                // Each segment is coloured by the trend value at its later point's sample index,
                // or by 0 when that index is beyond the trend list.
                view.Entities.Add(new LinearPath(P(run[k - 1]), P(run[k])), TrendColor(trend.ValueOrDefault(v.TsIndexs[run[k]], 0)));
            }
        }

        /// <summary> 再生位置(EndSec までの最後の点)に点を置き、その点の区間を選ぶ </summary>
        private void AddMovieHead(CutPathTimeSeries ts)
        {
            var index = seq.EndIndex;
            // Only the Z value gets the AxisZ_AddValues offset for that sample.
            float At(McAxisType t) => ts[t][index] + (t == McAxisType.Z ? ts.AxisZ_AddValues[index] : 0);
            view.Entities.Add(CutPath3DObject.CreatePathDot(new Point3D(At(XType), At(YType), At(ZType))));
            // The current span is taken as the last path value whose first sample index is at or
            // before the playback index.
            var current = seq.Values.LastOrDefault(x => x.TsIndexs.First() <= index);
            if (current != null) selectable?.SelectSpan(current.PrgSpan);
        }

        /// <summary> 選んだトレンドの範囲の中の位置で 青→水色→緑→黄→赤 (カラーバーと同じ) </summary>
        private Color TrendColor(double value)
        {
            var range = seq.SelectTrend.Value.Range;
            // The value is normalised into 0 to 1 and clamped, and a zero-width range gives 0
            // (blue). For the range 0 to 100, the value 60 gives t = 0.6.
            var t = range.Max > range.Min ? Math.Max(0, Math.Min(1, (value - range.Min) / (range.Max - range.Min))) : 0;
            var stops = new[] { Color.Blue, Color.Cyan, Color.Lime, Color.Yellow, Color.Red };
            var pos = t * (stops.Length - 1);
            // For t = 0.6, pos is 2.4 and i is 2, so the colour blends Lime toward Yellow by 0.4.
            // For t = 1, pos is 4, i is capped at 3 and the colour is Yellow blended fully to Red.
            var i = Math.Min((int)pos, stops.Length - 2);
            return stops[i].Blend(stops[i + 1], pos - i);
        }

        /// <summary> ワークの外形の箱: 表示中か、編集中で箱を見せる設定のときだけ見える </summary>
        public void RefreshWorkBox()
        {
            // Nothing is done until a model is loaded and Init has run.
            if (!HasWorkModel || seq == null) return;
            var w = seq.Values;
            // The size is the path's width on each screen axis times the percentage. A width of
            // 200 at 50 % gives 100.
            var size = new Point3D(w.Width(XType), w.Width(YType), w.Width(ZType)) * (workBoxScalePer / 100.0);
            workBox = View3DMixin.CreateWorkBox(view, WorkModel, size, new Transformation(new double[,] { { 1, 0, 0 }, { 0, 1, 0 }, { 0, 0, 1 } }), workBox);
            workBox.Visible = workBoxVisible || (IsWorkEditingMode && IsShowAxisAlignedBoxInWorkEditing);
        }

        /// <summary> STEP/OBJ/EYE のファイルか、それらを収めた zip をワークモデルとして読む </summary>
        public void ReadWorkModel(string fileName)
        {
            // A zip goes through Parts3DEntitySource. Any other file is opened by the GetReader
            // extension on its name.
            var reader = Path.GetExtension(fileName).ToLower() == ".zip"
                ? Parts3DEntitySource.CreateFromZip(File.OpenRead(fileName)).GetReader()
                : fileName.GetReader();
            if (reader != null) LoadWorkModel(reader);
        }

        private void LoadWorkModel(ReadFileAsync reader)
        {
            // The reader finishes before WorkModel is cleared, so if DoWork throws, the old model
            // stays as it was.
            reader.DoWork();
            WorkModel.Clear();
            WorkModel.AddRange(reader.Entities);
        }

        /// <summary>
        /// Copies every vertex into new points, one array per entity, in WorkModel order.
        /// </summary>
        public List<Point3D[]> SaveWorkPosition() => WorkModel.Select(e => e.Vertices.Select(p => new Point3D(p.X, p.Y, p.Z)).ToArray()).ToList();

        public void RestoreWorkPosition(List<Point3D[]> saved)
        {
            // Restores by index, so saved must come from the same entities in the same order.
            for (var i = 0; i < WorkModel.Count; i++)
            {
                WorkModel[i].Vertices.Clear();
                WorkModel[i].Vertices.AddRange(saved[i]);
            }
            Draw();
        }

        /// <summary>
        /// Maps a machine axis to its screen slot. Any axis that is neither XType nor YType maps to
        /// 2.
        /// </summary>
        private int ScreenIndex(McAxisType axis) => axis == XType ? 0 : axis == YType ? 1 : 2;

        /// <summary> 機械軸 axis の向きに distance 動かす </summary>
        public void MoveWork(McAxisType axis, double distance)
        {
            var d = new double[3];
            // With XType set to machine Y, MoveWork(Y, 5) translates by (5, 0, 0).
            d[ScreenIndex(axis)] = distance;
            WorkModel.Translate(new Vector3D(d[0], d[1], d[2]));
            Draw();
        }

        /// <summary> 機械軸 axis の周りにモデルの中心で degree 度回す </summary>
        public void RotateWork(McAxisType axis, double degree)
        {
            var r = degree * Math.PI / 180;
            // a and b are the other two slots in cyclic order: slot 0 gives 1 and 2, and slot 2
            // gives 0 and 1.
            var (a, b) = ((ScreenIndex(axis) + 1) % 3, (ScreenIndex(axis) + 2) % 3);
            var m = new double[3, 3];
            // The chosen slot stays fixed, and the other two form a 2D rotation by r. For slot 2
            // this rotates in the screen X–Y plane.
            m[ScreenIndex(axis), ScreenIndex(axis)] = 1;
            m[a, a] = Math.Cos(r);
            m[a, b] = -Math.Sin(r);
            m[b, a] = Math.Sin(r);
            m[b, b] = Math.Cos(r);
            var center = WorkModel.GetCenter();
            WorkModel.Rotate(m);
            WorkModel.Translate(center);
            Draw();
        }

        /// <summary> モデルの最小の角を機械座標の点 origin に合わせる </summary>
        public void MoveWorkTo(Point3DF origin)
        {
            var d = new double[3];
            // The origin is given in machine axes and is placed into the screen slots first.
            d[ScreenIndex(McAxisType.X)] = origin.X;
            d[ScreenIndex(McAxisType.Y)] = origin.Y;
            d[ScreenIndex(McAxisType.Z)] = origin.Z;
            var min = WorkModel.GetMinPosition();
            // The minimum corner (1, 2, 3) moved to d = (10, 0, 0) gives a translation of (9, -2,
            // -3).
            WorkModel.Translate(new Vector3D(d[0] - min.X, d[1] - min.Y, d[2] - min.Z));
            Draw();
        }
    }
}
