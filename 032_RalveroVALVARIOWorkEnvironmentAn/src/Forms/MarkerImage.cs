/*
 * Builds a WBGT map-marker PNG in the temp folder when constructed and reuses any file already at
 * the same path. Fill, border and text colours come from the WBGT level, and the border is
 * darkened when the marker is selected. CreateIcon then gives the map that file as a 240×240 icon
 * anchored at its centre.
 */
using Ralvero.Common.Data;
using Ralvero.Common.UI;
using Ralvero.VALVARIO.ViewerPluginBase;
using System.Drawing;

namespace Ralvero.VALVARIO.WorkEnvironmentAndonPlugin.Forms
{
    /// <summary>
    /// 動的に画像ファイルを生成し、アイコンの設定を行う。
    /// </summary>
    class MarkerImage
    {
        private int No { get; }
        private bool Selected { get; }

        private SensorDisplayInfo Disp { get; }

        public MarkerImage(int no, SensorDisplayInfo disp, bool selected)
        {
            No = no;
            Selected = selected;

            Disp = disp;

            CreateFile();
        }

        private void CreateFile()
        {
            // The path encodes number, selection, ids and the three readings. An existing file
            // therefore already shows these values, and any change in them yields a new file name
            // instead of overwriting.
            if (System.IO.File.Exists(PinFilePath))
                return;

            PinFilePath.ToFile().CreateDirectory();

            var m = new WbgtMarker();

            m.FillColor = Disp.Wbgt.Level.BackColor();
            // A selected marker blends its border 30% toward black and doubles its border opacity.
            m.BorderColor = Selected ? Disp.Wbgt.Level.BackColor().Blend(Color.Black, 0.3) : Disp.Wbgt.Level.BackColor();
            m.BorderOpacity = Selected ? m.BorderOpacity * 2f :  m.BorderOpacity;
            m.TextColor = Disp.Wbgt.Level.ForeColor();

            m.SensorName = Disp.Info.Name;
            m.WbgtValue = Disp.Wbgt.WbgtStr;
            m.TempValue = Disp.Wbgt.TempAndUnitStr;
            m.HumiValue = Disp.Wbgt.HumiAndUnitStr;

            m.SavePng(PinFilePath);
        }

        private string SelectedStr => Selected ? "_Selected" : "";

        public string PinFilePath => $"" +
            $"{ViewerPlugin.TempFolder}\\Andon\\{No}{SelectedStr}_{Disp.Info.Id}_{Disp.Info.DeviceId}_" +
        $"{Disp.Wbgt.WbgtStr}_{Disp.Wbgt.TempStr}_{Disp.Wbgt.HumiStr}.png";

        public MapIcon CreateIcon(MapView map) =>
            map.CreateIcon(PinFilePath, ImageSize, AnchorPoint);

        public Size ImageSize => new Size(24 * 10, 24 * 10);
        /// <summary>
        /// Centre of the image, (120, 120), so the marker is centred on its map position.
        /// </summary>
        public Point AnchorPoint => new Point(ImageSize.Width / 2, ImageSize.Height / 2);
    }
}
