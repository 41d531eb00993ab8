/*
 * Reads tool specification values out of a list of tag/value pairs. Each ToolSpecValueType maps to
 * an ordered list of candidate tags and to a flag that says whether zero values must be skipped.
 * GetProperty walks those tags in order and returns the first usable entry. The GetValue
 * overloads, GetModelNoValue and GetToolManufactureValue build on it, convert the found text, and
 * fall back to a default when no tag yields a usable value. A ToolSpecValueType not covered by the
 * switches makes GetTags and IsOnlyNonZero throw ArgumentOutOfRangeException.
 */
namespace Ralvero.VALVARIO.KMLib.ToolsUnited
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Ralvero.Common.Data;
    using KMLib.ToolRelated;
    using GalleVio.SqlServerModel;

    /// <summary>
    /// One tag/value pair of a tool spec; both properties start as empty strings, so they are
    /// non-null unless a caller assigns null.
    /// </summary>
    public class ToolsUnitedSpecProperty
    {
        #region Constructors and destructors

        public ToolsUnitedSpecProperty()
        {
        }

        #endregion

        #region Properties

        public string Tag { get; set; } = "";

        public string Value { get; set; } = "";

        #endregion
    }

    public static class ToolsUnitedSpecPropertyMixIn
    {
        #region Methods

        /// <summary>
        /// Tag 들로 원하는 프로퍼티를 찾음.
        /// </summary>
        /// <param name="onlyNonZero">true 로 설정하면 프로퍼티를 찾아도 Value 가 0 일시 false 로 리턴.</param>
        /// <returns>Tuple</returns>
        internal static (bool success, ToolsUnitedSpecProperty property) GetProperty(
            this List<ToolsUnitedSpecProperty> properties,
            bool onlyNonZero,
            params String[] tags)
        {
            // Tags are tried in the order given, so an earlier tag wins even when later ones are
            // also present; for Dia, a usable "BD" entry is returned before "DC" is looked at.
            foreach (var tag in tags)
            {
                // Only the first entry carrying this exact, case-sensitive tag is examined; later
                // duplicates in the list are never considered.
                var property = properties.FirstOrDefault(x => x.Tag == tag);
                // A blank value does not end the search; the loop moves on to the next tag.
                if (property != null && !property.Value.IsNullOrWhiteSpace())
                {
                    if (onlyNonZero.Not())
                    {
                        return (true, property);
                    }
                    else
                    {
                        // With onlyNonZero, a value that Nearly0 reports as zero is skipped like a
                        // blank one; for CutterCount with "CEDC" = "0" and "NCE" = "4", the "NCE"
                        // entry is returned.
                        if (StringMixIn.ToDbl(property.Value).Nearly0().Not())
                        {
                            return (true, property);
                        }
                    }
                }
            }

            // A new empty property is returned instead of null, so callers can read Value without
            // a null check.
            return (false, new ToolsUnitedSpecProperty());
        }

        /// <summary>
        /// List 에서 정보를 조사 (정수)
        /// </summary>
        /// <param name="properties">특성 컬렉션.</param>
        /// <param name="valueType">조사할 타입. EdgeR 등</param>
        /// <param name="defaultValue">없으면 리턴할 값.</param>
        /// <returns>조사된 값.</returns>
        public static int GetValue(this List<ToolsUnitedSpecProperty> properties, ToolSpecValueType valueType, int defaultValue)
        {
            // Both the candidate tags and the zero-skipping rule come from the value type, so Dia
            // and CutterCount ignore zero entries while EdgeR accepts them.
            var (success, property) = properties.GetProperty(
                      valueType.IsOnlyNonZero(),
                      valueType.GetTags());

            if (!success)
            {
                return defaultValue;
            }

            // defaultValue serves twice: when no tag matches, and as the fallback handed to ToInt
            // for text that was found.
            return property.Value.ToInt(defaultValue);
        }

        /// <summary>
        /// List 에서 정보를 조사 (실수)
        /// </summary>
        /// <param name="properties">특성 컬렉션.</param>
        /// <param name="valueType">조사할 타입. EdgeR 등</param>
        /// <param name="defaultValue">없으면 리턴할 값.</param>
        /// <returns>조사된 값.</returns>
        public static double GetValue(this List<ToolsUnitedSpecProperty> properties, ToolSpecValueType valueType, double defaultValue)
        {
            var (success, property) = properties.GetProperty(
                      valueType.IsOnlyNonZero(),
                      valueType.GetTags());

            if (!success)
            {
                return defaultValue;
            }

            // As in the int overload, defaultValue is also the fallback handed to ToDbl for found
            // text.
            return property.Value.ToDbl(defaultValue);
        }

        /// <summary>
        /// 모델명 찾기.
        /// </summary>
        /// <param name="properties">특성 컬렉션.</param>
        /// <param name="defaultValue">기본값.</param>
        /// <returns>찾은 값.</returns>
        public static string GetModelNoValue(this List<ToolsUnitedSpecProperty> properties, string defaultValue)
        {
            // Zero is not filtered here, so a model number of "0" counts as found.
            var (success, property) = properties.GetProperty(
                      false,
                      ToolSpecValueType.ModelNo.GetTags());

            if (!success)
            {
                return defaultValue;
            }

            // Once a tag is found, defaultValue is no longer used; the text goes through
            // StrToMcValidStr with "" as its second argument.
            return ToolBase.StrToMcValidStr(property.Value, "");
        }

        /// <summary>
        /// 제조사 찾기.
        /// </summary>
        public static int GetToolManufactureValue(
            this List<ToolsUnitedSpecProperty> properties,
            List<ToolManufacture> manufactures)
        {
            var (success, property) = properties.GetProperty(
                                        false,
                                        ToolSpecValueType.ToolMaker.GetTags());

            if (success.Not())
            {
                // With no maker tag, the result is DbItemDefault without consulting the
                // manufacturer list.
                return ToolBase.DbItemDefault;
            }

            // DbItemDefault is passed to the list lookup as well.
            return ToolManufacture.GetIdFromList(
                manufactures, property.Value ?? "", ToolBase.DbItemDefault);
        }

        #endregion
    }

    public static class ToolSpecValueTypeMixIn
    {
        #region Methods

        /// <summary>
        /// 타입에 해당하는 문자열 가져오기.
        /// </summary>
        /// <param name="type">타입.</param>
        /// <returns>문자열.</returns>
        public static string[] GetTags(this ToolSpecValueType type)
        {
            string[] result;
            // The order of each tag array is significant because GetProperty returns the first
            // usable tag.
            switch (type)
            {
                case ToolSpecValueType.EdgeR:
                    result = new[] { "RE" };
                    break;
                case ToolSpecValueType.CutterCount:
                    result = new[] { "CEDC", "CICT", "NCE", "ZEFF", "ZEFP", "NOF" };
                    break;
                case ToolSpecValueType.Dia:
                    result = new[] { "BD", "DC", "CDI", "BDX", "DCIN", "DCX", "DMIN", "DC1N" };
                    break;
                case ToolSpecValueType.ConnectionArborDia:
                    result = new[] { "DCON", "DMM" };
                    break;
                case ToolSpecValueType.ModelNo:
                    result = new[] { "IDNR" };
                    break;
                case ToolSpecValueType.ToolMaker:
                    result = new[] { "COMPC" };
                    break;
                default:
                    // Any enum value not listed here throws, so adding a ToolSpecValueType
                    // requires a case here and in IsOnlyNonZero.
                    throw new ArgumentOutOfRangeException(nameof(type), type, null);
            }

            return result;
        }

        /// <summary>
        /// 0 이 아닌지 여부.
        /// </summary>
        /// <param name="type">타입.</param>
        /// <returns>true false.</returns>
        public static bool IsOnlyNonZero(this ToolSpecValueType type)
        {
            bool result;
            // Only CutterCount and Dia return true; the other listed types accept a zero value.
            switch (type)
            {
                case ToolSpecValueType.EdgeR:
                    result = false;
                    break;
                case ToolSpecValueType.CutterCount:
                    result = true;
                    break;
                case ToolSpecValueType.Dia:
                    result = true;
                    break;
                case ToolSpecValueType.ConnectionArborDia:
                    result = false;
                    break;
                case ToolSpecValueType.ModelNo:
                    result = false;
                    break;
                case ToolSpecValueType.ToolMaker:
                    result = false;
                    break;
                default:
                    throw new ArgumentOutOfRangeException(nameof(type), type, null);
            }

            return result;
        }

        #endregion
    }
}
