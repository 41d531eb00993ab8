using System;

namespace Ralvero.Common.Data
{
    /// <summary>
    /// Unique ids that sort by creation time: the date and time, then a GUID.
    /// </summary>
    public static class DateGuid
    {
        public static string NewStr() => DateTime.Now.ToString("yyyyMMddHHmmssfff") + "_" + Guid.NewGuid().ToString("N");
    }
}
