using System;
using devDept.Eyeshot;

namespace Ralvero.VALVARIO.KMLib.Controls
{
    /// <summary>
    /// The Eyeshot viewport with a load hook: OnLoad runs once, when the control's handle is first
    /// created, so subclasses set up colours and fonts when the control is shown.
    /// </summary>
    public class ViewportLayoutEx : ViewportLayout
    {
        bool loaded;

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            if (loaded)
            {
                return;
            }
            loaded = true;
            OnLoad();
        }

        protected virtual void OnLoad()
        {
        }
    }
}
