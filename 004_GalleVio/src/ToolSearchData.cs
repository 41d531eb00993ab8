/*
 * Holds a model number for a tool search.
 */
using System;
using System.Collections.Generic;

namespace GalleVio
{
    public class ToolSearchData
    {
        public string ModelNo { get; set; }
    }
}
