/*
 * Keeps the time of the last capture and one status entry per camera, stored together in INI with
 * the entries nested under "Items". GetDisplayMessage turns one entry into a short line for
 * display and hides entries that are missing or stale.
 */
using Ralvero.Common.Data;
using System;
using System.Collections.Generic;

namespace GalleVio.Remotes
{
    public class RemoteCameraState : ConfigBase
    {
        public DateTimeOffset LastCaptureDate { get; set; }

        public List<RemoteCameraItemState> Items { get; set; } = new List<RemoteCameraItemState>();

        IniFlow<RemoteCameraState> Flow
        {
            get
            {
                var zz = new IniFlow<RemoteCameraState>(this);
                zz.Add(x => x.LastCaptureDate, default(DateTimeOffset));
                zz.AddConfigList(Items, "Items");
                return zz;
            }
        }

        protected override bool ReadInner(IniBase ini)
        {
            return Flow.Read(ini);
        }

        protected override bool WriteInner(IniBase ini, bool all)
        {
            return Flow.Write(ini, all);
        }

        /// <summary>
        /// Returns "---" when index has no entry, or when the entry is one hour old or older.
        /// Otherwise it gives the time from ToHHMM, two spaces, then the message; for example, an
        /// entry 10 minutes old shows with its message, while one 61 minutes old shows "---".
        /// </summary>
        public string GetDisplayMessage(int index)
        {
            const string empty = "---";

            var item = Items.ValueOrDefault(index);
            if (item == null)
            {
                return empty;
            }
            if (item.Date <= DateTimeOffset.Now - 1.Hour())
            {
                return empty;
            }

            return item.Date.ToHHMM() + "  " + item.Message;
        }
    }
}
