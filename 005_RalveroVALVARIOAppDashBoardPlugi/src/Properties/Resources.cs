using System.Drawing;

namespace Ralvero.VALVARIO.AppDashBoardPlugin.Properties
{
    /// <summary>The plug-in's images (blank placeholders: the originals are not in the tree).</summary>
    internal static class Resources
    {
        private static Bitmap Load(string name) =>
            new Bitmap(typeof(Resources).Assembly.GetManifestResourceStream("Ralvero.VALVARIO.AppDashBoardPlugin.Properties." + name + ".png"));

        internal static Bitmap maximize => Load(nameof(maximize));
        internal static Bitmap minimize => Load(nameof(minimize));
        internal static Bitmap DragPoint => Load(nameof(DragPoint));
    }
}
