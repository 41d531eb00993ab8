using System.Drawing;
using System.Windows.Forms;
using Ralvero.Common.UI;

namespace Ralvero.VALVARIO.KMLib.Controls
{
    /// <summary>The button of a screen's main action: filled in the accent colour with white text.</summary>
    public class PrimaryButton : ButtonEx
    {
        public PrimaryButton()
        {
            Style = ButtonStyle.Office;
            FillColor = Gui.AccentColor;
            FillColor2 = Gui.DarkAccentColor;
            ForeColor = Color.White;
            FlatStyle = FlatStyle.Flat;
            FlatAppearance.BorderSize = 0;
        }
    }
}
