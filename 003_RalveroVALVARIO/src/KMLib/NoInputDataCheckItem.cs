using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace Ralvero.VALVARIO.KMLib
{
    /// <summary>A required input: its name, the control painted while it is empty, and the emptiness check.</summary>
    public class NoInputDataCheckItem
    {
        public static Color NoInputColor { get; set; } = Color.FromArgb(255, 200, 200);

        public string Name { get; }
        public Control BaseCtrl { get; }
        Func<bool> IsNoInput { get; }
        /// <summary>Each control's colour before it was first painted (items are made anew on every check).</summary>
        static readonly ConditionalWeakTable<Control, object> BaseColors = new ConditionalWeakTable<Control, object>();
        Color BaseColor => (Color)BaseColors.GetValue(BaseCtrl, x => x.BackColor);

        public NoInputDataCheckItem(string name, Control baseCtrl, Func<bool> isNoInput)
        {
            Name = name;
            BaseCtrl = baseCtrl;
            IsNoInput = isNoInput;
            _ = BaseColor;
        }

        /// <summary>Paints the control when the input is empty; true when it is.</summary>
        public bool Check()
        {
            var noInput = IsNoInput();
            BaseCtrl.BackColor = noInput ? NoInputColor : BaseColor;
            return noInput;
        }

        public void ResetBaseCtrlColor() => BaseCtrl.BackColor = BaseColor;
    }

    public static class NoInputDataCheckItemMixIn
    {
        /// <summary>Checks every item; the names of those not entered.</summary>
        public static List<string> CheckNoInputData(this List<NoInputDataCheckItem> items) =>
            items.FindAll(x => x.Check()).ConvertAll(x => x.Name);
    }
}
