using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Ralvero.Common.Data;

namespace Ralvero.Common.UI {
    public static partial class ControlMixIn {
        /// <summary>The selected item as T (or a selected Nameable's value); defaultValue when none.</summary>
        public static T SelectedItem<T>(this ComboBox comboBox, T defaultValue) {
            switch (comboBox.SelectedItem) {
                case T v: return v;
                case Nameable<T> n: return n.Value;
                default: return defaultValue;
            }
        }
    
        /// <summary>As SetEditable of a text box, for an up-down box (NumericBox).</summary>
        public static void SetEditable(this UpDownBase box, bool editable, System.Drawing.Color backColor) {
            box.ReadOnly = !editable;
            box.BackColor = editable ? System.Drawing.SystemColors.Window : backColor;
        }

        /// <summary>Every control of type T under ctrl (children first level down to the last).</summary>
        public static List<T> CreateControlList<T>(this Control ctrl) where T : Control =>
            ctrl.Controls.Cast<Control>().SelectMany(x => (x is T t ? new List<T> { t } : new List<T>()).Concat(x.CreateControlList<T>())).ToList();
    }
}
