using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Ralvero.Common.UI
{
    public enum ButtonStyle
    {
        Normal,
        Flat,
        Reflection,
        Texture,
        Office,
        Focus,
        Image,
    }

    /// <summary>
    /// Button with a gradient fill (FillColor to FillColor2) inset by BackgroundSize pixels, and
    /// separate images for the enabled and disabled states.
    /// </summary>
    public class ButtonEx : Button
    {
        private ButtonStyle _Style;
        public ButtonStyle Style { get { return this._Style; } set { this._Style = value; this.Invalidate(); } }

        private Color _FillColor = Color.Transparent;
        public Color FillColor { get { return this._FillColor; } set { this._FillColor = value; this.Invalidate(); } }

        private Color _FillColor2 = Color.Transparent;
        public Color FillColor2 { get { return this._FillColor2; } set { this._FillColor2 = value; this.Invalidate(); } }

        private int _BackgroundSize;
        public int BackgroundSize { get { return this._BackgroundSize; } set { this._BackgroundSize = value; this.Invalidate(); } }

        private Image _EnabledImage;
        public Image EnabledImage { get { return this._EnabledImage; } set { this._EnabledImage = value; this.RefreshImage(); } }

        private Image _DisabledImage;
        public Image DisabledImage { get { return this._DisabledImage; } set { this._DisabledImage = value; this.RefreshImage(); } }

        public void SetSelectable(bool selectable)
        {
            this.SetStyle(ControlStyles.Selectable, selectable);
        }

        private void RefreshImage()
        {
            var image = this.Enabled ? this.EnabledImage : this.DisabledImage ?? this.EnabledImage;
            if (image != null) { this.Image = image; }
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);
            this.RefreshImage();
        }

        protected override void OnPaint(PaintEventArgs pevent)
        {
            base.OnPaint(pevent);
            if (this.FillColor.A == 0 && this.FillColor2.A == 0) { return; }
            var rc = Rectangle.Inflate(this.ClientRectangle, -this.BackgroundSize, -this.BackgroundSize);
            if (rc.Width <= 0 || rc.Height <= 0) { return; }
            using (var brush = new LinearGradientBrush(rc, this.FillColor, this.FillColor2, LinearGradientMode.Vertical))
            {
                pevent.Graphics.FillRectangle(brush, rc);
            }
            if (this.Image != null)
            {
                pevent.Graphics.DrawImage(this.Image, rc.Left + (rc.Width - this.Image.Width) / 2, rc.Top + (rc.Height - this.Image.Height) / 2, this.Image.Width, this.Image.Height);
            }
            TextRenderer.DrawText(pevent.Graphics, this.Text, this.Font, rc, this.Enabled ? this.ForeColor : SystemColors.GrayText,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.WordBreak);
        }
    }
}
