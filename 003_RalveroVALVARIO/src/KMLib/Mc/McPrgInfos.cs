/*
 * Keeps one PathPrgInfos per path number and saves the whole set to McProgramInfos.param in the
 * application data folder through an in-memory ini. A general section records how many paths there
 * are and the number of each. Each PathPrgInfos reads and writes its own entries in the same ini,
 * and the Validate calls are passed on to every path.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Ralvero.Common;
using Ralvero.Common.Data;
using Ralvero.Common.UI;
using Ralvero.VALVARIO.KMLib.Mc.Plugin;
using Ralvero.VALVARIO.KMLib.ToolRelated;
using GalleVio;
using GalleVio.Enums;

namespace Ralvero.VALVARIO.KMLib.Mc
{
    /// <summary>
    /// このソフトから見えているMCに入っているブロックごとに保持する工具情報です
    /// </summary>
    [TypeConverter(typeof(CommentPropertyConverter))]
    public class McPrgInfos : ConfigBase, IMcPrgInfos
    {
        public McPrgInfos()
        {
            Paths = new Dictionary<int, PathPrgInfos>();
        }

        protected override string DefaultFilePath
        {
            get
            {
                // The file name is appended to App.AppDataPath after a backslash.
                return App.AppDataPath + @"\{0}".FormatStr(FileName);
            }
        }

        public Dictionary<int, PathPrgInfos> Paths { get; private set; }

		/// <summary>
		/// Static, so every instance shares this one lock object.
		/// </summary>
		public static readonly object LockObject = new object();
        public static string FileName { get { return "McProgramInfos.param"; } }

        protected override IniBase CreateIni( string path )
        {
            return new IniOnMemory( path );
        }

        /// <summary>
        /// 経路を追加
        /// </summary>
        /// <param name="pathNo"></param>
        public void AddPath(int pathNo)
        {
            // Adding a path number that already exists does nothing, so the stored PathPrgInfos
            // and its contents are kept.
            if (this.ContainsPathNo(pathNo))
            {
                return;
            }

            var pathPrgInfo = new PathPrgInfos() { PathNo = pathNo };
            this.Paths.Add(pathNo, pathPrgInfo);
        }

        /// <summary>
        /// 経路情報を取得
        /// </summary>
        /// <param name="pathNo"></param>
        /// <returns></returns>
        public PathPrgInfos GetPathInfos(int pathNo)
        {
            if (!this.ContainsPathNo(pathNo))
            {
                // An unknown path number falls back to the first stored path, or to the default
                // value when Paths is empty; the caller gets no sign that the number was missing.
                return this.Paths.Values.FirstOrDefault();
            }

            return this.Paths[pathNo];
        }

        private string TopSection
        {
            get
            {
                return "InfosGeneral";
            }
        }

        public bool ContainsPathNo(int pathNo)
        {
            return this.Paths.ContainsKey(pathNo);
        }

        protected override bool ReadInner(IniBase ini)
        {
            ini.Section = this.TopSection;
            // With no PathCount key one path is assumed, and it is read with PathNo 0 when PathNo0
            // is also missing.
            var pathCount = ini.GetValue("PathCount", 1);

            // Paths is cleared before reading, so a failed read leaves only the paths read up to
            // that point.
            this.Paths.Clear();
            for (var i = 0; i < pathCount; i++)
            {
                var pathNo = ini.GetValue("PathNo{0}".FormatStr(i), 0);
                var pathPrgInfo = new PathPrgInfos() { PathNo = pathNo };
                if (!pathPrgInfo.Read(ini))
                {
                    return false;
                }

                // A PathNo repeated in the file makes Add throw.
                this.Paths.Add(pathNo, pathPrgInfo);
            }

            return true;
        }

        protected override bool WriteInner(IniBase ini, bool all)
        {
            ini.Section = this.TopSection;
            ini.SetValue("PathCount", this.Paths.Count);
            for (var i = 0; i < this.Paths.Count; i++)
            {
                // The i-th key gives PathNo{i}, the index ReadInner reads back in the same order.
                var path = this.Paths.Keys.ToList()[i];
                ini.SetValue("PathNo{0}".FormatStr(i), this.Paths[path].PathNo);
                // The section is set once before the loop, and the first path write that fails
                // stops the rest.
                if (!this.Paths[path].Write(ini, all))
                {
                    return false;
                }
            }

            return true;
        }

        public override void Validate()
        {
            foreach (var pathInfo in this.Paths)
            {
                pathInfo.Value.Validate();
            }
        }

		public void Validate( MachineMajorType majorType )
		{
            foreach (var pathInfo in this.Paths)
            {
                pathInfo.Value.Validate(majorType);
            }
		}
	}
}
