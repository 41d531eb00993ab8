/*
 * Gives each HeatTreatmentType a short symbol and a localized name taken from the "Enum"
 * resources.
 */
using System.Collections.Generic;
using Ralvero.Common.Data;

namespace Ralvero.VALVARIO.KMLib
{
    public static class HeatTreatmentTypeMixin
    {
        public static List<HeatTreatmentType> GetAll() =>
            EnumMixIn.GetAll<HeatTreatmentType>();

        /// <summary>
        /// Untreated material and any unlisted value both give an empty string, so the two cannot
        /// be told apart by symbol alone.
        /// </summary>
        public static string Symbol(this HeatTreatmentType value)
        {
            switch (value)
            {
                case HeatTreatmentType.Normalizing:
                    return "N";
                case HeatTreatmentType.Annealing:
                    return "A";
                case HeatTreatmentType.Untreat:
                    return "";
                case HeatTreatmentType.QuenchingTempering:
                    return "QT";
                default:
                    return "";
            }
        }

        /// <summary>
        /// Names come from entries 203 to 206 of the "Enum" section; an unlisted value gives an
        /// empty string instead of throwing.
        /// </summary>
        public static string Name(this HeatTreatmentType value)
        {
            switch (value)
            {
                case HeatTreatmentType.Normalizing:
                    return ResStr(203);
                case HeatTreatmentType.Annealing:
                    return ResStr(204);
                case HeatTreatmentType.Untreat:
                    return ResStr(205);
                case HeatTreatmentType.QuenchingTempering:
                    return ResStr(206);
                default:
                    return "";
            }
        }

        private static string ResStr(int no) => App.ResStr.Get("Enum", no);
    }
}
