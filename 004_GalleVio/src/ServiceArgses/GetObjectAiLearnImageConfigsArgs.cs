/*
 * Asks for the image configs of one learn project by its id.
 */
using System;
using System.Collections.Generic;

namespace GalleVio.ServiceArgses
{
    public class GetObjectAiLearnImageConfigsArgs
    {
        public string ProjectId { get; set; }
    }
}
