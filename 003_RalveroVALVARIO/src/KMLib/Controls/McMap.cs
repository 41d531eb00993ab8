/*
 * A double-buffered WinForms panel that paints each marker as a red dot. It places each dot by
 * projecting the marker's latitude and longitude to world pixels, then shifting by the projected
 * Center so that the centre lands in the middle of the panel. Mouse down picks a draggable marker
 * under the cursor, a mouse move with the left button converts the cursor back to latitude and
 * longitude and moves the marker, and mouse up releases it. Changes to Zoom or Center repaint only
 * when made through MoveToMarker.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using GalleVio.SqlServerModel;
using Ralvero.Common.UI;

namespace Ralvero.VALVARIO.KMLib.Controls
{
    /// <summary>
    /// Plain map: markers at their web-mercator pixel positions at Zoom (256-pixel tiles) around
    /// Center; no map tiles are drawn. Draggable markers follow the left mouse button. Floor plans
    /// carry no position, so they are only kept.
    /// </summary>
    public class McMap : Panel
    {
        private const int MarkerRadius = 8;

        public McMap()
        {
            DoubleBuffered = true;
            BackColor = Color.WhiteSmoke;
        }

        public double Zoom { get; set; } = 10;
        public LatLng Center { get; } = new LatLng { Lat = 0, Lng = 0 };
        public List<MapMarker> Markers { get; } = new List<MapMarker>();
        public List<FloorPlanInfo> FloorPlans { get; } = new List<FloorPlanInfo>();
        private MapMarker DraggedMarker { get; set; }

        public MapMarker AddBasicMarker(double latitude, double longitude)
        {
            var marker = new MapMarker(this, latitude, longitude);
            Markers.Add(marker);
            Invalidate();
            return marker;
        }

        public void AddFloorPlan(FloorPlanInfo floorPlan) => FloorPlans.Add(floorPlan);

        public void MoveToMarker(MapMarker marker) => MoveToMarker(marker, Zoom);

        public void MoveToMarker(MapMarker marker, double zoom)
        {
            Center.Lat = marker.Latitude;
            Center.Lng = marker.Longitude;
            Zoom = zoom;
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            foreach (var marker in Markers)
            {
                var p = ToClient(marker.Latitude, marker.Longitude);
                e.Graphics.FillEllipse(Brushes.Red, p.X - MarkerRadius, p.Y - MarkerRadius, MarkerRadius * 2, MarkerRadius * 2);
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            // LastOrDefault picks the dot painted on top, because later markers paint over earlier
            // ones; a hit is within 8 pixels of a dot's centre.
            DraggedMarker = Markers.LastOrDefault(x => x.Draggable && Distance(ToClient(x.Latitude, x.Longitude), e.Location) <= MarkerRadius);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (DraggedMarker == null || e.Button != MouseButtons.Left) return;
            var (lat, lng) = ToLatLng(e.Location);
            DraggedMarker.Move(lat, lng);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            DraggedMarker = null;
        }

        /// <summary>
        /// World width in pixels: at Zoom 10 it is 256 × 1024 = 262144, and each whole zoom step
        /// doubles it.
        /// </summary>
        private double Scale => 256 * Math.Pow(2, Zoom);

        private PointF ToPixel(double lat, double lng)
        {
            var sin = Math.Sin(lat * Math.PI / 180);
            var x = (lng + 180) / 360 * Scale;
            // Mercator y: at latitude 0, sin is 0 and log 1 is 0, so y is Scale/2; northern
            // latitudes give a smaller y.
            var y = (0.5 - Math.Log((1 + sin) / (1 - sin)) / (4 * Math.PI)) * Scale;
            return new PointF((float)x, (float)y);
        }

        private PointF ToClient(double lat, double lng)
        {
            var p = ToPixel(lat, lng);
            var c = ToPixel(Center.Lat, Center.Lng);
            // Example: a marker at Center lands at (Width/2, Height/2).
            return new PointF(p.X - c.X + Width / 2f, p.Y - c.Y + Height / 2f);
        }

        private (double Lat, double Lng) ToLatLng(Point client)
        {
            var c = ToPixel(Center.Lat, Center.Lng);
            var x = client.X - Width / 2.0 + c.X;
            var y = client.Y - Height / 2.0 + c.Y;
            var lng = x / Scale * 360 - 180;
            // Inverse of ToPixel: y = Scale/2 gives sinh(0) = 0, so latitude 0.
            var lat = Math.Atan(Math.Sinh(Math.PI * (1 - 2 * y / Scale))) * 180 / Math.PI;
            return (lat, lng);
        }

        private static double Distance(PointF a, Point b) => Math.Sqrt(Math.Pow(a.X - b.X, 2) + Math.Pow(a.Y - b.Y, 2));
    }
}
