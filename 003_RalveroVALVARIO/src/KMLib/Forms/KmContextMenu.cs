using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Ralvero.VALVARIO.KMLib.Forms
{
    /// <summary>A context menu shown at the mouse or below a control.</summary>
    public class KmContextMenu
    {
        ContextMenuStrip Menu { get; }

        public KmContextMenu(ContextMenuStrip menu) => Menu = menu;

        public KmContextMenu(List<ToolStripMenuItem> items)
        {
            Menu = new ContextMenuStrip();
            Menu.Items.AddRange(items.ToArray());
            // A menu made here is ours to dispose once closed.
            Menu.Closed += (_, _) => Menu.BeginInvoke(new Action(Menu.Dispose));
        }

        public KmContextMenu(IEnumerable<KmSelectFormItem<Action>> items)
            : this(items.Select(x => new ToolStripMenuItem(x.Name, x.Icon, (_, _) => x.Value())).ToList())
        {
        }

        /// <summary>Shows the menu at the mouse; <paramref name="focus"/> gives it the keyboard focus.</summary>
        public void ShowDropDown(bool focus = false)
        {
            Menu.Show(Cursor.Position);
            if (focus) Menu.Focus();
        }

        public void ShowLower(Control control) => Menu.Show(control, new Point(0, control.Height));
    }
}
