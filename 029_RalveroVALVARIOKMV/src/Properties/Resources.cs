/*
 * Hands out the viewer's named images as static properties. Each property is a getter that calls
 * Blank, so every read builds a new 16 by 16 Bitmap instead of returning a shared instance.
 * Callers own the object they receive, and two reads of the same name never give the same
 * reference.
 */
using System.Drawing;

namespace Ralvero.VALVARIO.KMV.Properties
{
    /// <summary>The viewer's images (blank placeholders: the originals are not in the tree).</summary>
    internal static class Resources
    {
        /// <summary>
        /// Creates the image behind every property. new Bitmap(width, height) uses a 32-bit ARGB
        /// format, so the result is a fully transparent 16 by 16 square.
        /// </summary>
        private static Bitmap Blank() => new Bitmap(16, 16);

        /// <summary>
        /// An expression-bodied getter runs its body on every access. Code that caches or compares
        /// these images by reference gets a distinct bitmap each time, and each one holds a GDI+
        /// handle until it is disposed.
        /// </summary>
        internal static Bitmap AiAlarm => Blank();
        internal static Bitmap Alerm => Blank();
        internal static Bitmap AnonymousCuttingConditionMenu => Blank();
        internal static Bitmap AutoExport => Blank();
        internal static Bitmap BarGraphFile => Blank();
        internal static Bitmap BottleneckSearch => Blank();
        internal static Bitmap Cancel15 => Blank();
        internal static Bitmap ChipChangeMenu => Blank();
        internal static Bitmap ConsumableChangeMenu => Blank();
        internal static Bitmap CraneInspectionHistory => Blank();
        internal static Bitmap CuttingCondition => Blank();
        internal static Bitmap CuttingConditionDb => Blank();
        internal static Bitmap CuttingForceStabilized => Blank();
        internal static Bitmap Excel => Blank();
        internal static Bitmap Experimental => Blank();
        internal static Bitmap Files20 => Blank();
        internal static Bitmap GearHobbingConditionDb => Blank();
        internal static Bitmap ImageJudge => Blank();
        internal static Bitmap IndicatorHistoryMenu => Blank();
        internal static Bitmap MachineryInfo => Blank();
        internal static Bitmap ManageCuttingTools => Blank();
        internal static Bitmap OnOff => Blank();
        internal static Bitmap OperatingStatus => Blank();
        internal static Bitmap OperatingStatusDetail => Blank();
        internal static Bitmap OperatingStatusMonitor => Blank();
        internal static Bitmap OutWindow20 => Blank();
        internal static Bitmap Photo => Blank();
        internal static Bitmap ProcessData => Blank();
        internal static Bitmap ProcessEnd => Blank();
        internal static Bitmap ProcessRecord => Blank();
        internal static Bitmap ProcessStart => Blank();
        internal static Bitmap ProcessStop => Blank();
        internal static Bitmap ProductionVolume => Blank();
        internal static Bitmap ProductionVolumeHistory => Blank();
        internal static Bitmap RealtimeOperatingStatus => Blank();
        internal static Bitmap Refresh24 => Blank();
        internal static Bitmap SearchToolingList => Blank();
        internal static Bitmap Select20 => Blank();
        internal static Bitmap Setting => Blank();
        internal static Bitmap StopInPrg => Blank();
        internal static Bitmap Tchmore => Blank();
        internal static Bitmap TimeChart => Blank();
        internal static Bitmap UpdateHistory => Blank();
        internal static Bitmap UserStatistics => Blank();
        internal static Bitmap WeldingCondition => Blank();
        internal static Bitmap WeldingConditionDb => Blank();
        /// <summary>
        /// These two lower-case names work like every name above: each read returns a fresh blank
        /// bitmap, and callers compile against these exact spellings.
        /// </summary>
        internal static Bitmap cube_3d => Blank();
        internal static Bitmap shortcutFile => Blank();
    }
}
