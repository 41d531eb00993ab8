using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Ralvero.Common.UI;
using GalleVio.AzureDb.SearchConditions;

namespace Ralvero.VALVARIO.KMLib.Forms
{
    /// <summary>
    /// Picks work parts numbers from those of the works finished since a date (the server's
    /// process-end records) and those already chosen.
    /// </summary>
    public class PartsNumAddForm : KmListSelectForm<string>
    {
        /// <summary>The chosen parts numbers, or null when the dialog is cancelled.</summary>
        public static List<string> SelectWithForm(List<string> selected, DateTime from, IWin32Window owner)
        {
            var cond = new ProcessEndSearchCondition { FromDate = from, ToDate = DateTime.Now };
            var partsNos = App.Service.SearchDwhProcessEnd(cond, int.MaxValue, 0).ResultList
                .Select(x => x.WorkPartsNo).Where(x => !string.IsNullOrEmpty(x));
            var form = new PartsNumAddForm
            {
                MultiSelect = true,
                Values = selected.Concat(partsNos).Distinct().ToList(),
                SortOrder = SortOrder.Ascending,
            };
            form.SetSelectedValues(selected);
            if (form.ShowDialogAndDispose(owner) != DialogResult.OK)
            {
                return null;
            }
            return form.GetSelectedValues();
        }
    }
}
