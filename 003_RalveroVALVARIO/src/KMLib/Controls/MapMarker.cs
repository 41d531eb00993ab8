/*
 * A pin position owned by an McMap, which alone creates it through the internal constructor. Move
 * changes the coordinates and asks the map to repaint, and MoveToCenter uses the map's current
 * centre. Draggable only marks the pin for the map's mouse handling.
 */
namespace Ralvero.VALVARIO.KMLib.Controls
{
    /// <summary>A pin on a <see cref="McMap"/>.</summary>
    public class MapMarker
    {
        internal MapMarker(McMap map, double latitude, double longitude)
        {
            Map = map;
            Latitude = latitude;
            Longitude = longitude;
        }

        private McMap Map { get; }
        public double Latitude { get; private set; }
        public double Longitude { get; private set; }
        public bool Draggable { get; private set; }

        public void Move(double latitude, double longitude)
        {
            Latitude = latitude;
            Longitude = longitude;
            Map.Invalidate();
        }

        public void MoveToCenter() => Move(Map.Center.Lat, Map.Center.Lng);

        public void SetDraggable(bool draggable) => Draggable = draggable;
    }
}
