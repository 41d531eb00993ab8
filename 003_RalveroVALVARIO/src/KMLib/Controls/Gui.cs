using System.Drawing;
using System.Windows.Forms;
using Ralvero.Common.UI;

namespace Ralvero.VALVARIO.KMLib.Controls
{
    /// <summary> The screens' colours (light or dark mode) and their setup before display. </summary>
    public static class Gui
    {
        public static bool DarkMode { get; set; }

        public static Color DarkBackColor => Color.FromArgb(40, 44, 52);
        public static Color BackColor => DarkMode ? DarkBackColor : SystemColors.Control;
        public static Color LittleLightBackColor => DarkMode ? Color.FromArgb(64, 70, 80) : SystemColors.ControlLightLight;
        public static Color VeryLightBackColor => DarkMode ? Color.FromArgb(110, 118, 130) : SystemColors.ControlDark;
        public static Color TextColor => DarkMode ? Color.Gainsboro : SystemColors.ControlText;
        public static Color AccentColor => Color.FromArgb(0, 122, 204);
        public static Color DarkAccentColor => Color.FromArgb(0, 84, 140);
        public static Color ButtonTopColor => Color.FromArgb(78, 86, 96);
        public static Color ButtonBottomColor => Color.FromArgb(52, 58, 66);
        public static Color GraphTextColor => TextColor;
        public static Color GraphLineColor => DarkMode ? Color.Gray : Color.Black;
        public static Color GraphGridColor => DarkMode ? Color.DimGray : Color.Silver;
        public static Color GraphLegendColor => DarkMode ? LittleLightBackColor : Color.White;

        private static readonly Color[] GraphColors =
        {
            Color.RoyalBlue, Color.OrangeRed, Color.ForestGreen, Color.Goldenrod, Color.MediumOrchid,
            Color.DeepSkyBlue, Color.Crimson, Color.YellowGreen, Color.SaddleBrown, Color.HotPink,
        };

        /// <summary> The index-th series colour; the palette repeats. </summary>
        public static Color GetGraphColor(int index) => GraphColors[((index % GraphColors.Length) + GraphColors.Length) % GraphColors.Length];

        public static Color GetJudgeColor(bool isOk) => isOk ? Color.PaleGreen : Color.LightPink;

        /// <summary>
        /// Gives ctl and every child the mode's colours where they still have the system defaults,
        /// then lets IGuiInitializable controls and other ButtonEx buttons style themselves.
        /// </summary>
        public static void Init(Control ctl)
        {
            if (ctl.BackColor == SystemColors.Control) ctl.BackColor = BackColor;
            if (ctl.ForeColor == SystemColors.ControlText) ctl.ForeColor = TextColor;
            if (ctl is IGuiInitializable gi) gi.Init();
            else if (ctl is ButtonEx btn) btn.Init();
            foreach (Control child in ctl.Controls) Init(child);
        }
    }
}
