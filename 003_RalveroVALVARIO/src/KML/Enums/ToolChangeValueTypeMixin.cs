/*
 * Extension and helper methods that give per-type behaviour for GalleVio ToolChangeValueType
 * values: display name, unit, life unit and factor, number format, config default, header text and
 * whether the type is valid for tool management. Each is a switch over the members, and the
 * switches throw ArgumentOutOfRangeException for an unlisted value, except IsToolMngValidType,
 * which falls back to true. Texts come from the ToolChangeValueType resource section through
 * ResStr, apart from fixed unit strings. NameWithUnit and LifeUnit build on Name and Unit, and
 * FromInt turns a stored integer back into a member, falling back to Distance.
 */
using System;
using System.Collections.Generic;


using Ralvero.Common;
using Ralvero.Common.Data;

using Ralvero.VALVARIO.KMLib.ToolRelated;
using static Ralvero.VALVARIO.KMLib.App;

namespace Ralvero.VALVARIO.KML.Enums
{
    /// <summary>
    /// 工具交換値種類
    /// </summary>
    public static class ToolChangeValueTypeMixin
    {
        /// <summary>
        /// ﾒｲﾝ・ｻﾌﾞで扱う値種類を返す。
        /// </summary>
        public static List<GalleVio.Enums.ToolChangeValueType> GetAll()
        {
            // The shared list comes from ToolChangeValueTypeMixinPipe, so this class does not
            // decide which types appear in it.
            return GalleVio.Enums.ToolChangeValueTypeMixinPipe.GetAll();
        }

        /// <summary>
        /// 工具管理の有無を指定して返す
        /// </summary>
        public static List<GalleVio.Enums.ToolChangeValueType> GetAllWithToolMng(bool mngEnabled)
        {
            // With tool management on, each call returns a new three-item list of ToolMng,
            // Electricity and Power. With it off, the result is the same as GetAll.
            if (mngEnabled) return new List<GalleVio.Enums.ToolChangeValueType>
            {
                GalleVio.Enums.ToolChangeValueType.ToolMng,
                GalleVio.Enums.ToolChangeValueType.Electricity,
                GalleVio.Enums.ToolChangeValueType.Power,
            };

            return GalleVio.Enums.ToolChangeValueTypeMixinPipe.GetAll();
        }

        /// <summary>
        /// 表示名
        /// </summary>
        public static string Name(this GalleVio.Enums.ToolChangeValueType type)
        {
            switch (type)
            {
                // Each case reads a numbered resource text. The numbers are keys into the
                // ToolChangeValueType section and do not follow member order.
                case GalleVio.Enums.ToolChangeValueType.Count: return ResStr(1);
                case GalleVio.Enums.ToolChangeValueType.Time: return ResStr(2);
                case GalleVio.Enums.ToolChangeValueType.Distance: return ResStr(3);
                case GalleVio.Enums.ToolChangeValueType.Electricity: return ResStr(10);
                case GalleVio.Enums.ToolChangeValueType.ToolMng: return ResStr(7);
                case GalleVio.Enums.ToolChangeValueType.Electricity_CO2: return ResStr(13);
                case GalleVio.Enums.ToolChangeValueType.Power: return ResStr(12);
                default: throw new ArgumentOutOfRangeException("type", type, null);
            }
        }

        /// <summary>
        /// 値の表示ﾌｫｰﾏｯﾄ文字列
        /// </summary>
        public static string MeasValueFormatStr(this GalleVio.Enums.ToolChangeValueType type)
        {
            // These are .NET custom numeric formats. Count uses "0", so 3.7 shows as "4", and
            // every other listed type uses "0.000", so 3.7 shows as "3.700".
            switch (type)
            {
                case GalleVio.Enums.ToolChangeValueType.Count:
                    return "0";
                case GalleVio.Enums.ToolChangeValueType.Time:
                case GalleVio.Enums.ToolChangeValueType.Distance:
                case GalleVio.Enums.ToolChangeValueType.ToolMng:
                case GalleVio.Enums.ToolChangeValueType.Electricity:
                case GalleVio.Enums.ToolChangeValueType.Electricity_CO2:
                case GalleVio.Enums.ToolChangeValueType.Power:
                    return "0.000";
                default:
                    throw new ArgumentOutOfRangeException("type", type, null);
            }
        }

        /// <summary>
        /// 値の表示ﾌｫｰﾏｯﾄ文字列。ﾂｰﾙの情報が必要な場合用。
        /// </summary>
        public static string MeasValueFormatStrWithTool(this GalleVio.Enums.ToolChangeValueType type, Tool t)
        {
            // Same as MeasValueFormatStr except for ToolMng, whose format depends on the tool. t
            // is dereferenced only in that case, so for other types its value is never read.
            switch (type)
            {
                case GalleVio.Enums.ToolChangeValueType.Count:
                    return "0";
                case GalleVio.Enums.ToolChangeValueType.Time:
                case GalleVio.Enums.ToolChangeValueType.Distance:
                case GalleVio.Enums.ToolChangeValueType.Electricity:
                case GalleVio.Enums.ToolChangeValueType.Electricity_CO2:
                case GalleVio.Enums.ToolChangeValueType.Power:
                    return "0.000";
                case GalleVio.Enums.ToolChangeValueType.ToolMng:
                    // The tool's AutoManageInfo.LifeValueType decides the format, so a ToolMng
                    // value shows with the precision of that life value type.
                    return t.AutoManageInfo.LifeValueType.MeasValueFormatStr();
                default:
                    throw new ArgumentOutOfRangeException("type", type, null);
            }
        }

        /// <summary>
        /// ｺﾝﾌｨｸﾞ値の初期値
        /// </summary>
        public static double ConfigValueDefault(this GalleVio.Enums.ToolChangeValueType type)
        {
            // Distance is the only type with a non-zero default, 0.0001. All other listed types
            // start at 0.
            switch (type)
            {
                case GalleVio.Enums.ToolChangeValueType.Count:
                case GalleVio.Enums.ToolChangeValueType.Time:
                    return 0;
                case GalleVio.Enums.ToolChangeValueType.Distance:
                    return 0.0001;
                case GalleVio.Enums.ToolChangeValueType.ToolMng:
                case GalleVio.Enums.ToolChangeValueType.Electricity:
                case GalleVio.Enums.ToolChangeValueType.Electricity_CO2:
                case GalleVio.Enums.ToolChangeValueType.Power:
                    return 0;
                default:
                    throw new ArgumentOutOfRangeException("type", type, null);
            }
        }

        /// <summary>
        /// 現在ﾂｰﾙ管理として有効な値種類なら真
        /// </summary>
        public static bool IsToolMngValidType(this GalleVio.Enums.ToolChangeValueType type)
        {
            // Only Power is excluded. Any other value, including one not declared in the enum,
            // yields true because this switch has no throwing default.
            switch (type)
            {
                case GalleVio.Enums.ToolChangeValueType.Power:
                    return false;
                default:
                    return true;
            }
        }

        /// <summary>
        /// 単位
        /// </summary>
        public static string Unit(this GalleVio.Enums.ToolChangeValueType type)
        {
            switch (type)
            {
                case GalleVio.Enums.ToolChangeValueType.Count: return ResStr(4);
                case GalleVio.Enums.ToolChangeValueType.Time: return ResStr(5);
                // Distance, Electricity and Electricity_CO2 use fixed unit strings that are not
                // looked up in resources.
                case GalleVio.Enums.ToolChangeValueType.Distance: return "km";
                // ToolMng and Power have no unit, and NameWithUnit handles that empty result as a
                // separate case.
                case GalleVio.Enums.ToolChangeValueType.ToolMng:
                case GalleVio.Enums.ToolChangeValueType.Power:
                    return "";
                case GalleVio.Enums.ToolChangeValueType.Electricity: return "En";
                case GalleVio.Enums.ToolChangeValueType.Electricity_CO2: return "MWh";
                default:
                    throw new ArgumentOutOfRangeException("type", type, null);
            }
        }

        /// <summary>
        /// 寿命の単位
        /// </summary>
        public static string LifeUnit(this GalleVio.Enums.ToolChangeValueType type)
        {
            // LifeUnit matches Unit for every listed type except Electricity, which uses "KEn".
            // This pairs with LifeConvertValue, where Electricity is also the only type with a
            // factor other than 1.
            switch (type)
            {
                case GalleVio.Enums.ToolChangeValueType.Count:
                case GalleVio.Enums.ToolChangeValueType.Time:
                case GalleVio.Enums.ToolChangeValueType.Distance:
                case GalleVio.Enums.ToolChangeValueType.ToolMng:
                case GalleVio.Enums.ToolChangeValueType.Power:
                case GalleVio.Enums.ToolChangeValueType.Electricity_CO2:
                    return type.Unit();
                case GalleVio.Enums.ToolChangeValueType.Electricity:
                    return "KEn";
                default:
                    throw new ArgumentOutOfRangeException("type", type, null);
            }
        }

        /// <summary>
        /// 寿命変換値
        /// </summary>
        public static double LifeConvertValue(this GalleVio.Enums.ToolChangeValueType type)
        {
            switch (type)
            {
                case GalleVio.Enums.ToolChangeValueType.Count:
                case GalleVio.Enums.ToolChangeValueType.Time:
                case GalleVio.Enums.ToolChangeValueType.Distance:
                case GalleVio.Enums.ToolChangeValueType.ToolMng:
                case GalleVio.Enums.ToolChangeValueType.Power:
                case GalleVio.Enums.ToolChangeValueType.Electricity_CO2:
                    return 1;
                // Electricity's factor of 1000 goes with its "KEn" life unit. Every other listed
                // type uses 1.
                case GalleVio.Enums.ToolChangeValueType.Electricity:
                    return 1000;
                default:
                    throw new ArgumentOutOfRangeException("type", type, null);
            }
        }

        /// <summary>
        /// 表示名と単位付き名称を返す
        /// </summary>
        public static string NameWithUnit(this GalleVio.Enums.ToolChangeValueType type)
        {
            // When Unit is empty (ToolMng or Power), the whole text is resource 8 with no
            // brackets. Otherwise it is the name followed by the unit in square brackets; for
            // example, Distance gives its name followed by "[km]". Unit is called first, so an
            // unlisted type throws from there.
            if (Unit(type).IsNullOrEmpty()) return string.Format(ResStr(8));
            return Name(type) + "[" + Unit(type) + "]";
        }

        /// <summary>
        /// Looks up text number no in the ToolChangeValueType resource section. Every resource text
        /// in this class goes through here.
        /// </summary>
        private static string ResStr(int no)
        {
            return KMLib.App.ResStr.Get("ToolChangeValueType", no);
        }

        /// <summary>
        /// 寿命測定履歴で使用される測定値ﾍｯﾀﾞ文字列
        /// </summary>
        public static string JudgeValueHeader(this GalleVio.Enums.ToolChangeValueType type)
        {
            // Count and Time take their headers from the ToolAddInfos life entries, while the
            // remaining types use resource texts, with ToolMng and Power sharing one.
            switch (type)
            {
                case GalleVio.Enums.ToolChangeValueType.Count:
                    return ToolAddInfos.LifeCount.NameWithUnit;
                case GalleVio.Enums.ToolChangeValueType.Time:
                    return ToolAddInfos.LifeTime.NameWithUnit;
                case GalleVio.Enums.ToolChangeValueType.Distance:
                    return ResStr(6);
                case GalleVio.Enums.ToolChangeValueType.ToolMng:
                case GalleVio.Enums.ToolChangeValueType.Power:
                    return ResStr(9);
                case GalleVio.Enums.ToolChangeValueType.Electricity:
                    return ResStr(11);
                case GalleVio.Enums.ToolChangeValueType.Electricity_CO2:
                    return ResStr(14);
                default:
                    throw new ArgumentOutOfRangeException("type", type, null);
            }
        }

        /// <summary>
        /// 指定intを変換する。範囲外の場合は距離とする。
        /// </summary>
        public static GalleVio.Enums.ToolChangeValueType FromInt(int intVal)
        {
            GalleVio.Enums.ToolChangeValueType newVal;
            // Enum.TryParse accepts any numeric string even when no member has that value, so
            // IsDefined is also needed. For example, an integer that matches no member passes
            // TryParse, fails IsDefined and yields Distance.
            if (!Enum.TryParse<GalleVio.Enums.ToolChangeValueType>(intVal.ToString(), out newVal) || !Enum.IsDefined(typeof(GalleVio.Enums.ToolChangeValueType), newVal)) return GalleVio.Enums.ToolChangeValueType.Distance;

            return newVal;
        }
    }
}
