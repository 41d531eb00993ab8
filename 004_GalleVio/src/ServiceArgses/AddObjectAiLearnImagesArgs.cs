using System;
using System.Collections.Generic;

namespace GalleVio.ServiceArgses
{
    public class AddObjectAiLearnImagesArgs
    {
        public List<AddObjectAiLearnImagesArgsItem> Images { get; set; } = new List<AddObjectAiLearnImagesArgsItem>();
        public string ProjectId { get; set; }
        /// <summary>The upload time the images are kept under.</summary>
        public DateTimeOffset UploadDate { get; set; }
    }
}
