/*
 * A RadioButton subclass that adds no behaviour.
 */
using System.Windows.Forms;

namespace Ralvero.VALVARIO.KMLib.Controls
{
    public class KmRadioButton : RadioButton
    {
    }
}
