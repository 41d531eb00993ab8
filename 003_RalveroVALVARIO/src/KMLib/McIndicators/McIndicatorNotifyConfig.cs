/*
 * Per-aggregate-type notification thresholds. NotifyInvalidValue marks a bound as unset, and a
 * bound counts as set when it is not nearly equal to that marker. Notification is on when either
 * bound is set. Both bounds are stored through IniFlow with the marker as their default.
 */
using Ralvero.Common.Data;

namespace Ralvero.VALVARIO.KMLib.McIndicators
{
    /// <summary>工作機械インジケータ 通知設定クラス</summary>
    public class McIndicatorNotifyConfig : ConfigBase
    {
        /// <summary>
        /// Shared by the initializers, the flow defaults and the checks, so an untouched bound
        /// compares nearly equal to it.
        /// </summary>
        public const double NotifyInvalidValue = -999999999.9;

        /// <summary>確認を出す最小値（指定した値以上で起動）</summary>
        public double NotifyMinValue { get; set; } = NotifyInvalidValue;

        /// <summary>確認を出す最大値（指定した値以下で起動）</summary>
        public double NotifyMaxValue { get; set; } = NotifyInvalidValue;

        /// <summary>有効な通知か</summary>
        public bool NotifyEnabled => NotifyValueIsValid(NotifyMinValue) || NotifyValueIsValid(NotifyMaxValue);

        /// <summary>オブジェクトから明示的に値が設定されている値かを判定</summary>
        public static bool NotifyValueIsValid(double value) => DoubleMixIn.NearlyEquals(value, NotifyInvalidValue).Not();

        /// <summary>有効な通知条件か</summary>
        public bool NotifyConfigIsValid()
        {
            // A disabled config, or one with only one bound set, passes as valid.
            if (NotifyEnabled.Not()) return true;
            if (NotifyValueIsValid(NotifyMinValue).Not() || NotifyValueIsValid(NotifyMaxValue).Not()) return true;
            // The two set bounds are compared strictly: min 5 with max 10 passes, while min 10
            // with max 10 fails.
            return NotifyMinValue < NotifyMaxValue;
        }

        #region 入出力

        /// <summary>入出力フローの生成</summary>
        IniFlow<McIndicatorNotifyConfig> Flow
        {
            get
            {
                // Rebuilt on each read or write, and it only needs the two bounds.
                var flow = new IniFlow<McIndicatorNotifyConfig>(this);

                flow.Add(t => t.NotifyMinValue, NotifyInvalidValue);
                flow.Add(t => t.NotifyMaxValue, NotifyInvalidValue);

                return flow;
            }
        }

        /// <summary>読み込み処理</summary>
        protected override bool ReadInner(IniBase ini) => Flow.Read(ini);

        /// <summary>書き出し処理</summary>
        protected override bool WriteInner(IniBase ini, bool all = false) => Flow.Write(ini, all);

        #endregion
    }
}
