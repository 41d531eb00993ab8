/*
 * Records the last status of one remote camera: when it happened and a message, stored in INI with
 * a default date and an empty message.
 */
using Ralvero.Common.Data;
using System;

namespace GalleVio.Remotes
{
    public class RemoteCameraItemState : ConfigBase
    {
        public DateTimeOffset Date { get; set; }

        /// <summary>
        /// Starts as an empty string rather than null, so callers can join it into display text
        /// directly.
        /// </summary>
        public string Message { get; set; } = "";

        IniFlow<RemoteCameraItemState> Flow
        {
            get
            {
                var zz = new IniFlow<RemoteCameraItemState>(this);
                zz.Add(x => x.Date, default(DateTimeOffset));
                zz.Add(x => x.Message, "");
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
    }
}
