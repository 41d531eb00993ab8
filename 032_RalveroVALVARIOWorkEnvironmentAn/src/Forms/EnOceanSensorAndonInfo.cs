using System;
using System.Drawing;
using System.Windows.Media;
using Ralvero.Common;
using Ralvero.Common.Data;
using Ralvero.Common.UI;
using Ralvero.Common.Wpf;
using GalleVio.SqlServerModel;
using Brush = System.Windows.Media.Brush;

namespace Ralvero.VALVARIO.WorkEnvironmentAndonPlugin.Forms
{
    /// <summary>What the andon keeps of a sensor besides its database record: position and photo.</summary>
    class EnOceanSensorAndonInfo : IDisposable
    {
        public bool ImageRequested { get; set; }

        public Bitmap Image { get; set; }

        Brush SmallImageBrush { get; set; }

        public LatLng LatLng { get; set; } = new();

        /// <summary>The empty instance of a sensor without an entry.</summary>
        public EnOceanSensorAndonInfo()
        {
        }

        public EnOceanSensorAndonInfo(EnOceanSensorInfo info)
        {
        }

        public void Dispose()
        {
            Image?.Dispose();
            Image = null;
        }

        /// <summary>Drops the loaded photo so the next refresh loads it again.</summary>
        public void RefreshImage()
        {
            Dispose();
            SmallImageBrush = null;
            ImageRequested = false;
        }

        public Brush GetSmallImageBrush()
        {
            if (SmallImageBrush != null)
            {
                return SmallImageBrush;
            }

            return Skin.Dispose(dis =>
            {
                Bitmap resized = null;
                if (ImageRequested && Image != null)
                {
                    // A centred square of the shorter side, scaled to 100 x 100.
                    var size = (Image.Width, Image.Height).Min();
                    var croped = dis.Add(Image.ResizeByCenter(new(size, size)));
                    resized = dis.Add(croped.Zoom(new(100, 100)));
                }

                SmallImageBrush = resized == null ? new SolidColorBrush(Colors.White) : new ImageBrush(resized.ToImageSource());
                return SmallImageBrush;
            });
        }
    }
}
