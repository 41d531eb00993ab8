/*
 * Stores the outcome of an update run (stop and failure flags plus a timestamp) as an INI file
 * named UpdateResult.ini inside a given directory, with reading and writing both going through the
 * IniFlow mapping built in Flow.
 */
using Ralvero.Common.Data;
using static Ralvero.Common.Data.IniBase;
using System;

namespace Ralvero.VALVARIO.KMLib.AutoVersionUp
{
    public class UpdateResult : ConfigBase
    {
        public bool IsStop { get; set; }
        public bool IsFaild { get; set; }
        /// <summary>
        /// Defaults to the construction time, so a new result carries that moment unless a read
        /// overwrites it.
        /// </summary>
        public DateTimeOffset Date { get; set; } = DateTimeOffset.Now;

        private IniFlow<UpdateResult> Flow
        {
            get
            {
                var flow = new IniFlow<UpdateResult>(this);
                flow.AddSection(Current.TypeName);
                flow.Add(x => x.IsStop);
                flow.Add(x => x.IsFaild);
                flow.Add(x => x.Date);
                return flow;
            }
        }
        protected override bool ReadInner(IniBase ini) => Flow.Read(ini);
        protected override bool WriteInner(IniBase ini, bool all) => Flow.Write(ini, all);

        public bool Write(System.IO.DirectoryInfo dir) => Write(GetFile(dir));

        public static System.IO.FileInfo GetFile(System.IO.DirectoryInfo dir) => dir.GetFile($"UpdateResult.ini");
    }
}
