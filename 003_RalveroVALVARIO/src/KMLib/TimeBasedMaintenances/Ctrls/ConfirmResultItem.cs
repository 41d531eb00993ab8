/*
 * Holds one confirmation item's result as a single string, ResultStr, and gives typed views of it
 * chosen by Type: an OK/NG flag, a decimal or an integer. int.MinValue marks a number with no
 * input. Each typed setter writes ResultStr only when Type matches and otherwise drops the value.
 */
using Ralvero.Common.Data;
using GalleVio;
using GalleVio.Data;
using GalleVio.TimeBasedMaintenance;
using System;

namespace Ralvero.VALVARIO.KMLib.TimeBasedMaintenances.Ctrls
{
    public class ConfirmResultItem
    {
        /// <summary>
        /// Marks an unset number; the numeric getters also return it when Type does not match.
        /// </summary>
        public const int InvalidNum = int.MinValue;

        public int? No { get; set; }

        public string Name { get; set; } = "";

        public ConfirmItemInputType Type { get; set; }

        public string ResultStr { get; set; } = "";

        public string Label => string.Format(ResStr(1), No, Name);
        public string ShortLabel => $"{No}: {Name}";

        /// <summary>
        /// Empty when there is no input and for Normal items; OK items show OK or NG, and numbers
        /// show their value as text.
        /// </summary>
        public string DisplayedStr
        {
            get
            {
                if (IsNoInput) { return ""; }

                switch (Type)
                {
                    case ConfirmItemInputType.Normal:  return "";
                    case ConfirmItemInputType.Ok:      return IsOk.IsTrue ? "OK": "NG";
                    case ConfirmItemInputType.Decimal: return ValueDecimal.ToString();
                    case ConfirmItemInputType.Integer: return ValueInteger.ToString();
                    default: throw new ArgumentOutOfRangeException();
                }
            }
        }

        /// <summary>
        /// Normal items never count as missing input. For example, setting ValueInteger to
        /// InvalidNum on an Integer item stores "-2147483648"; reading it back gives InvalidNum, so
        /// IsNoInput is true and DisplayedStr is empty.
        /// </summary>
        public bool IsNoInput
        {
            get
            {
                switch (Type)
                {
                    case ConfirmItemInputType.Normal:  return false;
                    case ConfirmItemInputType.Ok:      return IsOk == Bool3.Null;
                    // The decimal marker check uses NearlyEquals rather than ==, because the value
                    // is parsed back from text.
                    case ConfirmItemInputType.Decimal: return ValueDecimal.NearlyEquals(InvalidNum);
                    case ConfirmItemInputType.Integer: return ValueInteger == InvalidNum;
                    default: throw new ArgumentOutOfRangeException();
                }
            }
        }

        /// <summary>
        /// Null for types other than Ok; otherwise it is ResultStr read as a nullable bool.
        /// </summary>
        public Bool3 IsOk
        {
            get => Type != ConfirmItemInputType.Ok ? Bool3.Null : (Bool3)ResultStr.ToNullableBool();
            set { if (Type == ConfirmItemInputType.Ok) { ResultStr = value.ToString(); } }
        }
        /// <summary>
        /// Mirrors IsOk over the same ResultStr with the flag negated, so setting IsNg to true
        /// stores the Bool3 text for false.
        /// </summary>
        public Bool3 IsNg
        {
            get => Type != ConfirmItemInputType.Ok ? Bool3.Null : (Bool3)ResultStr.ToNullableBool()?.Not();
            set { if (Type == ConfirmItemInputType.Ok) { ResultStr = ((Bool3)((bool?)value)?.Not()).ToString(); } }
        }

        public double ValueDecimal
        {
            get => Type != ConfirmItemInputType.Decimal ? InvalidNum :          ResultStr.ToDbl(InvalidNum);
            // Values that fail IsValue are stored as InvalidNum, which then reads as no input.
            set { if (Type == ConfirmItemInputType.Decimal) { ResultStr = (value.IsValue() ? value : InvalidNum).ToString(); } }
        }
        /// <summary>
        /// The lower bound is InvalidNum, so the no-input marker sits at the bottom of the range.
        /// </summary>
        public Range<double> ValueDecimalRange => new Range<double>(InvalidNum, int.MaxValue, 0.001);

        public int ValueInteger
        {
            get => Type != ConfirmItemInputType.Integer ? InvalidNum :          ResultStr.ToInt(InvalidNum);
            set { if (Type == ConfirmItemInputType.Integer) { ResultStr = $"{value}"; } }
        }
        public Range<int> ValueIntegerRange => new Range<int>(InvalidNum, int.MaxValue);

        /// <summary>
        /// Puts the current number through its range and writes it back through the setter; Ok and
        /// Normal items are left unchanged.
        /// </summary>
        public void Validate()
        {
            switch (Type)
            {
                case ConfirmItemInputType.Decimal: ValueDecimal = ValueDecimalRange.ValidateValue(ValueDecimal); break;
                case ConfirmItemInputType.Integer: ValueInteger = ValueIntegerRange.ValidateValue(ValueInteger); break;
                default: break;
            }
        }

        private static string ResStr(int no) => App.ResStr.Get("ConfirmResultItemCtrl", no);
    }
}
