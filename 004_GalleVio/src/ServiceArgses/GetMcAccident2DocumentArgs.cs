/*
 * Asks for one accident document by its file info and the accident id.
 */
using System;
using System.Collections.Generic;

namespace GalleVio.ServiceArgses
{
    public class GetMcAccident2DocumentArgs
    {
        public McAccidentStatus2.McAccident2FileInfo File { get; set; }
        public string AccidentId { get; set; }
    }
}
