/*
 * Holds one remote camera's settings and the checks on them. ReadInner and WriteInner both go
 * through the Flow property, so reading and writing use the same keys and defaults. Flow covers
 * every property, and the data-change items are kept as a config list. The three validation
 * methods build on one another. Validate checks only the nested data-change items. Validate with a
 * machine type runs that check first and then may switch off the macro trigger. ValidateAll checks
 * the connection fields and throws on the first one that fails.
 */
using Ralvero.Common;
using Ralvero.Common.Data;
using System.Collections.Generic;
using System.Net;

namespace GalleVio.Remotes
{
    /// <summary>One remote camera: how to reach it and on which timings it takes a picture.</summary>
    public class RemoteCameraItemConfig : ConfigBase
    {
        public string ConnectKey { get; set; } = "";
        public string IpAddress { get; set; } = "";
        public bool IsAutoExposure { get; set; } = true;
        public bool WhenPause { get; set; }
        public bool WhenProcessEnd { get; set; }
        public bool WhenMacroChanged { get; set; }
        public int MacroNo { get; set; }
        public bool WhenDataChanged { get; set; }
        public List<RemoteCameraDataChangedItemConfig> DataChanges { get; set; } = new List<RemoteCameraDataChangedItemConfig>();
        public bool WhenAlarm { get; set; }
        public List<int> AlarmNos { get; set; } = new List<int>();
        public bool WhenAiAlarm { get; set; }

        /// <summary>
        /// A new flow bound to this object is built on every get, so a property added to the class
        /// is neither read nor written until it gets a line here. Keep each default in step with
        /// its initializer above.
        /// </summary>
        IniFlow<RemoteCameraItemConfig> Flow
        {
            get
            {
                var zz = new IniFlow<RemoteCameraItemConfig>(this);
                zz.Add(x => x.ConnectKey, "");
                zz.Add(x => x.IpAddress, "");
                zz.Add(x => x.IsAutoExposure, true);
                zz.Add(x => x.WhenPause, false);
                zz.Add(x => x.WhenProcessEnd, false);
                zz.Add(x => x.WhenMacroChanged, false);
                zz.Add(x => x.MacroNo, 0);
                zz.Add(x => x.WhenDataChanged, false);
                // DataChanges is added as a config list under its own name, not through a property
                // selector like the other settings.
                zz.AddConfigList(DataChanges, nameof(DataChanges));
                zz.Add(x => x.WhenAlarm, false);
                zz.Add(x => x.AlarmNos, new List<int>());
                zz.Add(x => x.WhenAiAlarm, false);
                return zz;
            }
        }

        protected override bool ReadInner(IniBase ini) => Flow.Read(ini);
        protected override bool WriteInner(IniBase ini, bool all) => Flow.Write(ini, all);

        public override void Validate()
        {
            // Only the nested items are checked here; the connect key and address are checked in
            // ValidateAll.
            DataChanges.ForEach(x => x.Validate());
        }

        /// <summary>A machine without macro variables cannot trigger on a macro change.</summary>
        public void Validate(MachineMajorType targetMajorType)
        {
            Validate();
            // The base check runs first. Only the trigger flag is cleared, so MacroNo keeps its
            // value.
            if (targetMajorType.MacroVariableSupport().Not())
                WhenMacroChanged = false;
        }

        /// <summary>Throws when the camera cannot be reached: no connect key or no valid IP address. <paramref name="no"/> counts from 1.</summary>
        public void ValidateAll(int no)
        {
            // The connect key is checked before the address, so a camera missing both reports only
            // the first message.
            if (ConnectKey.IsNullOrWhiteSpace())
                PipeApp.ThrowException(ResStr(1).FormatStr(no));
            // A null address goes in as empty text. Empty text fails to parse and throws the
            // second message.
            if (IPAddress.TryParse(IpAddress ?? "", out _).Not())
                PipeApp.ThrowException(ResStr(2).FormatStr(no));
        }

        /// <summary>
        /// Messages are looked up by this class name and a number. Numbers 1 and 2 are formatted
        /// with the camera number.
        /// </summary>
        static string ResStr(int no) => PipeApp.ResStr.Get(nameof(RemoteCameraItemConfig), no);
    }
}
