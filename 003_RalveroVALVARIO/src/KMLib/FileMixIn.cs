/*
 * Shows the given paths in a multi-select list dialog and turns the ticked ones into FileInfo
 * objects.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Ralvero.VALVARIO.KMLib.Forms;

namespace Ralvero.VALVARIO.KMLib
{
    public static class FileMixIn
    {
        /// <summary>Lets the user pick some of the given file paths; null when cancelled.</summary>
        public static List<FileInfo> SelectReadFiles(IEnumerable<string> paths)
        {
            // CanEmptySelection false keeps OK disabled until at least one path is ticked.
            using (var form = new KmListSelectForm<string> { MultiSelect = true, CanEmptySelection = false, Values = paths.ToList() })
            {
                if (form.ShowDialog() != DialogResult.OK)
                {
                    // Any close other than OK, such as Cancel or the window's close box, gives
                    // null.
                    return null;
                }
                return form.GetSelectedValues().Select(x => new FileInfo(x)).ToList();
            }
        }
    }
}
