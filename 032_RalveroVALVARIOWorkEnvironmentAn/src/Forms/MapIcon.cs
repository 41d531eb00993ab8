using System.Drawing;
using Ralvero.Common.UI;

namespace Ralvero.VALVARIO.WorkEnvironmentAndonPlugin.Forms
{
    /// <summary>An image placed on the map with its anchor point on LatLng.</summary>
    class MapIcon
    {
        public string FilePath { get; set; } = "";
        public Size Size { get; set; }
        public Point Anchor { get; set; }
        public LatLng LatLng { get; set; } = new();
    }
}
