/*
 * Picks how to launch. If Tchmore2 is not installed, it starts Tchmore directly; otherwise it uses
 * InvokeIfRequired on the owner to show a selection dialog that offers the Tchmore and Tchmore2
 * launchers.
 */
using Ralvero.Common.Data;
using Ralvero.Common.UI;
using Ralvero.VALVARIO.KMLib.Forms;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Ralvero.VALVARIO.KMLib.Tchmores
{
    public class TchmoreStartSelector
    {
        public static void ShowMenuOrStart(Form owner)
        {
            if (!Tchmore2.IsInstalled) { Tchmore.StartTchmmore(); return; }
            
            owner.InvokeIfRequired(() =>
            {
                var form = new KmSelectForm<Action>() { Width = 600 };
                // new Action binds the parameterless StartTchmmore overload, so Tchmore is started
                // without model or parts files.
                form.SetItems(new List<Nameable<Action>> { new Nameable<Action>(ResStr(1), new Action(Tchmore.StartTchmmore)),
                                                            new Nameable<Action>(ResStr(2), new Action(Tchmore2.StartTchmmore)) });
                // A dialog result other than OK is passed to IfNotOkThenCancel before
                // SelectedValue is reached.
                form.ShowDialogAndDispose(owner).IfNotOkThenCancel();
                form.SelectedValue();
            });
        }

        private static string ResStr(int no) => App.ResStr.Get(nameof(TchmoreStartSelector), no);
    }
}
