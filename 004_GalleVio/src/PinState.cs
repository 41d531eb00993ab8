/*
 * A machine's map position; LatLng builds a new value on each read, with Lat from Latitude and Lng
 * from Longitude.
 */
using System;
using System.Collections.Generic;

namespace GalleVio
{
    public class PinState
    {
        public string McId { get; set; }
        public double Longitude { get; set; }
        public double Latitude { get; set; }

        public Ralvero.Common.UI.LatLng LatLng => new Ralvero.Common.UI.LatLng { Lat = Latitude, Lng = Longitude };
    }
}
