/*
 * Exposes the library's images and icons as static properties, each decoding a byte-array resource
 * from this assembly through one shared ResourceManager. Every Bitmap property reads the resource
 * named Blank and every Icon property reads the one named BlankIcon, so each group shows the same
 * picture. Culture selects the resource culture for every read.
 */
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Resources;

namespace Ralvero.VALVARIO.KMLib.Properties
{
    /// <summary>
    /// KMLib's images. Their files are missing, so every name reads the blank placeholder image
    /// (or icon) held in Resources.resx, a new copy on each read as a generated resource class gives.
    /// </summary>
    public static class Resources
    {
        /// <summary>
        /// Cached on first use by the ResourceManager property and never reset.
        /// </summary>
        private static ResourceManager resourceMan;

        /// <summary>
        /// The base name must match the embedded resource's name in this assembly, or lookups throw
        /// MissingManifestResourceException.
        /// </summary>
        public static ResourceManager ResourceManager => resourceMan ?? (resourceMan = new ResourceManager("Ralvero.VALVARIO.KMLib.Properties.Resources", typeof(Resources).Assembly));

        /// <summary>
        /// While it is null, GetObject looks resources up with the current UI culture.
        /// </summary>
        public static CultureInfo Culture { get; set; }

        /// <summary>
        /// The stored object is cast to byte[] and decoded. A name missing from the resources
        /// yields null, and the MemoryStream constructor then throws ArgumentNullException. The
        /// stream is not disposed, because GDI+ needs it for as long as the Bitmap lives.
        /// </summary>
        private static Bitmap GetImage(string name) => new Bitmap(new MemoryStream((byte[])ResourceManager.GetObject(name, Culture)));

        /// <summary>
        /// Icons are decoded the same way: each call builds a new Icon from the bytes of the named
        /// resource.
        /// </summary>
        private static Icon GetIcon(string name) => new Icon(new MemoryStream((byte[])ResourceManager.GetObject(name, Culture)));

        /// <summary>
        /// Each read returns a new Bitmap, so the caller owns that copy and may keep or dispose it.
        /// Reading a property twice gives two separate objects with the same pixels.
        /// </summary>
        public static Bitmap AI => GetImage("Blank");
        public static Bitmap AdminFunctionCategory => GetImage("Blank");
        public static Bitmap AiChat => GetImage("Blank");
        public static Bitmap AiChat_On => GetImage("Blank");
        public static Bitmap Andon => GetImage("Blank");
        public static Bitmap AppDashboardCategory => GetImage("Blank");
        public static Bitmap AppListMenuIcon => GetImage("Blank");
        public static Bitmap Asc => GetImage("Blank");
        public static Bitmap Background => GetImage("Blank");
        public static Bitmap Bbs24 => GetImage("Blank");
        public static Bitmap CSV => GetImage("Blank");
        public static Bitmap Camera => GetImage("Blank");
        public static Bitmap Cancel150 => GetImage("Blank");
        public static Bitmap Desc => GetImage("Blank");
        public static Bitmap Edit => GetImage("Blank");
        public static Bitmap EnOcean => GetImage("Blank");
        public static Bitmap End => GetImage("Blank");
        public static Bitmap FavoriteCategory => GetImage("Blank");
        public static Bitmap HandlingRobot => GetImage("Blank");
        public static Bitmap HistoryCategory => GetImage("Blank");
        public static Bitmap HumanDetectAi => GetImage("Blank");
        public static Bitmap ImproveCategory => GetImage("Blank");
        public static Bitmap ImproveLoadCategory => GetImage("Blank");
        public static Bitmap ImproveStopTimeCategory => GetImage("Blank");
        public static Bitmap InHouseAppsCategory => GetImage("Blank");
        public static Bitmap IotPositioner => GetImage("Blank");
        public static Bitmap Laser => GetImage("Blank");
        public static Bitmap LinkToTheExternalSystem => GetImage("Blank");
        public static Bitmap LoggerManual24 => GetImage("Blank");
        public static Bitmap MachineMakerCategory => GetImage("Blank");
        public static Bitmap MachineryMaintenanceCategory => GetImage("Blank");
        public static Bitmap MachinerySettingCategory => GetImage("Blank");
        public static Bitmap ManageCategory => GetImage("Blank");
        public static Bitmap Manual => GetImage("Blank");
        public static Bitmap Mc => GetImage("Blank");
        public static Bitmap NoMachine => GetImage("Blank");
        public static Bitmap OptionCategory => GetImage("Blank");
        public static Bitmap PLC => GetImage("Blank");
        public static Bitmap Pause => GetImage("Blank");
        public static Bitmap Photo => GetImage("Blank");
        public static Bitmap Picture => GetImage("Blank");
        public static Bitmap Pin => GetImage("Blank");
        public static Bitmap Play => GetImage("Blank");
        public static Bitmap SelsarenMicsLogo => GetImage("Blank");
        public static Bitmap TermsMenuIcon => GetImage("Blank");
        public static Bitmap ToolingCategory => GetImage("Blank");
        public static Bitmap TransferRobotsArm_illust => GetImage("Blank");
        public static Bitmap Tutorial => GetImage("Blank");
        public static Bitmap Unconnect => GetImage("Blank");
        public static Bitmap ViewerManual24 => GetImage("Blank");
        public static Bitmap Welder => GetImage("Blank");
        /// <summary>
        /// The three Icon properties read BlankIcon rather than Blank.
        /// </summary>
        public static Icon OperatingStatusDetailIcon => GetIcon("BlankIcon");
        public static Icon ProductionVolumeIcon => GetIcon("BlankIcon");
        public static Icon TimeChartIcon => GetIcon("BlankIcon");
    }
}
