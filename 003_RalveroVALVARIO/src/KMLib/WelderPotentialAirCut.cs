/*
 * Sums air-cut potential while the welder status is Move. A span opens when Move starts and closes
 * when Move ends or the speed changes. On closing, the base Stop calls Calc, which weights the
 * seconds spent at speed codes -1, -2 or -3 by a factor for that code, subtracts 0.4 and converts
 * the result to minutes.
 */
using Ralvero.VALVARIO.KMLib.Operation;

namespace Ralvero.VALVARIO.KMLib
{
    using System;
    using Common.Data;
    using Common;

    /// <summary>
    /// 溶接機ポテンシャル空切り(送りで溶接していない箇所)
    /// </summary>
    public class WelderPotentialAirCut : WelderPotentialItemBase
    {
        /// <summary>
        /// 移動の合計時間
        /// </summary>
        private TimeSpan MoveTime { get; set; }

        /// <summary>
        /// ポテンシャルにかかる分数を更新する。
        /// </summary>
        /// <param name="prevOp">溶接状態を 0 ~ N の間で 1秒間隔ずつ積み上げたデータ</param>
        /// <param name="op">溶接状態を 0 ~ N の間で 1秒間隔ずつ積み上げた現時点での最新データ</param>
        public override void Refresh(Operation.Operation prevOp, Operation.Operation op, TimeSpan span)
        {
            // ON条件

            // 溶接機の動作状態が移動中であること
            var enable = op.WelderOperatingStatus == WelderOperatingStatus.Move;

            // OFF条件

            // 条件１）動作終了時の動作状態が移動でない
            // 条件２）送り速度が変わった
            if ((enable.Not() || op.Speed != prevOp.Speed)) { this.Stop(prevOp, op); }

            // Runs after Stop, so a speed change closes the old span under prevOp's speed and
            // opens a new one here.
            if (enable) { this.Start(op); }

            // 移動時間を積み上げる
            if (enable)
            {
                // Only these speed codes gather time, while ActualMinute below still counts every
                // Move call.
                if (op.Speed.EqualsAny(-1, -2, -3))
                {
                    // 動作分数を積み上げる
                    this.MoveTime += span;
                }
            }

            // 稼働時間（動作分数を積み上げる）
            if (enable) { this.ActualMinute += span.TotalMinutes; }
        }

        /// <summary>
        /// 送りの仕様速度にかかわらず、自由速度でポテンシャルを算出（空切り）
        /// </summary>
        /// <param name="prevOp">溶接状態を 0 ~ N の間で 1秒間隔ずつ積み上げたデータ</param>
        /// <returns>1秒間隔の計算結果</returns>
        protected override double Calc(Operation.Operation prevOp)
        {
            var 速度係数 = prevOp.Speed.Switch()
                .Case(-1, 0.9)
                .Case(-2, 0.75)
                .Case(-3, 0.5)
                .Default(0d);
            // Example: 10 s at code -2 gives 10 × 0.75 − 0.4 = 7.1 before ToOver and the division
            // by 60.
            var ans = (this.MoveTime.TotalSeconds * 速度係数 - 0.4).ToOver() / 60;
            this.MoveTime = 0.Sec();
            return ans;
        }
    }
}
