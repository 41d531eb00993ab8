/*
 * Opens a list dialog over edge devices so the user can tick some of them. The result is a
 * SuccessAnd that pairs whether the dialog ended with OK with the ticked devices, cut to maxCount.
 * Exclude runs the same dialog, with the excluded devices as the pre-ticked ones.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using GalleVio.SqlServerModel;
using Ralvero.Common.Data;
using Ralvero.Common.UI;
using Ralvero.VALVARIO.KMLib.Forms;

namespace Ralvero.VALVARIO.KMLib.EdgeDevices
{
    public static class EdgeDeviceMngInfoMixIn
    {
        /// <summary>Lets the user tick devices of <paramref name="infos"/> (at most maxCount are kept); fails on cancel.</summary>
        public static SuccessAnd<List<EdgeDeviceMngInfo>> Select(this List<EdgeDeviceMngInfo> infos, IEnumerable<EdgeDeviceMngInfo> selected, IWin32Window owner, int maxCount)
        {
            // Devices match by Id, not by reference, so pre-ticks built from other instances still
            // find their rows; rows are named and sorted by running PC name.
            var frm = new KmListSelectForm<EdgeDeviceMngInfo>
            {
                MultiSelect = true,
                Values = infos,
                ValueEquals = (x, y) => x != null && y != null && x.Id == y.Id,
                ValueNameSelector = x => x.RunningPcName,
                Size = new Size(500, 600),
                SortOrder = SortOrder.Ascending,
            };
            // Pre-ticks must be set before the dialog shows, because the form reads them when it
            // loads.
            frm.SetSelectedValues(selected);
            frm.ShowDialogAndDispose(owner);
            // After OK the list is the ticks in the order they are shown. After any other close it
            // is the given selection. Either way Take(maxCount) keeps the first ones, e.g. 5
            // ticked with maxCount 3 keeps 3.
            return new SuccessAnd<List<EdgeDeviceMngInfo>>(frm.DialogResult.IsOk(), frm.GetSelectedValues().Take(maxCount).ToList());
        }

        /// <summary>Lets the user tick the devices to leave out.</summary>
        public static SuccessAnd<List<EdgeDeviceMngInfo>> Exclude(List<EdgeDeviceMngInfo> infos, IEnumerable<EdgeDeviceMngInfo> excluded, IWin32Window owner, int maxCount)
            => infos.Select(excluded, owner, maxCount);
    }
}
