using Ralvero.VALVARIO.KMLib.Operation;

namespace Ralvero.VALVARIO.KMLib
{
    using System;
    using Common.Data;

    /// <summary>
    /// 溶接機ポテンシャルサーチ(送りで溶接していない箇所での追加溶接動線)
    /// </summary>
    public class WelderPotentialSearch : WelderPotentialItemBase
    {
        /// <summary>
        /// 仕様速度。
        /// <para>溶接条件（機器単独編集■式アイコン）で設定されている メカ環境サーチ速度。 </para>
        /// <para>※サーチ動線で溶接状態としてカウントする速度</para>
        /// <para>サーチ速度 0（m/min）まで速度が落ちた場合可能性として考えられるものは以下のものが考えられる</para>
        /// <para>1. 条件として溶接条件（機器単独編集■式アイコン）の メカ環境サーチ速度の設定ミス</para>
        /// <para>2. 取得データベースとして setSpeedVel</para>
        /// </summary>
        private double Speed { get; }

        /// <summary>
        /// 移動の合計時間
        /// </summary>
        private TimeSpan SearchTime { get; set; }

        /// <summary>
        /// speed is the spec search speed. Calc divides by it, and only search ticks with a speed
        /// above zero and below it add time.
        /// </summary>
        public WelderPotentialSearch(double speed)
        {
            Speed = speed;
        }

        /// <summary>
        /// ポテンシャルにかかる分数を更新する。
        /// </summary>
        /// <param name="prevOp">溶接状態を 0 ~ N の間で 1秒間隔ずつ積み上げたデータ</param>
        /// <param name="op">溶接状態を 0 ~ N の間で 1秒間隔ずつ積み上げた現時点での最新データ</param>
        public override void Refresh(Operation.Operation prevOp, Operation.Operation op, TimeSpan span)
        {
            // ON条件
            
            // 溶接機の動作状態が メカ環境サーチであること
            var enable = op.WelderOperatingStatus == WelderOperatingStatus.Search;

            // OFF条件

            // 条件１）動作終了時の動作状態が メカ環境サーチでない
            // 条件２）送り速度が変わった
            if (enable.Not() || op.Speed != prevOp.Speed) { this.Stop(prevOp, op); }

            // Stop runs before Start so that a speed change closes the old span and opens a new
            // one in the same tick.
            if (enable) { this.Start(op); }

            // サーチ時間を積み上げる
            if (enable && op.Speed > 0 && op.Speed < this.Speed)
            {
                // 動作分数を積み上げる
                this.SearchTime += span;
            }

            // 稼働時間（動作分数を積み上げる）
            if (enable) { this.ActualMinute += span.TotalMinutes; }
        }

        /// <summary>
        /// 空切り・サーチ係数・ポテンシャル算出
        /// <para> (動線改善の熱源時間.xls より参照)</para>
        /// </summary>
        /// <param name="prevOp">溶接状態を 0 ~ N の間で 1秒間隔ずつ積み上げたデータ</param>
        /// <returns>1秒間隔の計算結果</returns>
        protected override double Calc(Operation.Operation prevOp)
        {
            // k is the fraction of the spec speed that was not reached. Example: spec 10, speed 6
            // and 20 s of search give k = 0.4, then (20 × 0.4 − 0.8) / 60 = 0.12 min.
            var k = 1 - prevOp.Speed / this.Speed;
            var ans = (this.SearchTime.TotalSeconds * k - 0.8).ToOver() / 60;
            this.SearchTime = 0.Sec();
            return ans;
        }
    }
}
