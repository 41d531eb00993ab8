using Ralvero.VALVARIO.KMLib;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Ralvero.VALVARIO.KMV.Forms
{
    /// <summary>
    /// Picks the tool names a search filters on. No list of tool names exists to choose from, so
    /// the names are entered in the same list editor the other free-entry filters use.
    /// </summary>
    public static class ToolNameSelectForm
    {
        public static List<string> Show(IWin32Window owner, List<string> toolNames) =>
            AnyClass.SelectItems(owner, null, toolNames);
    }
}
