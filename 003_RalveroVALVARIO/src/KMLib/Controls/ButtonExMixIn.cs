/*
 * Sets up the colours, border and images of a ButtonEx for the current light or dark theme.
 * Buttons that are already flat with no border keep that look and get see-through hover and press
 * colours. KmButton instances also get enabled and disabled images made from their Image. Every
 * other button is restyled as an Office-style button with a gradient fill and a one-pixel border.
 */
using System.Drawing;
using System.Windows.Forms;
using Ralvero.Common.UI;
using Ralvero.Common.Data;

namespace Ralvero.VALVARIO.KMLib.Controls
{
    public static class ButtonExMixIn
    {
        public static void Init(this ButtonEx btn)
        {
            // The else branch sets FlatStyle to Flat and BorderSize to 1, so calling Init again on
            // such a button still takes the else branch.
            if (btn.FlatAppearance.BorderSize == 0 && btn.FlatStyle == FlatStyle.Flat)
            {
                // Hover and press colours are filled in only when they are still Color.Empty, so
                // colours set in the designer are kept. The alpha of 112 for hover and 208 for
                // press makes pressing look more solid.
                if (btn.FlatAppearance.MouseOverBackColor == Color.Empty)
                    btn.FlatAppearance.MouseOverBackColor = Color.FromArgb(112, Gui.VeryLightBackColor);
                if (btn.FlatAppearance.MouseDownBackColor == Color.Empty)
                    btn.FlatAppearance.MouseDownBackColor = Color.FromArgb(208, Gui.VeryLightBackColor);

                btn.SetSelectable(false);

                if (btn is KmButton)
                {
                    // In dark mode the enabled image is the inverted Image. An EnabledImage that
                    // is already set is never replaced.
                    if (btn.Image != null && btn.EnabledImage == null)
                        btn.EnabledImage = Gui.DarkMode ? btn.Image.Invert() : btn.Image;

                    // The disabled image is made from the enabled image, using 0.3 in dark mode
                    // and 1.2 in light mode as the ToDisabled argument.
                    if (btn.EnabledImage != null && btn.DisabledImage == null)
                        btn.DisabledImage = btn.EnabledImage.ToDisabled(Gui.DarkMode ? 0.3f : 1.2f);
                }
                btn.ForeColor = Gui.TextColor;
            }
            else
            {
                btn.FillColor = Gui.DarkMode ? Gui.ButtonTopColor : SystemColors.Control;
                btn.FillColor2 = Gui.DarkMode ? Gui.ButtonBottomColor : SystemColors.Control;
                btn.Style = ButtonStyle.Office;
                btn.BackColor = Gui.DarkMode ? Color.FromArgb(58, 65, 73) : SystemColors.Control;
                btn.FlatStyle = FlatStyle.Flat;
                btn.FlatAppearance.BorderColor = Gui.DarkMode ? Color.Black : ColorMixIn.Blend(Color.Black, SystemColors.Control, 0.5);
                btn.FlatAppearance.BorderSize = 1;
                btn.BackgroundSize = 1;
            }
        }
    }
}
