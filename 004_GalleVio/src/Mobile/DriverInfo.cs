/*
 * Holds a root folder path and an executable file name.
 */
using System;
using System.Collections.Generic;

namespace GalleVio.Mobile
{
    public class DriverInfo
    {
        public string RootFolder { get; set; }
        public string ExeName { get; set; }
    }
}
