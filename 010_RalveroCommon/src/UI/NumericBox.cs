using System.Windows.Forms;

namespace Ralvero.Common.UI
{
    /// <summary>
    /// Numeric entry; with CanInputText false the number is changed only by the arrows.
    /// </summary>
    public class NumericBox : NumericUpDown
    {
        public bool CanInputText { get { return !this.ReadOnly; } set { this.ReadOnly = !value; } }

        /// <summary>Minimum and maximum from range, and its step (when given) as the increment.</summary>
        public void SetRange(Data.Range<double> range)
        {
            this.Minimum = (decimal)range.Min;
            this.Maximum = (decimal)range.Max;
            if (range.Step.HasValue) { this.Increment = (decimal)range.Step.Value; }
        }
    }
}
