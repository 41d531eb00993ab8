using System.Drawing;

namespace Ralvero.VALVARIO.ObjectAiLearnPlugin.Properties
{
    /// <summary>The plug-in's images (blank placeholders: the originals are not in the tree).</summary>
    internal static class Resources
    {
        private static Bitmap Load(string name) =>
            new Bitmap(typeof(Resources).Assembly.GetManifestResourceStream("Ralvero.VALVARIO.ObjectAiLearnPlugin.Properties." + name + ".png"));

        internal static Bitmap Add20 => Load(nameof(Add20));
        internal static Bitmap Remove20 => Load(nameof(Remove20));
    }
}
