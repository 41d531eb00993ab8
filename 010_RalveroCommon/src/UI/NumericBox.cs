using System.Windows.Forms;

namespace Ralvero.Common.UI
{
    /// <summary>
    /// Numeric entry; with CanInputText false the number is changed only by the arrows.
    /// </summary>
    public class NumericBox : NumericUpDown
    {
        public bool CanInputText { get { return !this.ReadOnly; } set { this.ReadOnly = !value; } }
    }
}
