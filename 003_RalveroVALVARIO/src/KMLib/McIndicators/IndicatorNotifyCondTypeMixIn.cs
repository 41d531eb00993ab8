/*
 * Gives IndicatorNotifyCondType values their display names and condition text, all read through
 * one EnumInfo built from App.ResStr under the enum's name. GetConditionStr treats the stored
 * ConditionStr as a composite format pattern and fills in the threshold. For a pattern such as "X
 * >= {0}" and a value of 10, the result is "X >= 10".
 */
using System.Collections.Generic;
using Ralvero.Common.Data;
using Ralvero.Common.UI;
using static Ralvero.VALVARIO.KMLib.App;

namespace Ralvero.VALVARIO.KMLib.McIndicators
{
    ///<summary>インジケータ通知条件タイプ</summary>
    public static class IndicatorNotifyCondTypeMixIn
    {
        /// <summary>
        /// Delegates to the shared EnumInfo, so it returns whatever value list that resource-backed
        /// info holds.
        /// </summary>
        public static List<IndicatorNotifyCondType> GetAll() => Info.GetAll();

        /// <summary>表示名取得</summary>
        public static string Name(this IndicatorNotifyCondType type) => Info[type].GetName();

        /// <summary>表示名取得</summary>
        public static string Name(this IndicatorNotifyCondType type, string lang) => Info[type].GetName(lang);

        /// <summary>確認を出す条件文字列(X)の取得</summary>
        private static string ConditionStr(this IndicatorNotifyCondType type) => Info[type].GetValue<string>("ConditionStr");

        /// <summary>確認を出す条件文字列(X > 10の10にあたる部分)の取得</summary>
        public static string GetConditionStr(this IndicatorNotifyCondType type, double conditionValue) => string.Format(type.ConditionStr(), conditionValue);

        /// <summary>文字列リソースの取得</summary>
        private static string ResStr(int no) => App.ResStr.Get(nameof(IndicatorNotifyCondType), no);

        /// <summary>列挙値利用情報</summary>
        private static EnumInfo<IndicatorNotifyCondType> Info { get; } = new EnumInfo<IndicatorNotifyCondType>(App.ResStr, nameof(IndicatorNotifyCondType));
    }
}
