using System.Windows.Forms;
using Ralvero.VALVARIO.KMLib;

namespace Ralvero.VALVARIO.KMV.Forms
{
    /// <summary>A form that is never shown: the owner of the PC authentication when it is run again on demand.</summary>
    internal class DummySubForm : Form
    {
        /// <summary>Runs the PC authentication anew, as for a PC that has none stored, and keeps what it gives.</summary>
        public void PcAuthenticateForce()
        {
            var auth = new PcAuthenticationSeq { LoginId = Program.Config.App.WebApi.LoginId };
            if (auth.Execute(this).dialogResultIsOk)
            {
                Program.EditedConfig.EncryptedPcAuthenticationInfo = auth.EncryptedPcAuthenticationInfo;
            }
        }
    }
}
