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
    }
}
