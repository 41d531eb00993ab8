/*
 * Holds one address letter and its value from a program block, along with the original value text
 * and whether it was written with a decimal point.
 */
using System.Collections.Generic;
using System.Linq;
using Ralvero.Common;

namespace Ralvero.VALVARIO.KMLib.Mc
{
    public class McPrgBlockVariableInfo
    {
        public McPrgBlockVariableInfo(char variableChar, double value, bool decimalPoint, string valueStr)
        {
            VariableChar = variableChar;
            Value = value;
            DecimalPtExist = decimalPoint;
            ValueStr = valueStr;
        }

        public McPrgBlockVariableInfo() { }

        public static List<char> SpeedOrMeterVarChars { get => "XYZFUVWS".ToList(); }
        public char VariableChar { get; set; }
        public double Value { get; set; }
        public bool DecimalPtExist { get; set; }
        public string ValueStr { get; set; }
        /// <summary>
        /// A null ValueStr counts as no variable reference.
        /// </summary>
        public bool ValueIsMcVar { get => ValueStr?.Contains("#") ?? false; }

        /// <summary>
        /// Only letters in SpeedOrMeterVarChars written without a decimal point are scaled. For
        /// example, X with value 1500, no decimal point and coeff 0.001 gives 1.5, while X1500. or
        /// any other letter returns Value as is.
        /// </summary>
        public double GetValue(double coeff)
        {
            if (!SpeedOrMeterVarChars.Contains(VariableChar)) return Value;
            if (DecimalPtExist) return Value;
            return Value * coeff;
        }

        public bool IsVarInfo(params char[] targetChars)
        {
            return VariableChar.EqualsAny(targetChars);
        }
    }
}
