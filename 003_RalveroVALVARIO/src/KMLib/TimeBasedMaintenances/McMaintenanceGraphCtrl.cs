using System.Windows.Forms;

namespace Ralvero.VALVARIO.KMLib.TimeBasedMaintenances
{
    /// <summary>
    /// 保全履歴グラフの枠 (McMaintenanceItemCtrl places it; nothing in the tree draws into it)
    /// </summary>
    public class McMaintenanceGraphCtrl : UserControl
    {
    }
}
