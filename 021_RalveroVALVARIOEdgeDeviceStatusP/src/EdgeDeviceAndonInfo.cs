/*
 * Holds per-device display state that is kept outside the database: a location, a first image, and
 * a small brush that is built lazily. The brush is built once and cached, and Dispose does not
 * reset it. Because the sequence sets ImageRequested and Image later, a brush asked for before the
 * image arrives stays white.
 */
using Ralvero.Common;
using Ralvero.Common.Data;
using Ralvero.Common.UI;
using GalleVio.SqlServerModel;
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Media;
using Brush = System.Windows.Media.Brush;

namespace Ralvero.VALVARIO.EdgeDeviceStatusPlugin.Andons
{
    /// <summary>
    /// データベース以外の情報を保持するクラスです。
    /// </summary>
    public class EdgeDeviceAndonInfo : IDisposable
    {
        public bool ImageRequested { get; set; }

        public Bitmap? Image { get; set; }

        Brush? SmallImageBrush { get; set; }

        public LatLng LatLng { get; set; } = new();

        public EdgeDeviceAndonInfo()
        {
        }

        public EdgeDeviceAndonInfo(EdgeDeviceMngInfo info)
        {
            LatLng = info.BestLatLng;
        }

        public void Dispose()
        {
            Image?.Dispose();
            Image = null;
        }

        public Brush GetSmallImageBrush()
        {
            if (SmallImageBrush != null)
            {
                return SmallImageBrush;
            }

            // The intermediate bitmaps are registered with dis, and only the finished brush is
            // returned.
            return Skin.Dispose(dis =>
            {
                Bitmap? resized = null;
                if (ImageRequested && Image != null)
                {
                    // A center square with the shorter side is cut out, then zoomed to 100 by 100;
                    // for example, 640x480 becomes 480x480 and then 100x100.
                    var size = (Image.Width, Image.Height).Min();
                    var croped = dis.Add(Image.ResizeByCenter(new(size, size)));
                    resized = dis.Add(croped.Zoom(new(100, 100)));
                }

                if (resized == null)
                {
                    SmallImageBrush = new SolidColorBrush(Colors.White);
                    return SmallImageBrush;
                }
                SmallImageBrush = new ImageBrush(resized.ToImageSource());
                return SmallImageBrush;
            });
        }
    }
}
