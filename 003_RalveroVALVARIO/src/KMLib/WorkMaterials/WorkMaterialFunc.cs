/*
 * Opens a multi-select list over args.SelectItems, sorted by name. The materials in
 * args.SelectedMaterialList start out checked, and the checked values are read back after the
 * dialog closes.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using GalleVio.SqlServerModel;
using Ralvero.Common.UI;
using Ralvero.VALVARIO.KMLib.Forms;

namespace Ralvero.VALVARIO.KMLib.WorkMaterials
{
    public static class WorkMaterialFunc
    {
        /// <summary>Checks materials out of args.SelectItems; an empty list when nothing is chosen or the dialog is cancelled.</summary>
        public static List<WorkMaterial> SelectWorkMaterials(IWin32Window owner, WorkMaterialSelectArgs args)
        {
            var form = new KmListSelectForm<WorkMaterial>
            {
                MultiSelect = true,
                Values = args.SelectItems,
                ValueNameSelector = x => x.Name,
                ValueEquals = (x, y) => x?.Id == y?.Id,
                SortOrder = SortOrder.Ascending,
                Size = new Size(500, 600),
            };
            form.SetSelectedValues(args.SelectedMaterialList);
            form.ShowDialogAndDispose(owner);
            return form.GetSelectedValues();
        }
    }
}
