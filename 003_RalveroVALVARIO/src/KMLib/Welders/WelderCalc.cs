/*
 * Provides welding formulas built around CoefficientWeight = coe.CalcWeldingWeight(current) /
 * 7.85. CalcArea and CalcSpeed use that same expression, divided by the other quantity and
 * multiplied by 100. CalcCurrent runs the product the other way and hands the resulting weight
 * back to the coefficient. The remaining methods are plain geometry, heat input and wire-length
 * formulas, and most divisions go through Div with a fallback argument of 0.
 */
using System;

using Ralvero.Common.Data;
using GalleVio;

namespace Ralvero.VALVARIO.KMLib.Welders
{
    public static class WelderCalc
    {
        public static double CalcArea(WeldingCoefficient coe, double current, double speed) =>
            (coe.CalcWeldingWeight(current) / 7.85).Div(speed, 0) * 100;

        public static double CalcSpeed(WeldingCoefficient coe, double current, double area) =>
            (coe.CalcWeldingWeight(current) / 7.85).Div(area, 0) * 100;

        /// <summary>
        /// This is the inverse of CalcArea: weight = area / 100 * speed * 7.85. For example, area
        /// 20 and speed 50 give 78.5, which is passed to coe.CalcCurrent.
        /// </summary>
        public static double CalcCurrent(WeldingCoefficient coe, double speed, double area)
        {
            var weight = area / 100 * speed * 7.85;
            return coe.CalcCurrent(weight);
        }

        /// <summary>
        /// Half the square of the leg length, so leg 6 gives 18. CalcLegLength(18) returns 6 again.
        /// </summary>
        public static double CalcArea(double legLength) => legLength * legLength / 2;

        public static double CalcLegLength(double area) => CalcLegLength(area, 1, 1);

        /// <summary>
        /// sqrt(2 * area * ratioTarget / ratioPartner). For area 18 with ratios 2 and 1, this is
        /// sqrt(72) ≈ 8.49.
        /// </summary>
        public static double CalcLegLength(double area, double ratioTarget, double ratioPartner) =>
            Math.Sqrt((2 * area * ratioTarget).Div(ratioPartner, 0));

        /// <summary>
        /// current * volt * 60 / speed. For example, 200, 20 and 30 give 8000.
        /// </summary>
        public static double CalcCalorie(double current, double volt, double speed) =>
            (current * volt * 60).Div(speed, 0);

        public static double CalcWireFeedLength(WeldingCoefficient coe, double current, TimeSpan time, double WireDiameter)
        {
            try
            {
                var volume = (coe.CalcWeldingWeight(current) * time.TotalMinutes).Div(7.874, 0);
                // The diameter is divided by 10 and then by 2 before squaring times π. A diameter
                // of 1.2 gives 0.06² * π ≈ 0.0113.
                var section = (WireDiameter / 10 / 2).Pow2() * Math.PI;
                return volume.Div(section, 0).Div(100, 0);
            }
            catch { return 0; }
        }
    }
}
