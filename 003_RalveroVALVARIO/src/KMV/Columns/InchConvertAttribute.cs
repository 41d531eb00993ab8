using System;

namespace Ralvero.VALVARIO.KMV.Columns
{
    /// <summary>
    /// InchConvertAttribute
    /// <para>instance member only.</para>
    /// </summary>
    public class InchConvertAttribute : Attribute
    {
        /// <summary>
        /// InchUnit
        /// <para>example "inch"</para>
        /// </summary>
        public string InchUnit { get; set; }

        /// <summary>
        /// MmUnit
        /// <para>example "mm"</para>
        /// </summary>
        public string MmUnit { get; set; }

        /// <summary>
        /// IsMill
        /// </summary>
        public bool IsMill { get; set; }

        /// <summary>
        /// Get converted value from isMill and accountLengthUnit.
        /// </summary>
        /// <param name="isMill">Type of IsMill which is the same as the one for the method to be called.</param>
        /// <param name="accountLengthUnit">Current unit type of length</param>
        /// <returns>Function pointer pointing to value conversion function.</returns>
        public static Func<double, double> ValueConvertFunc(bool isMill, GalleVio.Enums.LengthUnitType accountLengthUnit)
        {
            // Chooses the conversion once: MeterToYard when isMill is false, MmToInch when it is
            // true. The account unit is captured, so the returned delegate converts using the unit
            // current at the time of the call.
            return isMill == false ?
                    new Func<double, double>(v => KMLib.AnyClass.MeterToYard(accountLengthUnit, v)) :
                    new Func<double, double>(v => KMLib.AnyClass.MmToInch(accountLengthUnit, v));
        }

        /// <summary>
        /// Get header unit name.
        /// </summary>
        /// <param name="accountLengthUnit">Current type of length</param>
        /// <returns>Unit name.</returns>
        public string GetUnit(GalleVio.Enums.LengthUnitType accountLengthUnit)
        {
            // Any unit type other than Inch gets MmUnit.
            return accountLengthUnit == GalleVio.Enums.LengthUnitType.Inch ? InchUnit : MmUnit;
        }

    }
}
