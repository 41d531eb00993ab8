namespace Ralvero.Common.Data {
    /// <summary>
    /// <see cref="System.Nullable"/> 拡張メソッド群
    /// </summary>
    public static class NullableMixIn {
        /// <summary>
        /// Double を値型に変換する
        /// </summary>
        /// <param name="value">nullable double</param>
        /// <returns>double 値型。nullの場合は double.NaN
        /// </returns>
        public static double ToDbl(this double? value) {
            // Null becomes NaN rather than 0, so a missing value stays distinct from zero. NaN
            // compares unequal to everything, itself included.
            return value.GetValueOrDefault(double.NaN);
        }

        /// <summary>
        /// Float を値型に変換する
        /// </summary>
        /// <param name="value">nullable float</param>
        /// <returns>float 値型。nullの場合は float.NaN
        /// </returns>
        public static float ToFloat(this float? value) {
            // Same rule as ToDbl: null becomes float.NaN.
            return value.GetValueOrDefault(float.NaN);
        }

        /// <summary>
        /// nullable へ変換する
        /// </summary>
        /// <typeparam name="T">結果の型</typeparam>
        /// <param name="value">変換する値</param>
        /// <returns></returns>
        public static T? ToNullable<T>(this T value) where T : struct {
            return new T?(value);
        }

        /// <summary>
        /// 値ともっとも近いか。ともに null だった場合は同じ
        /// </summary>
        /// <param name="thisValue">値</param>
        /// <param name="value">比較する値</param>
        /// <param name="threshold">しきい値</param>
        /// <returns>true:近い false:近くない</returns>
        public static bool NearlyEquals(this double? thisValue, double? value, double threshold) {
            // Two nulls count as equal and exactly one null never does. The threshold comparison
            // applies only when both have values.
            if(!thisValue.HasValue && !value.HasValue) return true;

            if(!thisValue.HasValue) return false;
            if(!value.HasValue) return false;

            return thisValue.Value.NearlyEquals(value.Value, threshold);
        }

        /// <summary>
        /// 値ともっとも近いか。ともに null だった場合は同じ
        /// </summary>
        /// <param name="thisValue">値</param>
        /// <param name="value">比較する値</param>
        /// <returns>true:近い false:近くない</returns>
        public static bool NearlyEquals(this double? thisValue, double? value) {
            // Same null rules as the threshold overload; two values go to the non-nullable
            // NearlyEquals.
            if(!thisValue.HasValue && !value.HasValue) return true;

            if(!thisValue.HasValue) return false;
            if(!value.HasValue) return false;

            return thisValue.Value.NearlyEquals(value.Value);
        }

        /// <summary>
        /// 値がほぼ0であるか
        /// </summary>
        /// <param name="thisValue">値</param>
        /// <returns>true:0 false:0ではない</returns>
        public static bool Nearly0(this double? thisValue) {
            // True when the value is nearly equal to zero per NearlyEquals, and null gives false.
            return thisValue.HasValue && thisValue.Value.NearlyEquals(0.0);
        }

        /// <summary>
        /// 値ともっとも近いか。ともに null だった場合は同じ
        /// </summary>
        /// <param name="thisValue">値</param>
        /// <param name="value">比較する値</param>
        /// <param name="threshold">しきい値</param>
        /// <returns>true:近い false:近くない</returns>
        public static bool NearlyEquals(this float? thisValue, float? value, float threshold) {
            // Float version of the double rules: both null are equal, one null is not.
            if(!thisValue.HasValue && !value.HasValue) return true;

            if(!thisValue.HasValue) return false;
            if(!value.HasValue) return false;

            return thisValue.Value.NearlyEquals(value.Value, threshold);
        }

        /// <summary>
        /// 値ともっとも近いか。ともに null だった場合は同じ
        /// </summary>
        /// <param name="thisValue">値</param>
        /// <param name="value">比較する値</param>
        /// <returns>true:近い false:近くない</returns>
        public static bool NearlyEquals(this float? thisValue, float? value) {
            if(!thisValue.HasValue && !value.HasValue) return true;

            if(!thisValue.HasValue) return false;
            if(!value.HasValue) return false;

            return thisValue.Value.NearlyEquals(value.Value);
        }

        /// <summary>
        /// 値がほぼ0であるか
        /// </summary>
        /// <param name="thisValue">値</param>
        /// <returns>true:0 false:0ではない</returns>
        public static bool Nearly0(this float? thisValue) {
            // As for double: true if the value is nearly equal to zero.
            return thisValue.HasValue && thisValue.Value.NearlyEquals(0f);
        }

        /// <summary>
        /// Nullable<T> CompareTo. null を小さい値とみなして比較する
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="thisValue">値</param>
        /// <param name="value">比較する値</param>
        /// <returns>0:等しい 0未満:thisValue が小さい 0より大きい:thisValue の方が大きい</returns>
        public static int CompareTo<T>(this T? thisValue, T? value) where T : struct, System.IComparable {
            // Null sorts before any value here, e.g. (null, 3) gives -1.
            return thisValue.CompareTo(value, false);
        }

        /// <summary>
        /// Nullable<T> CompareTo
        /// <paramref name="nullIsBig"/> = false null を小さい値とみなして比較する
        /// <paramref name="nullIsBig"/> = true null を大きい値とみなして比較する
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="thisValue">値</param>
        /// <param name="value">比較する値</param>
        /// <param name="nullIsBig">false:null を小さい値とみなす true:null を大きい値とみなす</param>
        /// <returns>0:等しい 0未満:thisValue が小さい 0より大きい:thisValue の方が大きい</returns>
        public static int CompareTo<T>(this T? thisValue, T? value, bool nullIsBig) where T : struct, System.IComparable {
            // With nullIsBig false, (5, null) gives 1 and (null, 5) gives -1; with true the signs
            // swap. Two values use T.CompareTo.
            if(thisValue.HasValue) {
                if(value.HasValue) {
                    return thisValue.Value.CompareTo(value.Value);
                }
                if(!nullIsBig) {
                    return 1;
                }
                return -1;
            }
            else {
                if(value.HasValue) {
                    if(!nullIsBig) {
                        return -1;
                    }
                    return 1;
                }
                // Two nulls are equal whatever nullIsBig is.
                return 0;
            }
        }
    }
}
