/*
 * Shows a from and a to date-time picker inside a CheckablePanel and returns them as a pair
 * through Min, Max and GetValue.
 */
using System;
using System.Windows.Forms;

namespace Ralvero.VALVARIO.KMV.Controls
{
    /// <summary>A checkable panel holding a from and a to date-time.</summary>
    public class CheckableDateRangeCtrl : CheckablePanel
    {
        private readonly DateTimePicker dtpFrom = new DateTimePicker { Dock = DockStyle.Left, Format = DateTimePickerFormat.Custom, CustomFormat = "yyyy/MM/dd HH:mm" };
        private readonly DateTimePicker dtpTo = new DateTimePicker { Dock = DockStyle.Left, Format = DateTimePickerFormat.Custom, CustomFormat = "yyyy/MM/dd HH:mm" };

        public CheckableDateRangeCtrl()
        {
            Controls.Add(dtpTo);
            Controls.Add(dtpFrom);
            // Both pickers dock left; after BringToFront, dtpTo lays out last, so dtpFrom sits at
            // the left edge and dtpTo to its right.
            dtpTo.BringToFront();
        }

        public DateTime Min => dtpFrom.Value;

        public DateTime Max => dtpTo.Value;

        /// <summary>Dates outside what the pickers can show are left as they are.</summary>
        public void SetValue(DateTime from, DateTime to)
        {
            // A date out of range, such as DateTime.MinValue, would make the Value setter throw,
            // so that picker keeps its previous value.
            if (from >= DateTimePicker.MinimumDateTime && from <= DateTimePicker.MaximumDateTime) dtpFrom.Value = from;
            if (to >= DateTimePicker.MinimumDateTime && to <= DateTimePicker.MaximumDateTime) dtpTo.Value = to;
        }

        public (DateTime, DateTime) GetValue() => (Min, Max);
    }
}
