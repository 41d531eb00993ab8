/*
 * Asks for a project's image files by image ids, with a flag for thumbnails.
 */
using System;
using System.Collections.Generic;

namespace GalleVio.ServiceArgses
{
    public class ReadObjectAiLearnImageFilesArgs
    {
        public List<string> ImageIds { get; set; } = new List<string>();
        public string ProjectId { get; set; }
        public bool IsThumb { get; set; }
    }
}
