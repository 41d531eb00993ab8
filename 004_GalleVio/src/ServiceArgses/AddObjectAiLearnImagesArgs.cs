using System;
using System.Collections.Generic;

namespace GalleVio.ServiceArgses
{
    public class AddObjectAiLearnImagesArgs
    {
        public List<AddObjectAiLearnImagesArgsItem> Images { get; set; } = new List<AddObjectAiLearnImagesArgsItem>();
        public string ProjectId { get; set; }
        /// <summary> The images' upload date; the time of the call when not given. </summary>
        public DateTimeOffset UploadDate { get; set; }
    }
}
