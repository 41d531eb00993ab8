/*
 * Returns one image file's bytes, with a flag for whether it exists.
 */
using System;
using System.Collections.Generic;

namespace GalleVio.ServiceArgses
{
    public class ReadObjectAiLearnImageFileResult
    {
        public bool Exist { get; set; }
        public byte[] Bytes { get; set; }
    }
}
