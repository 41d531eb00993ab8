/*
 * Formatting, display names and units for InputValueItem measurement items. FormatValue sets the
 * decimal places for each item. Name takes most labels from the "Enum" resource section and
 * borrows the rest from matching CutResultTrendType members. Unit returns a bracketed unit, and
 * NameWithUnit joins it to the name. Unlisted items fall back to default number text, an empty
 * name and no unit rather than throwing.
 */
using System;
using System.Collections.Generic;
using Ralvero.Common.Data;
using Ralvero.VALVARIO.KMLib.Enums;
using GalleVio;

namespace Ralvero.VALVARIO.KMLib
{
    public static class InputValueItemMixIn
    {
        /// <summary>
        /// Custom format strings round rather than truncate and use the current culture's decimal
        /// separator. For example, 12.3456 gives "12" with "0", "12.35" with "0.00" and "12.346"
        /// with "0.000".
        /// </summary>
        public static string FormatValue(this InputValueItem item, double value)
        {
            switch (item)
            {
                case InputValueItem.MainAxisLoad:
                    // Whole numbers, matching the percent unit that Unit gives this item.
                    return value.ToString("0");

                case InputValueItem.Torque:
                case InputValueItem.TorqueByFunc:
                    return value.ToString("0");

                case InputValueItem.CurrentPI1:
                case InputValueItem.CurrentPI2:
                case InputValueItem.CurrentPI3:
                case InputValueItem.CurrentPI4:
                    // Three decimals for the PI current items, whose unit is A^2.
                    return value.ToString("0.000");

                case InputValueItem.Current1:
                case InputValueItem.Current2:
                case InputValueItem.Current3:
                case InputValueItem.Current4:
                    return value.ToString("0.000");

                case InputValueItem.AccPIX:
                case InputValueItem.AccPIY:
                case InputValueItem.AccPIZ:
                    // The PI acceleration items get two decimals, while the plain AccX to AccZ
                    // items below get three.
                    return value.ToString("0.00");

                case InputValueItem.AccX:
                case InputValueItem.AccY:
                case InputValueItem.AccZ:
                    return value.ToString("0.000");

                case InputValueItem.CutTorque:
                    return value.ToString("0.000");

                case InputValueItem.LaserPower:
                    // Laser power is shown as an integer, unlike TotalPower further down, which
                    // gets one decimal.
                    return value.ToString("0");

                case InputValueItem.CutForce:
                case InputValueItem.RawData:
                    return value.ToString("0.000");

                case InputValueItem.SetFeedOv:
                case InputValueItem.SetMainAxisOv:
                    return value.ToString("0");

                case InputValueItem.Ae:
                    return value.ToString("0.000");

                case InputValueItem.WelderCurrent:
                    return value.ToString("0");

                case InputValueItem.LaserOutput:
                    return value.ToString("0");

                case InputValueItem.Data001:
                    // No format string, so the number of decimals is not fixed and follows the
                    // default double formatting.
                    return value.ToString();
                
                case InputValueItem.TotalPower:
                    return value.ToString("0.0");               

                default:
                    // Unlisted items also use the default formatting and are not rounded.
                    return value.ToString();
            }

        }

        public static List<InputValueItem> GetAll() => EnumMixIn.GetAll<InputValueItem>();

        /// <summary>
        /// Resource entries 93 to 114 cover the sensor items, and Ae uses fixed text.
        /// </summary>
        public static string Name(this InputValueItem item)
        {
            switch (item)
            {
                case InputValueItem.MainAxisLoad:
                    return ResStr(93);
                case InputValueItem.Torque:
                    return ResStr(94);
                case InputValueItem.CurrentPI1:
                    return ResStr(95);
                case InputValueItem.CurrentPI2:
                    return ResStr(96);
                case InputValueItem.CurrentPI3:
                    return ResStr(97);
                case InputValueItem.CurrentPI4:
                    return ResStr(98);
                case InputValueItem.Current1:
                    return ResStr(99);
                case InputValueItem.Current2:
                    return ResStr(100);
                case InputValueItem.Current3:
                    return ResStr(101);
                case InputValueItem.Current4:
                    return ResStr(102);
                case InputValueItem.AccPIX:
                    return ResStr(103);
                case InputValueItem.AccPIY:
                    return ResStr(104);
                case InputValueItem.AccPIZ:
                    return ResStr(105);
                case InputValueItem.AccX:
                    return ResStr(106);
                case InputValueItem.AccY:
                    return ResStr(107);
                case InputValueItem.AccZ:
                    return ResStr(108);
                case InputValueItem.CutTorque:
                    return ResStr(109);
                case InputValueItem.CutForce:
                    return ResStr(110);
                case InputValueItem.SetFeedOv:
                    return ResStr(111);
                case InputValueItem.SetMainAxisOv:
                    return ResStr(112);
                case InputValueItem.Ae:
                    return "AE";
                case InputValueItem.TorqueByFunc:
                    return ResStr(113);
                case InputValueItem.RawData:
                    return ResStr(114);
                case InputValueItem.WelderCurrent:
                    // The later items reuse the name of a CutResultTrendType member with
                    // CutTorqueSrc.Undefined, so both lists show the same label; WelderCurrent,
                    // for instance, shows the BeadWidthL name.
                    return CutResultTrendType.BeadWidthL.Name(CutTorqueSrc.Undefined);
                case InputValueItem.LaserOutput:
                    return CutResultTrendType.IntegratedLaserOutput.Name(CutTorqueSrc.Undefined);
                case InputValueItem.Data001:
                    return CutResultTrendType.NozzleDistance.Name(CutTorqueSrc.Undefined);
                case InputValueItem.TotalPower:
                    return CutResultTrendType.TotalPowerValue.Name(CutTorqueSrc.Undefined);
                case InputValueItem.LaserPower:
                    return CutResultTrendType.IntegratedLaserPower.Name(CutTorqueSrc.Undefined);
                default:
                    return "";
            }
        }

        /// <summary>
        /// Unit adds brackets only when there is a unit, so an item without one gives just its
        /// name. CutTorque gives its name followed directly by [Nm].
        /// </summary>
        public static string NameWithUnit(this InputValueItem item)
        {
            return item.Name() + item.Unit();
        }

        private static string ResStr(int no) => App.ResStr.Get("Enum", no);


        /// <summary>
        /// Builds the raw unit inside an immediately invoked lambda and then wraps it. CutForce
        /// gives "N" and then "[N]", while Torque, RawData and unlisted items give "" and stay
        /// empty.
        /// </summary>
        public static string Unit(this InputValueItem item, bool withBlacket = false)
        {
            var unit = new Func<string>(() =>
                {
                    switch (item)
                    {
                        case InputValueItem.MainAxisLoad:
                            return "%";

                        case InputValueItem.Torque:
                        case InputValueItem.TorqueByFunc:
                            return "";

                        case InputValueItem.CurrentPI1:
                        case InputValueItem.CurrentPI2:
                        case InputValueItem.CurrentPI3:
                        case InputValueItem.CurrentPI4:
                            // Squared units for the PI items, which FormatValue also formats
                            // separately from the plain items.
                            return "A^2";

                        case InputValueItem.Current1:
                        case InputValueItem.Current2:
                        case InputValueItem.Current3:
                        case InputValueItem.Current4:
                            return "A";

                        case InputValueItem.AccPIX:
                        case InputValueItem.AccPIY:
                        case InputValueItem.AccPIZ:
                            return "(m/s^2)^2";

                        case InputValueItem.AccX:
                        case InputValueItem.AccY:
                        case InputValueItem.AccZ:
                            return "m/s^2";

                        case InputValueItem.CutTorque:
                            return "Nm";

                        case InputValueItem.CutForce:
                            return "N";
                        case InputValueItem.SetFeedOv:
                        case InputValueItem.SetMainAxisOv:
                            return "%";

                        case InputValueItem.Ae:
                            return "V/(m/s)";
                        case InputValueItem.RawData:
                            return "";
                        case InputValueItem.WelderCurrent:
                            // The borrowed items take their unit from the same CutResultTrendType
                            // members that Name uses, so name and unit stay paired.
                            return CutResultTrendType.BeadWidthL.Unit();
                        case InputValueItem.LaserOutput:
                            return CutResultTrendType.IntegratedLaserOutput.Unit();
                        case InputValueItem.Data001:
                            return CutResultTrendType.NozzleDistance.Unit();
                        case InputValueItem.TotalPower:
                            return CutResultTrendType.TotalPowerValue.Unit();
                        case InputValueItem.LaserPower:
                            return CutResultTrendType.IntegratedLaserPower.Unit();
                        default:
                            return "";
                    }
                }
            )();
            // Only a non-empty unit is bracketed, so no unit stays "" rather than becoming "[]".
            if (unit != "")
            {
                unit = "[" + unit + "]";
            }

            return unit;
        }
    }
}
