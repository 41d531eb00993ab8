/*
 * One image for upload: its local path, pixel size, file bytes and thumbnail bytes, all set by the
 * caller.
 */
using System;
using System.Collections.Generic;

namespace GalleVio.ServiceArgses
{
    public class AddObjectAiLearnImagesArgsItem
    {
        public string LocalFilePath { get; set; }
        public System.Drawing.Size ImageSize { get; set; }
        public byte[] FileBytes { get; set; }
        public byte[] ThumbBytes { get; set; }
    }
}
