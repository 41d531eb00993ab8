using System;
using System.Collections.Generic;

namespace GalleVio.ServiceArgses
{
    public class AddObjectAiLearnImagesArgs
    {
        public List<AddObjectAiLearnImagesArgsItem> Images { get; set; }
        public string ProjectId { get; set; }
    }
}
