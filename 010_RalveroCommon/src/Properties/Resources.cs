using System.Drawing;
using System.Globalization;
using System.Resources;

namespace Ralvero.Common.Properties
{
    /// <summary>
    /// The library's images. Their files are missing, so every name reads the one blank
    /// placeholder image held in Resources.resx (a new copy on each read, as a generated
    /// resource class gives).
    /// </summary>
    internal static class Resources
    {
        private static ResourceManager resourceMan;

        internal static ResourceManager ResourceManager => resourceMan ?? (resourceMan = new ResourceManager("Ralvero.Common.Properties.Resources", typeof(Resources).Assembly));

        internal static CultureInfo Culture { get; set; }

        private static Bitmap GetImage(string name)
        {
            return new Bitmap(new System.IO.MemoryStream((byte[])ResourceManager.GetObject(name, Culture)));
        }

        internal static Bitmap AllCheck => GetImage("Blank");
        internal static Bitmap AllUncheck => GetImage("Blank");
        internal static Bitmap checkbox => GetImage("Blank");
        internal static Bitmap KomMicsLogo => GetImage("Blank");
        internal static Bitmap SelsarenMicsLogo => GetImage("Blank");
        internal static Bitmap Collapse => GetImage("Blank");
        internal static Bitmap down => GetImage("Blank");
        internal static Bitmap Expand => GetImage("Blank");
        internal static Bitmap None => GetImage("Blank");
        internal static Bitmap right => GetImage("Blank");
        internal static Bitmap RightDownWhite => GetImage("Blank");
        internal static Bitmap RightWhite => GetImage("Blank");
        internal static Bitmap uncheckbox => GetImage("Blank");
    }
}
