/*
 * A WinForms Splitter that swaps its background to MouseOverBackColor when the mouse enters and
 * restores it when the mouse leaves, and can take a transparent background.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Ralvero.VALVARIO.KMLib.Controls
{
    /// <summary> マウスが乗ると MouseOverBackColor で示すスプリッタ </summary>
    public class KmSplitter : Splitter
    {
        private Color _NormalBackColor;

        /// <summary> マウスが乗っているときの背景色。Empty なら変えない。 </summary>
        public Color MouseOverBackColor { get; set; } = Color.Empty;

        /// <summary> 隣のコントロールを広げられるか(設定値として持つ) </summary>
        public bool CanExpand { get; set; }

        /// <summary> 背景を透明にもできる (the screens set Transparent) </summary>
        public KmSplitter()
        {
            // Without this style, setting BackColor to Transparent throws.
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            if (MouseOverBackColor.IsEmpty) { return; }
            // The colour in use is saved on each entry so that leaving restores exactly it; when
            // MouseOverBackColor is Empty, neither event changes anything.
            _NormalBackColor = BackColor;
            BackColor = MouseOverBackColor;
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            if (MouseOverBackColor.IsEmpty) { return; }
            BackColor = _NormalBackColor;
        }
    }
}
