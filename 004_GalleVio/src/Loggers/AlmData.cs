/*
 * Pairs a number (AlmNo) with its message text (AlmMsg).
 */
using System;
using System.Collections.Generic;

namespace GalleVio.Loggers
{
    public class AlmData
    {
        public int AlmNo { get; set; }
        public string AlmMsg { get; set; }
    }
}
