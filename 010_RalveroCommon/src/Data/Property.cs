namespace Ralvero.Common.Data {
    using System;
    /// <summary>
    /// PropertyChanged() 拡張
    /// </summary>
    public static class Property {
        /// <summary>
        /// 値をセットし PropertyChanged() を実行する
        /// <see cref="INotifyPropertyChanged"/> 実行時利用され、Xaml に値が伝わる
        /// </summary>
        /// <typeparam name="TValue"><paramref name="value"/>, <paramref name="newValue"/>, <see cref="EventArgs"/> の値</typeparam>
        /// <param name="value">現在の値</param>
        /// <param name="newValue">セットする値</param>
        /// <param name="valueChangedAction">値変更時に呼び出すアクション</param>
        public static void Set<TValue>(ref TValue value, TValue newValue, Action valueChangedAction) {
            // The action runs only on a real change; setting the same value twice raises nothing.
            if(Equals(value, newValue)) {
                return;
            }
            value = newValue;
            valueChangedAction();
        }

        /// <summary>
        /// 値をセットし PropertyChanged() を実行する
        /// <see cref="INotifyPropertyChanged"/> 実行時利用され、Xaml に値が伝わる
        /// </summary>
        /// <typeparam name="TValue"><paramref name="value"/>, <paramref name="newValue"/>, <see cref="EventArgs"/> の値</typeparam>
        /// <param name="currentValue">現在の値</param>
        /// <param name="newValue">セットする値</param>
        /// <param name="valueSetAction">値セット値に呼び出すアクション</param>
        /// <param name="valueChangedAction">値変更時に呼び出すアクション</param>
        public static void Set<TValue>(TValue currentValue, TValue newValue, Action<TValue> valueSetAction, Action valueChangedAction) {
            if(Equals(currentValue, newValue)) {
                return;
            }
            // Stores the value through the callback first, so the change handler sees the new
            // value.
            valueSetAction(newValue);
            valueChangedAction();
        }

        /// <summary>
        /// Hides the inherited object.Equals, so Set calls this one. Two nulls are equal, and a
        /// null and a non-null are not. Value types never take the null branch and use their own
        /// Equals.
        /// </summary>
        private static bool Equals<TValue>(TValue value1, TValue value2) {
            if(value1 == null) {
                return value2 == null;
            }
            return value1.Equals(value2);
        }
    }
}
