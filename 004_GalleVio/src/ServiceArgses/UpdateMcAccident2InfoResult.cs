/*
 * Reports whether the accident update succeeded, the IsAlreadyEdited flag, and an accident record.
 */
using System;
using System.Collections.Generic;

namespace GalleVio.ServiceArgses
{
    public class UpdateMcAccident2InfoResult
    {
        public bool Success { get; set; }
        public bool IsAlreadyEdited { get; set; }
        public McAccidentStatus2.McAccident2Info Accident { get; set; }
    }
}
