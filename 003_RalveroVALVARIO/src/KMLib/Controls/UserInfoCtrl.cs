using Ralvero.Common.UI;

namespace Ralvero.VALVARIO.KMLib.Controls
{
    /// <summary>The editor of the user's information in a settings screen.</summary>
    public class UserInfoCtrl : ConfigCtlBase
    {
        /// <summary>Width of the caption column.</summary>
        public int HeaderWidth { get; set; }

        /// <summary>Edited by the maintenance staff rather than the user.</summary>
        public bool IsMaintenance { get; set; }
    }
}
