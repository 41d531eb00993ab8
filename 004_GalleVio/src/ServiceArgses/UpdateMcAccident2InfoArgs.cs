/*
 * Carries one accident record, the edits to its documents and a ForceOverwrite flag for a single
 * update.
 */
using System;
using System.Collections.Generic;

namespace GalleVio.ServiceArgses
{
    public class UpdateMcAccident2InfoArgs
    {
        public McAccidentStatus2.McAccident2Info Accident { get; set; }
        public bool ForceOverwrite { get; set; }
        public McAccidentStatus2.McAccident2DocsEditInfo DocsEdit { get; set; }
    }
}
