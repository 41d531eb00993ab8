/*
 * Records the outcome of an update in an ini file. Flow maps IsStop, IsFaild and Date, with the
 * given defaults, to keys in a section named by Current.TypeName, and ConfigBase reads and writes
 * through it. Write(dir) stores the record as UpdateResult.ini in the given folder, the path
 * GetFile returns.
 */
using System;
using System.IO;
using System.Linq.Expressions;
using Ralvero.Common.Data;

namespace Ralvero.VALVARIO.KMLib.AutoVersionUp
{
    public class UpdateResult : ConfigBase
    {
        public bool IsStop { get; set; }
        public bool IsFaild { get; set; }
        /// <summary>
        /// Set to the local time when the object is created, so a written result carries that
        /// moment.
        /// </summary>
        public DateTimeOffset Date { get; set; } = DateTime.Now;

        private IniFlow<UpdateResult> Flow
        {
            get
            {
                var r = new IniFlow<UpdateResult>(this);
                r.AddSection(Current.TypeName);
                r.Add(x => x.IsStop, false);
                r.Add(x => x.IsFaild, false);
                r.Add(x => x.Date, default(DateTimeOffset));
                return r;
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

        public bool Write(DirectoryInfo dir)
        {
            return Write(GetFile(dir));
        }

        public static FileInfo GetFile(DirectoryInfo dir)
        {
            return dir.GetFile($"{nameof(UpdateResult)}.ini");
        }
    }
}
