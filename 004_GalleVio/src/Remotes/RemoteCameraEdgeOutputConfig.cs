/*
 * Stores whether edge output is on and the folder it goes to, read from and written to INI.
 * ValidateAll throws only when output is on but no folder is set, and DirName offers the folder as
 * a path string for editing.
 */
using Ralvero.Common.Data;

namespace GalleVio.Remotes
{
    public class RemoteCameraEdgeOutputConfig : ConfigBase
    {
        public bool Use { get; set; }

        public System.IO.DirectoryInfo Dir { get; set; }

        /// <summary>
        /// Clear brings Use and Dir to their initial values when the object is created.
        /// </summary>
        public RemoteCameraEdgeOutputConfig()
        {
            Clear();
        }

        IniFlow<RemoteCameraEdgeOutputConfig> Flow
        {
            get
            {
                var zz = new IniFlow<RemoteCameraEdgeOutputConfig>(this);
                zz.Add(x => x.Use, false);
                // The cast gives the null default a DirectoryInfo type, so it matches the
                // property.
                zz.Add(x => x.Dir, (System.IO.DirectoryInfo)null);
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

        public void ValidateAll()
        {
            // When output is off, a missing folder is allowed.
            if (Use.Not())
            {
                return;
            }

            if (Dir == null)
            {
                // Output is on but has no folder, so validation stops here with resource message
                // 14.
                PipeApp.ThrowException(ResStr(14));
            }
        }

        /// <summary>
        /// Reads as an empty string when no folder is set. A value that is not a full path is
        /// ignored, so the previous Dir stays, and an empty string does not clear it.
        /// </summary>
        public string DirName
        {
            get
            {
                return Dir?.FullName ?? "";
            }
            set
            {
                if (value.IsFullPath())
                {
                    Dir = value.ToDir();
                }
            }
        }

        static string ResStr(int no)
        {
            return PipeApp.ResStr.Get("RemoteCameraConfig", no);
        }
    }
}
