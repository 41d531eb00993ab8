using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Ralvero.Common.UI
{
    /// <summary>
    /// Check box whose whole painting can be replaced by an action. Its background may be a
    /// gradient from FillColor to FillColor2, drawn at PressColorRate percent brightness while
    /// pressed or checked as a button.
    /// </summary>
    public class CheckBoxEx : CheckBox
    {
        private Action<PaintEventArgs> PaintAction { get; set; }

        public ButtonStyle Style { get; set; }
        public Color FillColor { get; set; } = Color.Transparent;
        public Color FillColor2 { get; set; } = Color.Transparent;
        public int PressColorRate { get; set; } = 80;

        /// <summary>The text drawing flags that match TextAlign, for painting the text itself.</summary>
        public TextFormatFlags TextFormatFlags
        {
            get
            {
                var align = (int)TextAlign;
                var f = TextFormatFlags.SingleLine;
                if ((align & 0x444) != 0) f |= TextFormatFlags.Right;
                else if ((align & 0x222) != 0) f |= TextFormatFlags.HorizontalCenter;
                if ((align & 0x700) != 0) f |= TextFormatFlags.Bottom;
                else if ((align & 0x070) != 0) f |= TextFormatFlags.VerticalCenter;
                return f;
            }
        }

        protected override void OnPaintBackground(PaintEventArgs pevent)
        {
            base.OnPaintBackground(pevent);
            if (this.FillColor.A == 0 && this.FillColor2.A == 0 || this.Width <= 0 || this.Height <= 0) { return; }
            var pressed = this.Appearance == Appearance.Button && this.Checked || this.MouseIsDown();
            Color rate(Color c) => pressed ? Color.FromArgb(c.A, c.R * this.PressColorRate / 100, c.G * this.PressColorRate / 100, c.B * this.PressColorRate / 100) : c;
            using (var brush = new LinearGradientBrush(this.ClientRectangle, rate(this.FillColor), rate(this.FillColor2), LinearGradientMode.Vertical))
            {
                pevent.Graphics.FillRectangle(brush, this.ClientRectangle);
            }
        }

        /// <summary>Paints the box with the action over the parent's background; null gives the standard look back.</summary>
        public void SetPaintAction(Action<PaintEventArgs> paintAction)
        {
            this.PaintAction = paintAction;
            this.Invalidate();
        }

        protected override void OnPaint(PaintEventArgs pevent)
        {
            if (this.PaintAction == null) { base.OnPaint(pevent); return; }
            this.OnPaintBackground(pevent);
            this.PaintAction(pevent);
        }

        protected override void OnMouseEnter(EventArgs eventargs) { base.OnMouseEnter(eventargs); this.Invalidate(); }

        protected override void OnMouseLeave(EventArgs eventargs) { base.OnMouseLeave(eventargs); this.Invalidate(); }
    }

    /// <summary>
    /// Base of the controls that edit a settings object: ConfigToCtl, CtlToConfig and
    /// ValidateConfig are the steps, and a change in a control is reported by CtlChange.
    /// </summary>
    public class ConfigCtlBase : UserControl
    {
        public event EventHandler<ConfigCtlChangeEventArgs> CtlChange = (s, e) => { };

        /// <summary>The config the control edits.</summary>
        [System.ComponentModel.Browsable(false)]
        public Ralvero.Common.Data.ConfigBase Config { get; set; }

        public virtual void Init() { }

        public virtual void ConfigToCtl() { }

        public virtual void CtlToConfig() { }

        public virtual void ValidateConfig() { }

        protected void OnCtlChange(bool doCtlToConfig) => this.CtlChange(this, new ConfigCtlChangeEventArgs(doCtlToConfig));

        /// <summary>Handler for the value-changed events of the controls.</summary>
        protected void ctl_Change(object sender, EventArgs e) => this.OnCtlChange(true);
    }
}
