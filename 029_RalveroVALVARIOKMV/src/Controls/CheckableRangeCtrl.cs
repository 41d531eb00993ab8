/*
 * Keeps a lower and an upper bound as two text boxes under the title. SetValue clamps each bound
 * into the given Range and writes it as invariant text; Min, Max and GetValue hand back the text
 * as typed, unparsed.
 */
using Ralvero.Common.Data;
using System;
using System.Globalization;
using System.Windows.Forms;

namespace Ralvero.VALVARIO.KMV.Controls
{
    /// <summary>A checkable panel holding a lower and an upper value as text.</summary>
    public class CheckableRangeCtrl : CheckablePanel
    {
        private readonly TextBox txtMin = new TextBox { Dock = DockStyle.Left };
        private readonly TextBox txtMax = new TextBox { Dock = DockStyle.Left };

        public CheckableRangeCtrl()
        {
            Controls.Add(txtMax);
            Controls.Add(txtMin);
            // The front of the z-order is docked last, so txtMax docks after the other controls.
            txtMax.BringToFront();
        }

        public string Min => txtMin.Text;

        public string Max => txtMax.Text;

        /// <summary>Shows min and max, each moved into range.</summary>
        public void SetValue<T>(T min, T max, Range<T> range) where T : struct, IComparable<T>
        {
            txtMin.Text = Convert.ToString(range.ValidateValue(min), CultureInfo.InvariantCulture);
            txtMax.Text = Convert.ToString(range.ValidateValue(max), CultureInfo.InvariantCulture);
        }

        public (string, string) GetValue() => (Min, Max);
    }
}
