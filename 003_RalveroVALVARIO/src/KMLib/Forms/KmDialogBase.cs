using Ralvero.Common.UI;

namespace Ralvero.VALVARIO.KMLib.Forms
{
    /// <summary> KMLibとプラグインのダイアログの基底 </summary>
    public class KmDialogBase : DialogBase
    {
    }
}
