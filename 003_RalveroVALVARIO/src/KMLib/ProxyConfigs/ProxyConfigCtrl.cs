using Ralvero.Common.UI;

namespace Ralvero.VALVARIO.KMLib.ProxyConfigs
{
    /// <summary>
    /// The editor of the proxy settings (Configs.ProxyConfig, which holds no value yet: there is
    /// nothing to show or check).
    /// </summary>
    public class ProxyConfigCtrl : ConfigCtlBase
    {
        /// <summary>The content can be folded under its caption.</summary>
        public bool ContentSwitchable { get; set; }

        /// <summary>Shown as a panel of a larger settings screen rather than on its own.</summary>
        public bool PanelMode { get; set; }

        public void CheckConfig()
        {
            Config?.Validate();
        }
    }
}
