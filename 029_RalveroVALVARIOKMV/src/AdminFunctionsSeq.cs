using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Ralvero.Common.UI;

namespace Ralvero.VALVARIO.KMV
{
    /// <summary>
    /// The administrator functions of the menu: when a password is set, an admin item runs only
    /// after it is entered.
    /// </summary>
    public class AdminFunctionsSeq
    {
        public string Password { get; set; } = "";

        public bool HasPassword => !string.IsNullOrEmpty(Password);

        /// <summary>The viewer's own admin items (the plug-ins add theirs through their menu items).</summary>
        public List<KMLib.MenuItem> CreateMenuItems(Form owner) => new List<KMLib.MenuItem>();

        public void Execute(Form owner, Action action)
        {
            if (HasPassword)
            {
                var value = "";
                if (InputBox.Show(owner?.Text, ref value).IsOk() == false || value != Password)
                {
                    return;
                }
            }

            action();
        }
    }
}
