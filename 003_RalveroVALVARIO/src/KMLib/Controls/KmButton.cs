/*
 * A ButtonEx that applies the theme styling in ButtonExMixIn.Init when its Init is called.
 */
using Ralvero.Common.UI;

namespace Ralvero.VALVARIO.KMLib.Controls
{
    public class KmButton : ButtonEx, IGuiInitializable
    {

        #region IGuiInitializable Members

        public void Init()
        {
            ButtonExMixIn.Init(this);
        }

        #endregion
    }
}
