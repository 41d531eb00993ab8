/*
 * Accumulates welding-speed shortfall potential while the operation type counts as welding. Each
 * Refresh during welding starts a span if none is open and adds that sample's shortfall minutes
 * through AddValue. Leaving welding calls Stop, whose Calc hands over the running total and clears
 * it. A speed change does not close the span.
 */
using Ralvero.VALVARIO.KMLib.Operation;

namespace Ralvero.VALVARIO.KMLib
{
    using System;
    using Common;
    using Common.Data;
    using GalleVio;
    using Welders;

    /// <summary>
    /// 溶接機溶接動線双方の式（Up、Downの溶接電流で計算してから溶接重量を掛けて算出）ポテンシャル
    /// </summary>
    public class WelderPotentialWelding : WelderPotentialItemBase
    {
        /// <summary>
        /// 現在のポテンシャル
        /// </summary>
        private double CurentPotential { get; set; }

        /// <summary>
        /// 溶接係数
        /// </summary>
        private WeldingCoefficient Coefficient { get; }

        /// <summary>
        /// A null coefficient is accepted, and AddValue then adds nothing.
        /// </summary>
        public WelderPotentialWelding(WeldingCoefficient coefficient)
        {
            Coefficient = coefficient;
        }

        /// <summary>
        /// ポテンシャルにかかる分数を更新する。
        /// </summary>
        /// <param name="prevOp">溶接状態を 0 ~ N の間で 1秒間隔ずつ積み上げたデータ</param>
        /// <param name="op">溶接状態を 0 ~ N の間で 1秒間隔ずつ積み上げた現時点での最新データ</param>
        public override void Refresh(Operation.Operation prevOp, Operation.Operation op, TimeSpan span)
        {
            // ON条件
            
            // 溶接動作中であること
            var enable = op.Type.IsWeld();

            // OFF条件

            // 条件１）動作終了時の動作状態が 溶接動作中でない
            if (enable.Not()) { this.Stop(prevOp, op); }

            if (enable)
            {
                this.Start(op);
                this.AddValue(op, span);
            }

            // 稼働時間
            if (enable) { this.ActualMinute += span.TotalMinutes; }
        }

        /// <summary>
        /// 溶接機、溶接電流、溶接係数より、（仕様速度 - サンプリング速度※実溶接速度）※不足金属量を計算する。
        /// </summary>
        /// <param name="op">当該動作</param>
        private void AddValue(Operation.Operation op, TimeSpan span)
        {
            var isDownward = op.WelderStatusFlags.AnyBitOn(WelderStatusFlags.Downward);
            var wireDiameter = App.NcInfo.WireDiameter.ToDbl();

            // Limits depend on torch direction and wire diameter: 400 / 50 downward and 330 / 40
            // otherwise, or 330 / 40 and 300 / 30 with 1.2 wire.
            double currentMax = isDownward ? 400 : 330;
            double specSpeed = isDownward ? 50 : 40;

            //1.2仕様
            if (wireDiameter.NearlyEquals(1.2))
            {
                currentMax = isDownward ? 330 : 300;
                specSpeed = isDownward ? 40 : 30;
            }

            // Only set currents from 200 up to, but not including, currentMax are evaluated.
            if (op.SetCurrent >= currentMax) { return; }
            if (op.SetCurrent < 200) { return; }

            //サンプリング速度が仕様速度より大きい場合は０とする
            if (op.Speed >= specSpeed) { return; }
            if (this.Coefficient is null) { return; }
            
            //1mm溶接重量=不足金属量溶接重量
            var specMin = Coefficient.CalcWeldingWeight(op.SetCurrent);

            //1mm溶接重量=仕様速度溶接重量×サンプリング速度
            var specMax = Coefficient.CalcWeldingWeight(currentMax);

            if (specMin <= 0) { return; }
            if (specMax <= 0) { return; }
                       
            //（1mm不足金属量）※Up動線間定数
            var specUnder = specMax / specMin * op.Speed;

            specUnder = specUnder.ToUnder(specSpeed);

            //1mm不足金属量=0は除外する
            if (specUnder <= 0) { return; }
                      
            double minute = span.TotalMinutes;

            if (minute <= 0) { return; }

            // Equals minute × (1 − speed / specUnder); e.g. a 1 s sample (1/60 min) at speed 10
            // with specMin 2 and specMax 4 gives specUnder 20 if ToUnder leaves it, so potential
            // is 1/60 × 0.5 ≈ 0.0083 min.
            var potential = minute - minute * op.Speed.ToDbl() / specUnder;

            //ポテンシャル時間=0は除外する
            if (potential <= 0) { return; }

            // Kept until Calc; a span whose total stays 0 is not recorded by the base Stop.
            this.CurentPotential += potential;

            App.AddDetailLog(this.Method(), new
            {
                this.CurentPotential, potential, isDownward, op.SetCurrent, op.Speed, currentMax, specSpeed, specMin, specMax, specUnder, minute, App.NcInfo.WireDiameter
            }.GetDump());
        }           

        /// <summary>
        /// ポテンシャル分数を算出する。
        /// </summary>
        /// <param name="prevOp">溶接状態を 0 ~ N の間で 1秒間隔ずつ積み上げたデータ</param>
        /// <returns>1秒間隔の計算結果</returns>
        protected override double Calc(Operation.Operation prevOp)
        {
            // Called from the base Stop at span end; clearing the total makes the next span start
            // from 0.
            var ans = CurentPotential;
            CurentPotential = 0;
            return ans;
        }
    }
}
