/*
 * Asks for one model file of a learn project by its file type.
 */
using System;
using System.Collections.Generic;

namespace GalleVio.ServiceArgses
{
    public class ReadObjectAiLearnModelFileArgs
    {
        public string ProjectId { get; set; }
        public SqlServerModel.ObjectAiLearnModelFileType FileType { get; set; }
    }
}
