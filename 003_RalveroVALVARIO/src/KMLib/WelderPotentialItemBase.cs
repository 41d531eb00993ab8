using System;
using Ralvero.Common;
using Ralvero.Common.Data;

namespace Ralvero.VALVARIO.KMLib
{
    using System.Collections.Generic;
    using System.Linq;
    using Ralvero.VALVARIO.KMLib.Operation;

    /// <summary>
    /// ポテンシャルアイテムのポテンシャルに関する基本抽象クラス。
    /// <para>ポテンシャル基本クラスを継承することによってポテンシャル部位を実装させる</para>
    /// <para>1. ビート座化区間 溶接結果詳細画面の「ポテンシャル区間サマリ」参照</para>
    /// <para>2. 溶接トーチの動線 溶接結果詳細画面の「ポテンシャル区間-空ぶり動線」参照</para>
    /// <para>3. メカ環境ワーク位置合わせ 溶接結果詳細画面の「ポテンシャル区間-メカ環境ワーク位置合わせに影響する動線」参照</para>
    /// <para>4. 溶接法 溶接結果詳細画面の「ポテンシャル区間サマリ」参照</para>
    /// <para>5. 仮付 溶接結果詳細画面の「ポテンシャル区間-そのほか ※便宜上溶接結果詳細画面ではポテンシャルそのほかの表わし方を仮付で表わす」参照</para>
    /// </summary>
    public abstract class WelderPotentialItemBase
    {
        /// <summary>
        /// ポテンシャルにかかる分数を更新する。
        /// <para>ポテンシャルアイテムに関する基本実装が行われています</para>
        /// <para>処理の流れについて</para>
        /// <list type="number">
        ///   <item>
        ///     <description>
        ///       <b>1. ポテンシャル終了フラグがONの時、ポテンシャル終了処理をおこなう</b>
        ///       <para>ポテンシャルによる基本実装が下記のようになる</para>
        ///       <list type="bullet">
        ///         <item>
        ///           <description>
        ///             動作が終わった時点でまだポテンシャル終了フラグがONになっていない場合は Stop() を呼ぶ
        ///           </description>
        ///         </item>
        ///         <item>
        ///           <description>
        ///             禁止条件（どのポテンシャルにおいても共に適用されるもの）が追加された場合はこの項目に禁止条件を実装する <br/>
        ///             （例) POT空ぶり動線の送りの禁止条件
        ///           </description>
        ///         </item>
        ///       </list>
        ///     </description>
        ///   </item>
        ///   <item>
        ///     <description>
        ///       <b>2. ポテンシャル開始フラグがONのとき、ポテンシャル開始処理をおこなう</b>
        ///     </description>
        ///   </item>
        ///   <item>
        ///     <description>
        ///       <b>3. CurrentPotentialの更新処理をおこなう</b>
        ///       <para>過去の時間の累計とTempTimeを足す</para>
        ///       <para>ポテンシャルによって期待する動作の条件が異なる</para>
        ///     </description>
        ///   </item>
        /// </list>
        /// </summary>
        /// <param name="prevOp">溶接状態を 0 ~ N の間で 1秒間隔ずつ積み上げたデータ</param>
        /// <param name="op">溶接状態を 0 ~ N の間で 1秒間隔ずつ積み上げた現時点での最新データ</param>
        public abstract void Refresh(Operation.Operation prevOp, Operation.Operation op, TimeSpan span);

        /// <summary>
        /// ポテンシャルアイテムごとのポテンシャル分数を計算する。
        /// </summary>
        /// <param name="prevOp">溶接状態を 0 ~ N の間で 1秒間隔ずつ積み上げたデータ</param>
        /// <returns>計算結果</returns>
        protected abstract double Calc(Operation.Operation prevOp);

        /// <summary>
        /// このアイテムの合計ポテンシャルを取得する。
        /// </summary>
        public double Value { get; private set; }

        /// <summary>
        /// スパンを取得または設定する。
        /// </summary>
        private WelderPotentialSpan CurrentSpan { get; set; }

        /// <summary>
        /// このアイテムの総動作分数を取得する。
        /// </summary>
        public double ActualMinute { get; protected set; }

        /// <summary>
        /// このアイテムの割合を取得する。
        /// </summary>
        public double Rate
        {
            // Fraction of running minutes that were lost. Example: Value 3 over ActualMinute 60
            // gives 0.05, so Percent is 5.
            get { return this.Value.Div(this.ActualMinute, 0); }
        }

        /// <summary>
        /// このアイテムの割合（百分率）を取得する。
        /// </summary>
        public double Percent
        {
            get { return this.Rate * 100; }
        }

        /// <summary>
        /// このポテンシャルを開始する。
        /// </summary>
        /// <param name="op">当該動作</param>
        protected void Start(Operation.Operation op)
        {
            // Subclasses call Start on every tick while their condition holds, so an open span is
            // kept and its begin date stays at the first operation.
            if (CurrentSpan != null) return;
            this.CurrentSpan = new WelderPotentialSpan { BeginDate = op.BeginDate };
        }

        /// <summary>
        /// このポテンシャルを終了する。
        /// </summary>
        /// <param name="prevOp">直前の動作</param>
        /// <param name="op">当該動作</param>
        public void Stop(Operation.Operation prevOp, Operation.Operation op)
        {
            if (CurrentSpan == null) return;
            // Calc runs even when its result is thrown away, because subclasses reset their
            // accumulated time inside Calc.
            double value = this.Calc(prevOp);
            // A span whose value is zero or negative is not recorded and does not change Value,
            // but it is still closed below.
            if (value > 0)
            {
                this.CurrentSpan.EndDate = op.EndDate;
                this.CurrentSpan.Value = value;
                this.Spans.Add(CurrentSpan);
                this.Value += value;

                App.AddLog(this.Method(), $"{new {this.GetType().Name, this.Value, this.ActualMinute}.GetDump()} {this.CurrentSpan.GetDump()}");
            }
            // Clearing the span lets the next Start open a new one.
            CurrentSpan = null;
        }

        /// <summary>
        /// 動作中か否か。
        /// </summary>
        public bool IsStarted { get { return CurrentSpan != null; } }



        /// <summary>
        /// 引数の各期間に該当するスパンデータのポテンシャル幅値をリスト化する関数
        /// </summary>
        /// <param name="dates">横軸の年月日のリスト</param>
        /// <returns>引数の各期間に該当するスパンデータのポテンシャル幅値（重複あり）</returns>
        public List<float> GetPotentialTrend(List<DateTime> dates)
        {
            App.AddLog(this.Method(), $"{new { this.GetType().Name, this.Value, this.Spans.Count }.GetDump()}");
            // One value a date (0 where no span holds it), so the items' trends add up date by date.
            return dates.ToList(d => Spans.Find(d)?.Value.ToFloat() ?? 0f);
        }

        /// <summary>
        /// スパンデータの取得と管理
        /// </summary>
        private List<WelderPotentialSpan> Spans { get; } = new List<WelderPotentialSpan>();
    }
}
