/*
 * Tracks positioner air-cut potential from two timers. J1 time gathers while the operation is one
 * of the three pos2Enable types, and J2 time while the type is PosAdjN under Move or
 * KomMicsCommand status. Each pending time moves into its total when its condition ends, and a
 * count of calls with the positioner axis moving, shared by both timers, decides whether it is
 * added. A span stays open while condition1 holds. On close, Calc flushes both pending times and
 * returns the smaller total in minutes.
 */
using System;
using System.Linq;
using Ralvero.VALVARIO.KMLib.Operation;
using Ralvero.VALVARIO.KMLib.Welders;

namespace Ralvero.VALVARIO.KMLib
{
    using Common.Data;
    using Ralvero.Common;

    /// <summary>
    /// 溶接機ポテンシャルポジショナ並列（メカ環境ワーク位置合わせの２軸同時補正）
    /// </summary>
    public class WelderPotentialPositionerParallel : WelderPotentialItemBase
    {
        /// <summary>
        /// Positioner移動(一応条件付き合算)
        /// </summary>
        private TimeSpan Time1 { get; set; }

        /// <summary>
        /// Positioner移動(一時格納)
        /// </summary>
        private TimeSpan TempTime1 { get; set; }

        /// <summary>
        /// Positioner移動
        /// </summary>
        private TimeSpan Time2 { get; set; }

        /// <summary>
        /// Positioner移動
        /// </summary>
        private TimeSpan TempTime2 { get; set; }

        /// <summary>
        /// Positioner移動回数
        /// </summary>
        private int PositionerMoveCount { get; set; }

        /// <summary>
        /// ポテンシャルにかかる分数を更新する。
        /// </summary>
        /// <param name="prevOp">溶接状態を 0 ~ N の間で 1秒間隔ずつ積み上げたデータ</param>
        /// <param name="op">溶接状態を 0 ~ N の間で 1秒間隔ずつ積み上げた現時点での最新データ</param>
        public override void Refresh(Operation.Operation prevOp, Operation.Operation op, TimeSpan span)
        {
            // 第2空切り対象動作
            var pos2Enable = op.Type.EqualsAny(OperationType.ｼﾞｸ位置合_Roll, OperationType.ｼﾞｸ位置合_無, OperationType.SCSｸﾞﾙｰﾌﾟ移動);

            // 第1空切り条件
            var condition1 = (pos2Enable || op.WelderOperatingStatus.EqualsAny(WelderOperatingStatus.Move, WelderOperatingStatus.KomMicsCommand));

            // 第2空切り条件
            var condition2 = op.Type == OperationType.PosAdjN;

            // Positioner軸駆動中
            var posMoveEnable = op.WelderStatusFlags.AnyBitOn(WelderStatusFlags.PosAxisMoving);

            // 溶接機ステータス：Positioner軸駆動中のフラグがONの場合、Positioner移動回数を+1する。

            if (condition1 && pos2Enable)
            {
                // 空切りJ1の条件①に該当し、かつ空切りJ2の条件に該当する場合（＝空切りJ1に追加する）
                this.TempTime1 += span;
            }
            // PosAdjN is not among the pos2Enable types, so here condition1 holds only through the
            // Move or KomMicsCommand status.
            if (condition1 && condition2)
            {
                // 空切りJ1の条件①に該当し、かつ空切りJ2の条件に該当する場合
                this.TempTime2 += span;
            }

            // Counts Refresh calls with the flag on, not separate moves, and both StopTime methods
            // reset it.
            if (posMoveEnable) { this.PositionerMoveCount++; }

            // J1 time is moved into its total once the operation leaves the pos2Enable types.
            if (this.TempTime1.IsDefault().Not() && pos2Enable.Not()) { this.StopTime1(); }
            if (this.TempTime2.IsDefault().Not() && condition2.Not()) { this.StopTime2(); }

            // The base Stop does nothing when no span is open, so repeated calls outside
            // condition1 have no effect.
            if (condition1.Not())
            {
                // ON条件
                // 溶接機の動作状態が 移動 or KomMicsCommand であること

                // OFF条件

                // 条件１）動作終了時の動作状態が 移動 or KomMicsCommand でない
                this.Stop(prevOp, op);
            }

            // 空切りJ1のT発生条件の１つを満たした場合、記録開始
            if (condition1)
            {
                this.Start(op);
            }

            // 稼働時間
            if (condition2) { this.ActualMinute += span.TotalMinutes; }
        }


        /// <summary>
        /// ポテンシャル分数を算出する。
        /// </summary>
        /// <param name="prevOp">溶接状態を 0 ~ N の間で 1秒間隔ずつ積み上げたデータ</param>
        /// <returns>1秒間隔の計算結果</returns>
        protected override double Calc(Operation.Operation prevOp)
        {
            // Flushing J1 first resets the shared count, so a J2 flush right after it sees a count
            // of 0 and adds nothing to Time2.
            if (this.TempTime1.IsDefault().Not()) { this.StopTime1(); }
            if (this.TempTime2.IsDefault().Not()) { this.StopTime2(); }
            return this.StopPotential();
        }

        /// <summary>
        /// True from the second counted call on, e.g. two samples with PosAxisMoving set.
        /// </summary>
        private bool IsPositionerMove2 { get { return this.PositionerMoveCount >= 2; } }

        /// <summary>
        /// Positioner移動を合算する
        /// </summary>
        private void StopTime1()
        {
            // 最初の２回は空切りとしない。
            if (this.IsPositionerMove2.Not())
            {
                // 空切りJ1に加算
                this.Time1 += this.TempTime1;
            }
            App.AddLog(this.Method(), $"{new { this.Time1, this.TempTime1, this.PositionerMoveCount }.GetDump()}");
            this.TempTime1 = TimeSpan.Zero;
            // Resetting here makes the count start over for the next pending time of either timer.
            this.PositionerMoveCount = 0;
        }
        private void StopTime2()
        {
            // 最初の２回は空切りとしない。
            if (this.IsPositionerMove2)
            {
                // 空切りJ2に加算
                this.Time2 += this.TempTime2;
            }
            App.AddLog(this.Method(), $"{new { this.Time2, this.TempTime2, this.PositionerMoveCount }.GetDump()}");
            this.TempTime2 = TimeSpan.Zero;
            this.PositionerMoveCount = 0;
        }

        /// <summary>
        /// 空切りポテンシャルを計算する
        /// </summary>
        private double StopPotential()
        {
            // 両時間をmin()として算出
            var ans = (new[] { this.Time1, this.Time2 }.Min()).TotalMinutes;

            // 終了後クリア
            this.Time1 = TimeSpan.Zero;
            this.Time2 = TimeSpan.Zero;

            // Taking the minimum means a span whose Time1 or Time2 is zero yields 0, which the
            // base Stop discards; e.g. Time1 30 s and Time2 12 s give 0.2 minutes.
            return ans;
        }
    }
}
