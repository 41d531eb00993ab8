/*
 * Names by its id the learn project to delete.
 */
using System;
using System.Collections.Generic;

namespace GalleVio.ServiceArgses
{
    public class DeleteObjectAiLearnProjectArgs
    {
        public string ProjectId { get; set; }
    }
}
