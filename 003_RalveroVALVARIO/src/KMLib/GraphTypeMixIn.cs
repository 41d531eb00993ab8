/*
 * Extension methods that give GraphType its resource-backed list and names, a key, the
 * InputValueItem each graph plots, and axis labels. Display names come from an EnumInfo built once
 * over App.ResStr under the "GraphType" section.
 */
using Ralvero.Common;
using Ralvero.Common.Data;
using System;
using System.Collections.Generic;

namespace Ralvero.VALVARIO.KMLib
{
    public static class GraphTypeMixIn
    {
        /// <summary>
        /// The static initialiser runs on first use of the class, so App.ResStr must be ready by
        /// then.
        /// </summary>
        private static EnumInfo<GraphType> Info { get; } = new EnumInfo<GraphType>(App.ResStr, "GraphType");

        /// <summary>
        /// 一覧の取得
        /// </summary>
        /// <returns></returns>
        public static List<GraphType> GetAll()
        {
            return Info.GetAll();
        }

        /// <summary>
        /// キーの取得
        /// </summary>
        public static string GetKey(this GraphType type)
        {
            // The five listed types return their identifier text, which does not depend on the
            // resource language. All others fall back to the resource display name, which can.
            switch (type)
            {
                case GraphType.Time_CutTorque:
                    return nameof(GraphType.Time_CutTorque);
                case GraphType.Time_CutForce:
                    return nameof(GraphType.Time_CutForce);
                case GraphType.Time_RawValue:
                    return nameof(GraphType.Time_RawValue);
                case GraphType.Time_WelderCurrent:
                    return nameof(GraphType.Time_WelderCurrent);
                case GraphType.Time_LaserOutput:
                    return nameof(GraphType.Time_LaserOutput);
                default:
                    return Info[type].Name;
            }
        }

        /// <summary>
        /// InputValueItemに変換
        /// </summary>
        public static InputValueItem ToInputValueItem(this GraphType type)
        {
            // Types not listed here, including undefined values, fall back to CutTorque.
            return type.Switch()
                .Case<InputValueItem>(GraphType.Time_CutTorque, InputValueItem.CutTorque)
                .Case(GraphType.Time_CutForce, InputValueItem.CutForce)
                .Case(GraphType.Time_RawValue, InputValueItem.RawData)
                .Case(GraphType.Time_WelderCurrent, InputValueItem.WelderCurrent)
                .Case(GraphType.Time_LaserOutput, InputValueItem.LaserOutput)
                .Case(GraphType.Time_Data001, InputValueItem.Data001)
                .Case(GraphType.Time_TotalPower, InputValueItem.TotalPower)
                .Case(GraphType.Time_LaserPower, InputValueItem.LaserPower)
                .Default(InputValueItem.CutTorque);
        }

        /// <summary>
        /// X軸の名称
        /// </summary>
        public static string GetXName(this GraphType type) => ResStr(92);

        /// <summary>
        /// Y軸の名称
        /// </summary>
        public static string GetYName(this GraphType type) => Info[type].Name;

        /// <summary>
        /// 最小値がゼロか
        /// </summary>
        public static bool MinIsZero(this GraphType type)
        {
            // Constant for now, so every graph type starts its value axis at zero.
            return true;
        }

        /// <summary>
        /// Reads entries from the shared "Enum" resource section, as the other enum helpers do.
        /// </summary>
        private static string ResStr(int no) => App.ResStr.Get("Enum", no);
    }
}
