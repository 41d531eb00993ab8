/*
 * Search terms for accident records: machine ids, an end date with offset, and accident states.
 * Both lists start empty.
 */
using System;
using System.Collections.Generic;

namespace GalleVio.ServiceArgses
{
    public class SearchMcAccident2InfoArgs
    {
        public List<string> McIds { get; set; } = new List<string>();
        public DateTimeOffset EndDate { get; set; }
        public List<McAccidentStatus2.McAccident2StateType> States { get; set; } = new List<McAccidentStatus2.McAccident2StateType>();
    }
}
