/*
 * Lists ids of the learn images to delete; starts empty.
 */
using System;
using System.Collections.Generic;

namespace GalleVio.ServiceArgses
{
    public class DeleteObjectAiLearnImagesArgs
    {
        public List<string> ImageIds { get; set; } = new List<string>();
    }
}
