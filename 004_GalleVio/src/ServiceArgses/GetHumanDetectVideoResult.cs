/*
 * Returns a video's file name and bytes, with a flag for whether it exists.
 */
using System;
using System.Collections.Generic;

namespace GalleVio.ServiceArgses
{
    public class GetHumanDetectVideoResult
    {
        public bool Exist { get; set; }
        public string FileName { get; set; }
        public byte[] Bytes { get; set; }
    }
}
