/*
 * Identifies a welding coefficient by wire diameter, wire type, gas and protruding length, with a
 * validity flag.
 */
using System;
using System.Collections.Generic;

namespace GalleVio
{
    public class WeldingCoefficientKey
    {
        public double WireDiameter { get; set; }
        public string WireType { get; set; }
        public string Gas { get; set; }
        public double ProtrudingLength { get; set; }
        public bool Valid { get; set; }
    }
}
