using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Ralvero.Common.Data;
using Ralvero.Common.UI;
using Ralvero.VALVARIO.KMV.DataSources;

namespace Ralvero.VALVARIO.KMLib.Forms
{
    /// <summary>Ticks which table columns are shown (keyed by DisplayProperty).</summary>
    public class CommonColumnVisibleSelectForm : KmDialogBase
    {
        readonly CheckedListBox lstClms = new CheckedListBox { Dock = DockStyle.Fill, CheckOnClick = true };

        CommonColumnVisibleSelectForm(List<GridDisplayInfo> infos, Dictionary<string, bool> visibles)
        {
            pnlMain.Controls.Add(lstClms);
            infos.ForEach(x => lstClms.Items.Add(new Nameable<GridDisplayInfo>(x.Header, x), visibles.TryGetValue(x.DisplayProperty, out var v) ? v : true));
            var btnOk = new Button { Dock = DockStyle.Right, Text = "OK", DialogResult = DialogResult.OK };
            pnlMenu.Controls.Add(btnOk);
            AcceptButton = btnOk;
            Height = 500;
        }

        /// <summary>
        /// On OK the DisplayProperty names ticked, else null. What the last argument selects is named
        /// nowhere in the tree; it is taken and not used.
        /// </summary>
        public static HashSet<string> Select(IWin32Window owner, List<GridDisplayInfo> infos, HashSet<string> displayed, bool option)
        {
            var visibles = infos.ToDictionary(x => x.DisplayProperty, x => displayed.Contains(x.DisplayProperty));
            return SelectAndReflectSettingsWithOk(owner, infos, visibles) ? new HashSet<string>(visibles.Where(x => x.Value).Select(x => x.Key)) : null;
        }

        /// <summary>On OK writes the ticks into visibles and gives true.</summary>
        public static bool SelectAndReflectSettingsWithOk(IWin32Window owner, List<GridDisplayInfo> infos, Dictionary<string, bool> visibles)
        {
            using (var form = new CommonColumnVisibleSelectForm(infos, visibles))
            {
                if (form.ShowDialog(owner) != DialogResult.OK) return false;
                for (var i = 0; i < form.lstClms.Items.Count; i++)
                    visibles[((Nameable<GridDisplayInfo>)form.lstClms.Items[i]).Value.DisplayProperty] = form.lstClms.GetItemChecked(i);
                return true;
            }
        }
    }
}
