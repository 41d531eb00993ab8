using System.Drawing;
using System.Windows.Forms;
using Ralvero.Common.Data;

namespace Ralvero.VALVARIO.KMLib.Controls
{
    /// <summary>The screen colours (light or dark mode) and their setting onto a control tree.</summary>
    public static class Gui
    {
        public static bool DarkMode { get; set; }

        /// <summary>The logo the menu shows; set by the program.</summary>
        public static Bitmap LogoImage { get; set; }

        public static Color BackColor => DarkMode ? Color.FromArgb(37, 41, 46) : SystemColors.Control;
        public static Color DarkBackColor => DarkMode ? Color.FromArgb(28, 31, 35) : SystemColors.ControlDark;
        public static Color LittleLightBackColor => DarkMode ? Color.FromArgb(48, 53, 59) : SystemColors.ControlLight;
        public static Color VeryLightBackColor => DarkMode ? Color.FromArgb(80, 88, 97) : SystemColors.ControlLightLight;
        public static Color TextColor => DarkMode ? Color.WhiteSmoke : SystemColors.ControlText;
        public static Color AccentColor => Color.FromArgb(0, 122, 204);
        public static Color DarkAccentColor => Color.FromArgb(0, 84, 140);
        public static Color ButtonTopColor => Color.FromArgb(72, 80, 89);
        public static Color ButtonBottomColor => Color.FromArgb(52, 58, 65);
        public static Color GraphTextColor => TextColor;
        public static Color GraphLineColor => DarkMode ? Color.Gray : Color.Black;
        public static Color GraphGridColor => DarkMode ? Color.DimGray : Color.LightGray;
        public static Color GraphLegendColor => BackColor;

        static readonly Color[] GraphColors = { Color.RoyalBlue, Color.OrangeRed, Color.ForestGreen, Color.Goldenrod, Color.MediumPurple, Color.Teal, Color.DeepPink, Color.SaddleBrown };

        public static Color GetGraphColor(int index) => GraphColors[((index % GraphColors.Length) + GraphColors.Length) % GraphColors.Length];

        public static Color GetJudgeColor(bool isOk) => isOk ? Color.LightGreen : Color.LightPink;

        /// <summary>
        /// In dark mode gives the control and its children the dark colours (light mode keeps the designer's); in either
        /// mode each IGuiInitializable among them then sets its own look.
        /// </summary>
        public static void Init(Control ctrl)
        {
            if (DarkMode)
            {
                ctrl.BackColor = BackColor;
                ctrl.ForeColor = TextColor;
            }
            (ctrl as IGuiInitializable)?.Init();
            foreach (Control child in ctrl.Controls) Init(child);
        }
    }
}
