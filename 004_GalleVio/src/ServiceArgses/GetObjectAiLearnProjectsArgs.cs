/*
 * Lists the project ids whose learn projects are asked for; starts empty.
 */
using System;
using System.Collections.Generic;

namespace GalleVio.ServiceArgses
{
    public class GetObjectAiLearnProjectsArgs
    {
        public List<string> ProjectIds { get; set; } = new List<string>();
    }
}
