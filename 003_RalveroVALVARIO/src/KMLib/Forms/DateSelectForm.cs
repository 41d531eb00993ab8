/*
 * getDate seeds the calendar. The DateSelected handler then writes the picked day through setDate,
 * runs afterSet and closes the form, so callers see the choice only through their callbacks.
 */
using System;
using System.Windows.Forms;
using Ralvero.Common.UI;

namespace Ralvero.VALVARIO.KMLib.Forms
{
    /// <summary>A calendar dropped down under a button; the chosen day is handed to the setter.</summary>
    public class DateSelectForm : DialogBase
    {
        readonly MonthCalendar calendar = new MonthCalendar { MaxSelectionCount = 1 };

        DateSelectForm(DateTime date)
        {
            Controls.Add(calendar);
            ClientSize = calendar.Size;
            // A default DateTime counts as no date, so the calendar keeps its own starting day.
            if (date != default) calendar.SetDate(date);
        }

        public static void ShowAndSelectDate(Control owner, Func<DateTime> getDate, Action<DateTime> setDate, Action afterSet)
        {
            var form = new DateSelectForm(getDate());
            form.calendar.DateSelected += (s, e) =>
            {
                // Only one day can be picked, so e.Start is that day; .Date drops any time part.
                setDate(e.Start.Date);
                afterSet();
                form.Close();
            };
            form.ShowDropDown(owner, 0, owner.Height);
        }
    }
}
