using System.Drawing;
using Ralvero.Common.Data;

namespace Ralvero.VALVARIO.WorkEnvironmentAndonPlugin
{
    internal static class WbgtLevelMixIn
    {
        /// <summary>
        /// The heat-stroke guideline bands of the WBGT index: 31 and over Danger, 28 to 31
        /// HighAlert, 25 to 28 Alert, below 25 Caution; no reading is Unknown.
        /// </summary>
        public static WbgtLevel ToWbgtLevel(this double wbgt)
        {
            if (!wbgt.IsValue()) return WbgtLevel.Unknown;
            if (wbgt >= 31) return WbgtLevel.Danger;
            if (wbgt >= 28) return WbgtLevel.HighAlert;
            if (wbgt >= 25) return WbgtLevel.Alert;
            return WbgtLevel.Caution;
        }

        public static Color BackColor(this WbgtLevel level)
        {
            return level switch
            {
                WbgtLevel.Danger => Color.Red,
                WbgtLevel.HighAlert => Color.Orange,
                WbgtLevel.Alert => Color.Yellow,
                WbgtLevel.Caution => Color.DeepSkyBlue,
                _ => Color.Gray,
            };
        }

        public static Color ForeColor(this WbgtLevel level)
        {
            return level == WbgtLevel.Danger ? Color.White : Color.Black;
        }

        static EnumInfo<WbgtLevel> Info { get; } = new EnumInfo<WbgtLevel>(ViewerPlugin.ResStr, nameof(WbgtLevel));

        public static string Name(this WbgtLevel level)
        {
            return Info[level].GetValue("Name", null);
        }
    }
}
