/*
 * One document attached to an accident report: its id, kind, title and the file's raw bytes.
 */
using System;
using System.Collections.Generic;

namespace GalleVio.McAccidentStatus2
{
    public class McAccident2FileInfo
    {
        public byte[] DataBytes { get; set; }
        public string Id { get; set; }
        public McAccident2DocumentType Type { get; set; }
        public string Title { get; set; }
    }
}
