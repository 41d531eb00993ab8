using System.Collections.Generic;
using System.ComponentModel;
using Ralvero.Common.Data;

namespace Ralvero.Common.IA
{
    public enum IATaskCategory
    {
        File,
        ImageCreate,
        ImageProcess,
        ImageCalc,
        ImageDraw,
        ValueCalc,
        Result,
    }

    /// <summary>
    /// Settings of one task of a sequence. A new config holds the defaults its ReadInner gives
    /// for an empty ini. The task runs once every key in UsedTaskKeys is complete.
    /// </summary>
    public abstract class IATaskConfigBase : ConfigBase
    {
        /// <summary>
        /// Result key of the task
        /// </summary>
        public string Key { get; set; }

        public bool Enabled { get; set; }

        /// <summary>
        /// The sequence may free a private task's images once no waiting task uses them.
        /// </summary>
        public bool IsPrivate { get; set; }

        public string Comment { get; set; }

        [Browsable(false)]
        public bool AlwaysDisabled => Enabled.Not();

        protected IATaskConfigBase()
        {
            Clear();
        }

        protected override bool ReadInner(IniBase ini)
        {
            Key = ini.GetValue("Key", "");
            Enabled = ini.GetValue("Enabled", true);
            IsPrivate = ini.GetValue("IsPrivate", false);
            Comment = ini.GetValue("Comment", "");
            return true;
        }

        protected override bool WriteInner(IniBase ini, bool all)
        {
            ini.SetValue("Key", Key);
            ini.SetValue("Enabled", Enabled);
            ini.SetValue("IsPrivate", IsPrivate);
            ini.SetValue("Comment", Comment);
            return true;
        }

        public abstract IATaskBase CreateTask();

        [Browsable(false)]
        public virtual List<string> UsedTaskKeys => new List<string>();

        [Browsable(false)]
        public virtual List<string> UsedImageTaskKeys => new List<string>();

        [Browsable(false)]
        public abstract string Name { get; }

        [Browsable(false)]
        public abstract IATaskCategory Category { get; }
    }
}
