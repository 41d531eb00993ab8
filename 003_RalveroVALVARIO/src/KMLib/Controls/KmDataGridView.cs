/*
 * A DataGridViewEx whose VisualStyle property changes the alternating row colour and the cell
 * borders.
 */
using System.Drawing;
using System.Windows.Forms;
using Ralvero.Common.UI;

namespace Ralvero.VALVARIO.KMLib.Controls
{
    public class KmDataGridView : DataGridViewEx
    {
        private DataGridViewVisualStyle _VisualStyle = DataGridViewVisualStyle.Plain;

        /// <summary> Alternateness は1行おきに背景色を変える。Flat は罫線を消す。ほかは既定の見た目。 </summary>
        public DataGridViewVisualStyle VisualStyle
        {
            get { return _VisualStyle; }
            set
            {
                _VisualStyle = value;
                // Alternateness darkens the cell background slightly through ControlPaint.Dark,
                // using Window when that background is unset; any other style clears the
                // alternating colour. Flat removes borders, but leaving Flat does not restore
                // them.
                AlternatingRowsDefaultCellStyle.BackColor = value == DataGridViewVisualStyle.Alternateness
                    ? ControlPaint.Dark(DefaultCellStyle.BackColor.IsEmpty ? SystemColors.Window : DefaultCellStyle.BackColor, 0.02f)
                    : Color.Empty;
                if (value == DataGridViewVisualStyle.Flat) { CellBorderStyle = DataGridViewCellBorderStyle.None; }
            }
        }
    }
}
