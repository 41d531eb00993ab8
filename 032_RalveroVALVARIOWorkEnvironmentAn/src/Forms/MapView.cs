using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Ralvero.Common.UI;
using Ralvero.VALVARIO.KMLib.Controls;

namespace Ralvero.VALVARIO.WorkEnvironmentAndonPlugin.Forms
{
    /// <summary>
    /// Plain map: the icons in web-mercator pixel positions at Zoom (256-pixel tiles), centred on
    /// Center (the middle of the icons when it is not valid). No map tiles are drawn.
    /// </summary>
    class MapView : Panel
    {
        public double Zoom { get; set; } = 18;
        public MapType MapType { get; set; }
        public LatLng Center { get; set; } = new();
        public List<MapIcon> Icons { get; } = new List<MapIcon>();

        public MapView()
        {
            DoubleBuffered = true;
            BackColor = Color.WhiteSmoke;
        }

        public MapIcon CreateIcon(string filePath, Size size, Point anchor)
        {
            return new MapIcon { FilePath = filePath, Size = size, Anchor = anchor };
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            var icons = Icons.Where(x => x.LatLng.IsValid && System.IO.File.Exists(x.FilePath)).ToList();
            if (icons.Count == 0) return;
            var center = Center.IsValid ? ToPixel(Center)
                : new PointF(icons.Average(x => ToPixel(x.LatLng).X), icons.Average(x => ToPixel(x.LatLng).Y));
            foreach (var icon in icons)
            {
                var p = ToPixel(icon.LatLng);
                var x = p.X - center.X + Width / 2f - icon.Anchor.X;
                var y = p.Y - center.Y + Height / 2f - icon.Anchor.Y;
                using var image = Image.FromFile(icon.FilePath);
                e.Graphics.DrawImage(image, x, y, icon.Size.Width, icon.Size.Height);
            }
        }

        PointF ToPixel(LatLng latLng)
        {
            var scale = 256 * Math.Pow(2, Zoom);
            var sin = Math.Sin(latLng.Lat * Math.PI / 180);
            var x = (latLng.Lng + 180) / 360 * scale;
            var y = (0.5 - Math.Log((1 + sin) / (1 - sin)) / (4 * Math.PI)) * scale;
            return new PointF((float)x, (float)y);
        }
    }
}
