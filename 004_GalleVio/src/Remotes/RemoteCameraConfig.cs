/*
 * Holds the remote camera settings: an on/off switch, a camera type, up to several per-camera item
 * configs and an edge output config, all read from and written to INI through one shared mapping.
 * Validation runs in two levels: Validate clamps or corrects values, while ValidateAll also
 * rejects settings that cannot work and throws. The macro-number helpers give the lists used for
 * exchanging values, and they are empty when the feature is off.
 */
using Ralvero.Common.Data;
using GalleVio.Remotes;
using System;
using System.Collections.Generic;
using System.Linq;

namespace GalleVio.Remotes
{
    public class RemoteCameraConfig : ConfigBase
    {
        public bool Enabled { get; set; }

        public bool IsDebug { get; set; }

        public CameraType Type { get; set; }

        public List<RemoteCameraItemConfig> Items { get; set; } = new List<RemoteCameraItemConfig>();

        public RemoteCameraEdgeOutputConfig EdgeOutput { get; } = new RemoteCameraEdgeOutputConfig();


        /// <summary>
        /// Clear is called so a new instance starts from the same values a reset would give.
        /// </summary>
        public RemoteCameraConfig()
        {
            Clear();
        }

        /// <summary>
        /// Built fresh on each access; ReadInner and WriteInner both use it, so reading and writing
        /// keep the same keys, defaults and order, with Items and EdgeOutput stored as nested
        /// configs.
        /// </summary>
        IniFlow<RemoteCameraConfig> Flow
        {
            get
            {
                var zz = new IniFlow<RemoteCameraConfig>(this);
                zz.Add(x => x.Enabled, false);
                zz.Add(x => x.IsDebug, false);
                zz.Add(x => x.Type, CameraType.Fa);
                zz.AddConfigList(Items, nameof(Items));
                zz.AddConfig(EdgeOutput, "EdgeOutput");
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


        public override void Validate()
        {
            foreach (var i in Items)
            {
                i.Validate();
            }

            EdgeOutput.Validate();
        }

        /// <summary>
        /// Same as the parameterless Validate, but each item is checked against the given machine
        /// type.
        /// </summary>
        public void Validate(MachineMajorType targetMajorType)
        {
            foreach (var i in Items)
            {
                i.Validate(targetMajorType);
            }
            EdgeOutput.Validate();
        }

        /// <summary>
        /// Clamping runs first even when the feature is off, so stored values stay in range; the
        /// stricter checks below apply only when Enabled is true.
        /// </summary>
        public void ValidateAll(MachineMajorType targetMajorType)
        {
            Validate(targetMajorType);

            if (Enabled.Not())
            {
                return;
            }

            foreach (var (x, i) in Items.AndIndex())
            {
                x.ValidateAll(i + 1); // 1始まりなのに注意。
            }

            // Two items with the same ConnectKey stop validation with resource message 5, for
            // example two cameras both keyed "A".
            if (Items.Select(_ => _.ConnectKey).ToList().IsUnique().Not())
            {
                PipeApp.ThrowException(ResStr(5));
            }

            EdgeOutput.ValidateAll();
        }

        public List<string> GetIpAddressList()
        {
            return Items.Select(_ => _.IpAddress).ToList();
        }

        public static int MaxCount => 4;


        /// <summary>
        /// Blazerから書き込むマクロ番号
        /// </summary>
        public List<int> GetWritingMacroNos()
        {
            if (Enabled.Not())
            {
                return new List<int>();
            }
            // Only items with WhenMacroChanged set contribute their MacroNo, in item order;
            // duplicates are not removed.
            return Items.Where(_ => _.WhenMacroChanged).Select(_ => _.MacroNo).ToList();
        }

        /// <summary>
        /// GE-FANUCから書き込む、Blazerで読み込むマクロ番号
        /// </summary>
        public List<int> GetReadingMacroNos()
        {
            // Reading and writing use the same macro numbers, so both sides exchange values
            // through one shared list.
            return GetWritingMacroNos();
        }


        public bool GetExposureEnabled(RemoteCameraItemConfig item)
        {
            // Manual exposure can be set only for the Fa camera type, and only when the item does
            // not use auto exposure.
            return Type == CameraType.Fa && item.IsAutoExposure.Not();
        }

        static string ResStr(int no)
        {
            return PipeApp.ResStr.Get("RemoteCameraConfig", no);
        }

    }
}
