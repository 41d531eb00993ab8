/*
 * Connects the path graph's UI to Seq and graph3D. A timer advances playback through Seq.Step, and
 * RefreshMovie mirrors EndSec into the play button, the trend chart's pickup line and the info
 * grid. Clicks or cursor drags on the trend chart come back through MoveMovieTo. Work position
 * editing and the move-to-origin step each take a snapshot of the model's vertices when they
 * begin, so their cancel buttons can restore it, and both report their state through
 * RefreshToolBar.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using devDept.Geometry;
using Ralvero.Common.Data;
using Ralvero.Common.UI;
using Steema.TeeChart.Tools;

namespace Ralvero.VALVARIO.KMLib.CutResults.CutPaths
{
    /// <summary>
    /// 加工軌跡グラフの残り: 再生(タイマーが再生位置を進める)、トレンドの選択、情報の表、
    /// ワークモデルの移動・回転と原点合わせ。
    /// </summary>
    public partial class CutPathGraphs
    {
        private static string ResStr(int no) => App.ResStr.Get(nameof(CutPathGraphs), no);

        /// <summary>
        /// Two separate snapshots are kept. Cancelling an origin move returns the model to where
        /// that move started, and cancelling editing returns it to where editing started.
        /// </summary>
        private List<Point3D[]> _workPositionBeforeEditing;
        private List<Point3D[]> _workPositionBeforeMoveToOrigin;
        /// <summary>
        /// True while RefreshMovie positions the pickup line, so cutGgraphPickpuLine_Change ignores
        /// any Change raised by that assignment and does not feed it back through MoveMovieTo.
        /// </summary>
        private bool _settingPickupLine;

        /// <summary>
        /// True while RefreshSelectTrend refills the combo box, which marks the index changes made
        /// there as programmatic.
        /// </summary>
        private bool IsDrawingSelectTrendComboBox { get; set; }

        /// <summary>
        /// True when no trend is selected, meaning that paths are coloured by operation type.
        /// </summary>
        private bool SelectTrendIsOperation => !Seq.IsTrendMode;

        #region Movie

        private void StartMovie()
        {
            Seq.StartMovie();
            // Only the button, pickup line and grid are refreshed here. The 3D graph is redrawn by
            // each timer tick.
            RefreshMovie();
        }

        private void StopMovie()
        {
            Seq.StopMovie();
            RefreshMovie();
        }

        /// <summary> 再生ボタンの絵、トレンドグラフの縦線(再生中の時刻)、表の値を再生位置に合わせる </summary>
        private void RefreshMovie()
        {
            btnPlayPause.Image = Seq.Moving ? Properties.Resources.Pause : Properties.Resources.Play;
            // The pickup line is updated only when it exists and there is at least one sample,
            // because its X comes from the first timestamp's date.
            if (_pickupLine != null && Seq.Values.TimeSeries != null && Seq.Values.TimeSeries.Count > 0)
            {
                _settingPickupLine = true;
                // The cursor is shown only in movie mode, even though its position is kept current
                // in every mode.
                _pickupLine.Active = IsMovieMode;
                // Converts EndSec back to a trend-chart X value by adding it to the date of the
                // first timestamp. EndSec 3600 gives 01:00 on that date, as an OADate.
                _pickupLine.XValue = (Seq.Values.TimeSeries.TimeStamps[0].Date + TimeSpan.FromSeconds(Seq.EndSec)).ToOADate();
                _settingPickupLine = false;
            }
            DrawDgv(false);
        }

        private void tmrRefreshForMovie_Tick(object sender, EventArgs e)
        {
            // Seq.Step clears Moving at the end of the path, so later ticks stop here without
            // redrawing.
            if (!Seq.Moving) return;
            // The interval in milliseconds becomes seconds. An interval of 100 advances playback
            // by 0.1 s times AnimSpeedPer %.
            Seq.Step(tmrRefreshForMovie.Interval / 1000.0);
            // The 3D graph is drawn first with the new EndSec, which can change the selected span.
            // The angle selection and the movie UI follow.
            graph3D.Draw();
            RefreshAngleSelection();
            RefreshMovie();
        }

        /// <summary> 再生中にトレンドグラフで指した時刻へ再生位置を移す </summary>
        private void MoveMovieTo(double oaDate)
        {
            // Outside movie mode, clicks and cursor drags on the trend chart leave the position
            // alone.
            if (!IsMovieMode) return;
            // Uses the same ToTimeSpan seconds that CutPathGraphSeq compares timestamps with, so
            // EndSec matches the point under the click.
            Seq.EndSec = DateTime.FromOADate(oaDate).ToTimeSpan().TotalSeconds;
            graph3D.Draw();
            RefreshMovie();
        }

        private void cutGgraph_GraphClick(object sender, double xValue)
        {
            MoveMovieTo(xValue);
        }

        private void cutGgraphPickpuLine_Change(object sender, CursorChangeEventArgs e)
        {
            if (_settingPickupLine) return;
            MoveMovieTo(e.XValue);
        }

        #endregion

        #region Values / Trend / Grid

        /// <summary> 軌跡を作り直し、角度の一覧(全角度と軌跡に現れる組)を入れ直す。選び直しで描画される。 </summary>
        private void RefreshCutPathValues()
        {
            Seq.RefreshValues();
            // The combo box is filled inside InvokeIfRequired, while Seq.RefreshValues runs on the
            // caller's thread.
            this.InvokeIfRequired(delegate
            {
                // AllViews is always item 0, followed by each distinct angle triple found in the
                // path values.
                var angles = new[] { CutPathGraphSeq.AllViews }.Concat(Seq.Values.SelectMany(x => x.GetAngles()).Distinct()).ToList();
                // The previous angle stays selected if it still occurs in the new path. Otherwise
                // the selection falls back to all angles.
                var selected = angles.Contains(Seq.AngleAxisValue) ? Seq.AngleAxisValue : CutPathGraphSeq.AllViews;
                // AllViews is shown as "*" and every other triple by its ToString text.
                cboDisplayAxisBValue.Items.Set(angles, x => x.Equals(CutPathGraphSeq.AllViews) ? "*" : x.ToString());
                cboDisplayAxisBValue.SelectItem(selected);
            });
        }

        /// <summary>
        /// トレンドの一覧(先頭は運転種別、続いて DisplayGraphItems)を入れ直す。固定の番号があればそれを、
        /// なければ前の選択を選び、選んだトレンドとその範囲をカラーバーに置く。
        /// </summary>
        private void RefreshSelectTrend()
        {
            IsDrawingSelectTrendComboBox = true;
            // Item 0 is the blank operation-type entry, so a fixed index of 2 selects item 3. With
            // no fixed index, the previous selection is kept, and -1 (nothing selected) becomes 0.
            var index = DisplayGraphItemFixedSelectIndex != -1 ? DisplayGraphItemFixedSelectIndex + 1 : Math.Max(0, cboSelectTrend.SelectedIndex);
            cboSelectTrend.Items.Clear();
            cboSelectTrend.Items.Add("");
            cboSelectTrend.Items.AddRange(DisplayGraphItems.Select(x => (object)x.Item1.TrendInfo.Name).ToArray());
            // Clamped in case the list shrank. A previous index of 5 with three trends (four
            // items) becomes 3.
            cboSelectTrend.SelectedIndex = Math.Min(index, cboSelectTrend.Items.Count - 1);
            IsDrawingSelectTrendComboBox = false;

            // Index 0 means colour by operation type (null). Index k maps to DisplayGraphItems[k -
            // 1].
            Seq.SelectTrend = cboSelectTrend.SelectedIndex <= 0 ? null : DisplayGraphItems[cboSelectTrend.SelectedIndex - 1];
            // With no trend selected, the colour bar keeps its last title and range.
            if (Seq.SelectTrend == null) return;
            colorBar.Title = Seq.SelectTrend.Value.Item.TrendInfo.Name;
            colorBar.MinValue = Seq.SelectTrend.Value.Range.Min;
            colorBar.MaxValue = Seq.SelectTrend.Value.Range.Max;
            colorBar.Invalidate();
        }

        /// <summary> 再生位置(再生でなければ最後)の点のトレンド値を1行ずつ。rebuild のとき行を作り直す。 </summary>
        private void DrawDgv(bool rebuild)
        {
            var ts = Seq.Values.TimeSeries;
            // With no samples, the grid is emptied rather than indexed.
            if (ts == null || ts.Count == 0)
            {
                dgvInfo.Rows.Clear();
                return;
            }
            // The row values come from the playback point in movie mode, or from the last sample
            // otherwise.
            var index = IsMovieMode ? Seq.EndIndex : ts.Count - 1;
            var types = ts.Trends.Keys.ToList();
            // Rows are rebuilt when asked to, and also whenever the number of trends changed since
            // the last build.
            if (rebuild || dgvInfo.Rows.Count != types.Count)
            {
                dgvInfo.Rows.Clear();
                types.ForEach(x => dgvInfo.Rows.Add(Seq.Result.TrendName(x), "", ""));
            }
            for (var i = 0; i < types.Count; i++)
            {
                // Rows are matched to trends by position, in the order of ts.Trends.Keys used when
                // the rows were built.
                dgvInfo.Rows[i].Cells[colValue.Index].Value = ts.Trends[types[i]][index];
            }
        }

        #endregion

        #region Work model

        private void SetVisibleWorkBox(bool visible)
        {
            pnlWorkBoxScale.Visible = visible;
            graph3D.WorkBoxVisible = visible;
        }

        private void chkVisibleWorkBox_CheckedChanged(object sender, EventArgs e)
        {
            SetVisibleWorkBox(chkVisibleWorkBox.Checked);
        }

        private void tBarWorkBoxScale_Scroll(object sender, EventArgs e)
        {
            graph3D.WorkBoxScalePer = tBarWorkBoxScale.Value;
        }

        private void btnReadWorkModel_Click(object sender, EventArgs e)
        {
            // Each extension gets a leading dot if it has none, so "stp" becomes "*.stp", and the
            // patterns are joined with semicolons.
            using (var dialog = new OpenFileDialog { Filter = "|" + string.Join(";", View3DMixin.TargetExtensions.Select(x => "*" + (x.StartsWith(".") ? x : "." + x))) })
            {
                if (!dialog.ShowDialog(this).IsOk()) return;
                graph3D.ReadWorkModel(dialog.FileName);
            }
            Draw();
        }

        private void SetWorkEditingMode(bool value)
        {
            // The flag is set before the event and the redraw, so handlers and graph3D.Draw see
            // the new mode.
            IsWorkEditingMode = value;
            WorkEditingModeChanged(this, EventArgs.Empty);
            graph3D.Draw();
            RefreshToolBar();
        }

        private void BtnStartEditingWorkPosition_Click(object sender, EventArgs e)
        {
            // The snapshot is taken before editing mode is entered, so Cancel can return every
            // vertex to this point.
            _workPositionBeforeEditing = graph3D.SaveWorkPosition();
            SetWorkEditingMode(true);
        }

        private void BtnConfirmEditingWorkPosition_Click(object sender, EventArgs e)
        {
            SetWorkEditingMode(false);
        }

        private void BtnCancelEditingWorkPosition_Click(object sender, EventArgs e)
        {
            CancelEditingWorkPosition();
        }

        /// <summary> 編集を始める前の位置に戻して編集をやめる(原点合わせの途中ならそれもやめる) </summary>
        private void CancelEditingWorkPosition()
        {
            // Restores the snapshot, which redraws, and then clears the origin-move state along
            // with editing mode.
            graph3D.RestoreWorkPosition(_workPositionBeforeEditing);
            IsMoveToOriginMode = false;
            Seq.IsMoved = false;
            SetWorkEditingMode(false);
        }

        private void rdoEditingByMouse_CheckedChanged(object sender, EventArgs e)
        {
            // Both radio buttons drive the same flag. Checking mouse sets it true, and checking
            // numeric sets it false.
            graph3D.IsWorkEditingByMouse = rdoEditingByMouse.Checked;
            RefreshToolBar();
        }

        private void rdoEditingByNumeric_CheckedChanged(object sender, EventArgs e)
        {
            graph3D.IsWorkEditingByMouse = !rdoEditingByNumeric.Checked;
            RefreshToolBar();
        }

        private void chkAdjustShowBbox_CheckedChanged(object sender, EventArgs e)
        {
            graph3D.IsShowAxisAlignedBoxInWorkEditing = chkAdjustShowBbox.Checked;
            // Recomputes the box's visibility, which depends on this flag only while editing.
            graph3D.RefreshWorkBox();
        }

        /// <summary>
        /// Each pair of buttons moves or rotates by the numeric box's value in opposite directions.
        /// For example, numAdjustMoveX at 5 moves by +5 or -5 along machine X.
        /// </summary>
        private void btnAdjustMoveXp_Click(object sender, EventArgs e) => graph3D.MoveWork(McAxisType.X, (double)numAdjustMoveX.Value);
        private void btnAdjustMoveXm_Click(object sender, EventArgs e) => graph3D.MoveWork(McAxisType.X, -(double)numAdjustMoveX.Value);
        private void btnAdjustMoveYp_Click(object sender, EventArgs e) => graph3D.MoveWork(McAxisType.Y, (double)numAdjustMoveY.Value);
        private void btnAdjustMoveYm_Click(object sender, EventArgs e) => graph3D.MoveWork(McAxisType.Y, -(double)numAdjustMoveY.Value);
        private void btnAdjustMoveZp_Click(object sender, EventArgs e) => graph3D.MoveWork(McAxisType.Z, (double)numAdjustMoveZ.Value);
        private void btnAdjustMoveZm_Click(object sender, EventArgs e) => graph3D.MoveWork(McAxisType.Z, -(double)numAdjustMoveZ.Value);
        private void btnAdjustAngleXp_Click(object sender, EventArgs e) => graph3D.RotateWork(McAxisType.X, (double)numAdjustAngleX.Value);
        private void btnAdjustAngleXm_Click(object sender, EventArgs e) => graph3D.RotateWork(McAxisType.X, -(double)numAdjustAngleX.Value);
        private void btnAdjustAngleYp_Click(object sender, EventArgs e) => graph3D.RotateWork(McAxisType.Y, (double)numAdjustAngleY.Value);
        private void btnAdjustAngleYm_Click(object sender, EventArgs e) => graph3D.RotateWork(McAxisType.Y, -(double)numAdjustAngleY.Value);
        private void btnAdjustAngleZp_Click(object sender, EventArgs e) => graph3D.RotateWork(McAxisType.Z, (double)numAdjustAngleZ.Value);
        private void btnAdjustAngleZm_Click(object sender, EventArgs e) => graph3D.RotateWork(McAxisType.Z, -(double)numAdjustAngleZ.Value);

        #endregion

        #region Move to origin

        private void btnStartMoveToOrigin_Click(object sender, EventArgs e)
        {
            // A separate snapshot from the editing one, so Cancel here undoes only the origin
            // moves.
            _workPositionBeforeMoveToOrigin = graph3D.SaveWorkPosition();
            // IsMoved stays false until the move button has actually moved the model.
            Seq.IsMoved = false;
            IsMoveToOriginMode = true;
            RefreshToolBar();
        }

        /// <summary> 移し先は移すボタンで決まるので、選ぶだけでは何もしない </summary>
        private void cboOrigin_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void btnMoveToOrigin_Click(object sender, EventArgs e)
        {
            // Moves the model's minimum corner to the chosen point.
            graph3D.MoveWorkTo(cboOrigin.SelectedItem<Point3DF>());
            Seq.IsMoved = true;
            RefreshToolBar();
        }

        private void EndMoveToOrigin()
        {
            Seq.IsMoved = false;
            IsMoveToOriginMode = false;
            RefreshToolBar();
        }

        private void btnOkMoveToOrigin_Click(object sender, EventArgs e)
        {
            EndMoveToOrigin();
        }

        private void btnCancelMoveToOrigin_Click(object sender, EventArgs e)
        {
            // RestoreWorkPosition redraws, and then origin mode ends as it does for OK.
            graph3D.RestoreWorkPosition(_workPositionBeforeMoveToOrigin);
            EndMoveToOrigin();
        }

        #endregion
    }
}
