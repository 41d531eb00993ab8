/*
 * Lists the project ids whose learn results are asked for; starts empty.
 */
using System;
using System.Collections.Generic;

namespace GalleVio.ServiceArgses
{
    public class GetObjectAiLearnResultsArgs
    {
        public List<string> ProjectIds { get; set; } = new List<string>();
    }
}
