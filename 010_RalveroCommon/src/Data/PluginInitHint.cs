/*
 * A stored cache of plug-in scans: PluginInitHint holds one PluginFileInitHint per file. Each
 * class maps its properties to an INI through an IniFlow that is built anew whenever it is needed.
 * ReadInner and WriteInner build that flow and hand it the INI. The outer flow passes the Files
 * list to AddChildConfigList under the name Files, and each entry's own flow covers its fields.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace Ralvero.Common.Data
{
    /// <summary>
    /// What the last PluginMng scan found in each file, so an unchanged file is not scanned again.
    /// </summary>
    public class PluginInitHint : ConfigBase
    {
        public List<PluginFileInitHint> Files { get; } = new List<PluginFileInitHint>();

        /// <summary>
        /// A new flow is built on each access, so it always binds to this instance's current Files
        /// list; Current.TypeName names the section.
        /// </summary>
        private IniFlow<PluginInitHint> Flow
        {
            get
            {
                var flow = new IniFlow<PluginInitHint>(this);
                flow.AddSection(Current.TypeName);
                flow.AddChildConfigList(Files, nameof(Files));
                return flow;
            }
        }

        protected override bool ReadInner(IniBase ini) => Flow.Read(ini);

        protected override bool WriteInner(IniBase ini, bool all) => Flow.Write(ini, all);
    }

    /// <summary>
    /// One plug-in file: its name, time and size when scanned, and the plug-in classes in it.
    /// </summary>
    public class PluginFileInitHint : ConfigBase
    {
        /// <summary>
        /// Keeps the property defaults below until ReadInner fills the entry.
        /// </summary>
        public PluginFileInitHint()
        {
        }

        /// <summary>
        /// Keeps only the file's name, not its folder, together with its local last-write time and
        /// its size.
        /// </summary>
        public PluginFileInitHint(FileInfo file)
        {
            FileName = file.Name;
            Date = file.LastWriteTime;
            Length = file.Length;
        }

        public string FileName { get; set; } = "";
        public DateTime Date { get; set; }
        public long Length { get; set; }
        public List<string> ClassNames { get; set; } = new List<string>();

        /// <summary>
        /// Each Add pairs a property with the default value given beside it, for example Length
        /// with 0L.
        /// </summary>
        private IniFlow<PluginFileInitHint> Flow
        {
            get
            {
                var flow = new IniFlow<PluginFileInitHint>(this);
                flow.AddSection(Current.TypeName);
                flow.Add(x => x.FileName, "");
                flow.Add(x => x.Date, default(DateTime));
                flow.Add(x => x.Length, 0L);
                flow.Add(x => x.ClassNames, new List<string>());
                return flow;
            }
        }

        protected override bool ReadInner(IniBase ini) => Flow.Read(ini);

        protected override bool WriteInner(IniBase ini, bool all) => Flow.Write(ini, all);
    }
}
