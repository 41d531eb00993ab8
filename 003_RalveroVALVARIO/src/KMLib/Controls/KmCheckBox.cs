/*
 * A CheckBoxEx that uses the theme text colour. In dark mode it draws its box from bitmaps,
 * choosing one by check state, mouse state and enabled state. The static constructor loads the
 * click, mouse-over and normal images for the off, checked and indeterminate states from the class
 * resources, and makes each disabled image from the matching normal image. Init then sets the fore
 * colour and, in dark mode only, installs a paint action that draws the chosen image and the text.
 */
using System.Drawing;
using System.Windows.Forms;
using Ralvero.Common.UI;
using Ralvero.Common.Data;
using Ralvero.Common.Wpf;

namespace Ralvero.VALVARIO.KMLib.Controls
{
    public class KmCheckBox : CheckBoxEx, IGuiInitializable
    {
        static Bitmap OffClicklImage { get; }
        static Bitmap OffMouseOverImage { get; }
        static Bitmap OffNormalImage { get; }
        static Bitmap OffDisableImage { get; }
        static Bitmap On1ClicklImage { get; }
        static Bitmap On1MouseOverImage { get; }
        static Bitmap On1NormalImage { get; }
        static Bitmap On1DisableImage { get; }
        static Bitmap On2ClicklImage { get; }
        static Bitmap On2MouseOverImage { get; }
        static Bitmap On2NormalImage { get; }
        static Bitmap On2DisableImage { get; }

        /// <summary>
        /// Runs once for the type, so every instance shares the same twelve bitmaps.
        /// </summary>
        static KmCheckBox()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(KmCheckBox));

            OffClicklImage = resources.GetObject("checkbox_off_click") as Bitmap;
            OffMouseOverImage = resources.GetObject("checkbox_off_mouseover") as Bitmap;
            OffNormalImage = resources.GetObject("checkbox_off_normal") as Bitmap;
            OffDisableImage = OffNormalImage.ToDisabled(forceDisableStyle: 1.0f);

            On1ClicklImage = resources.GetObject("checkbox_on_click") as Bitmap;
            On1MouseOverImage = resources.GetObject("checkbox_on_mouseover") as Bitmap;
            On1NormalImage = resources.GetObject("checkbox_on_normal") as Bitmap;
            On1DisableImage = On1NormalImage.ToDisabled(forceDisableStyle: 1.0f);

            On2ClicklImage = resources.GetObject("checkbox_on2_click") as Bitmap;
            On2MouseOverImage = resources.GetObject("checkbox_on2_mouseover") as Bitmap;
            On2NormalImage = resources.GetObject("checkbox_on2_normal") as Bitmap;
            On2DisableImage = On2NormalImage.ToDisabled(forceDisableStyle: 1.0f);
        }

        #region IGuiInitializable Members

        public void Init()
        {
            // Only the default ControlText colour is replaced, so a colour set explicitly is kept.
            if (ForeColor == SystemColors.ControlText)
                ForeColor = Gui.TextColor;

            // In light mode no paint action is installed.
            if (Gui.DarkMode.Not()) return;

            SetPaintAction(e =>
            {
                // The image is picked with later checks overriding earlier ones, so disabled wins
                // over pressed, pressed over hover, and hover over normal. Checked uses the on
                // images, Indeterminate the on2 images, and Unchecked the off images.
                Bitmap img;
                if (CheckState == CheckState.Checked)
                {
                    img = On1NormalImage;
                    if (this.MouseIsOver()) img = On1MouseOverImage;
                    if (this.MouseIsDown()) img = On1ClicklImage;
                    if (Enabled.Not()) img = On1DisableImage;
                }
                else if (CheckState == CheckState.Indeterminate)
                {
                    img = On2NormalImage;
                    if (this.MouseIsOver()) img = On2MouseOverImage;
                    if (this.MouseIsDown()) img = On2ClicklImage;
                    if (Enabled.Not()) img = On2DisableImage;
                }
                else
                {
                    img = OffNormalImage;
                    if (this.MouseIsOver()) img = OffMouseOverImage;
                    if (this.MouseIsDown()) img = OffClicklImage;
                    if (Enabled.Not()) img = OffDisableImage;
                }

                var rect = this.PaddedClientRectangle();

                // The image is centred vertically in the padded rectangle. For example, with a
                // rect height of 20 and an image height of 13, it is drawn at rect.Top + 10 - 6 =
                // rect.Top + 4.
                e.Graphics.DrawImage(img, new Rectangle(rect.Left, rect.Top + (rect.Height / 2) - (img.Height / 2), img.Width, img.Height));

                var color = this.ForeColor;
                if (Enabled.Not())
                    color = Color.Gray;

                // The text rectangle starts two pixels before the image's right edge and is grayed
                // out when the control is disabled.
                TextRenderer.DrawText(e.Graphics, this.Text, this.Font,
                    new Rectangle(rect.Left + img.Width - 2, rect.Top, rect.Width - img.Width + 2, rect.Height), color, this.TextFormatFlags);
            });
        }

        #endregion
    }
}
