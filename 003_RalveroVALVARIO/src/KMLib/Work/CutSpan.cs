/*
 * Plain settable begin and end times, exposed through IDateTimeRange for the range helpers.
 */
using System;
using Ralvero.Common.Data;

namespace Ralvero.VALVARIO.KMLib.Work
{
    /// <summary> 本当の加工区間(工具使用区間の中で実際に削っている区間) </summary>
    public class CutSpan : IDateTimeRange
    {
        public DateTime BeginDate { get; set; }
        public DateTime EndDate { get; set; }
    }
}
