/*
 * Holds shared helpers: random numbers drawn from one locked Random, and open, save and folder
 * dialogs that take extension lists and a starting path and return the chosen path, or null when
 * cancelled. The extensions become a dialog filter through ToFilter, and the starting path is
 * split into folder and file by SetInitialPath before the dialog opens. FileDialogMixIn runs the
 * same dialogs for FileInfo and DirectoryInfo values, turning a null start into an empty path and
 * a chosen path back into an info object.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace Ralvero.Common {
    public static partial class Utils {
        /// <summary>
        /// One instance is shared by every caller, so each use is made inside a lock on it, because
        /// Random is not thread-safe.
        /// </summary>
        private static readonly Random _Random = new Random();

        /// <summary>
        /// Random.Next excludes max: GetRandom(1, 6) gives 1 to 5.
        /// </summary>
        public static int GetRandom(int min, int max) {
            lock (_Random) return _Random.Next(min, max);
        }

        public static short GetRandom(short min, short max) => (short)GetRandom((int)min, (int)max);

        /// <summary>count values spread at random over range (Min to Max).</summary>
        public static T[] GetRandoms<T>(int count, Data.Range<T> range) where T : struct, IComparable<T> {
            // Both bounds go through double, so T must be a numeric type that Convert handles in
            // both directions.
            double min = Convert.ToDouble(range.Min), max = Convert.ToDouble(range.Max);
            var ret = new T[count];
            lock (_Random) {
                // Each value is Min plus a fraction below 1 of the span. Convert.ChangeType rounds
                // for integer T, so with Min 0 and Max 10 a draw of 9.6 becomes 10.
                for (int i = 0; i < count; i++) ret[i] = (T)Convert.ChangeType(min + (max - min) * _Random.NextDouble(), typeof(T));
            }
            return ret;
        }

        /// <summary>"xlsx" -> "xlsx files|*.xlsx"; "*" or "" -> every file.</summary>
        private static string ToFilter(IEnumerable<string> exts) {
            // Leading '*' and '.' are removed, so "*.csv", ".csv" and "csv" all give "csv". A null
            // entry becomes empty, and an empty entry switches to the catch-all filter.
            var list = exts.Select(x => (x ?? "").TrimStart('*', '.')).ToList();
            // An empty list or any empty extension gives one all-files entry. Otherwise each
            // extension yields a label and pattern pair, so {"csv","txt"} gives
            // "csv|*.csv|txt|*.txt".
            if (list.Count == 0 || list.Any(x => x.Length == 0)) return "*.*|*.*";
            return string.Join("|", list.Select(x => x + "|*." + x));
        }

        /// <summary>
        /// The short overloads start with no initial path and require the chosen file to exist.
        /// </summary>
        public static string SelectReadFile(IWin32Window owner, string ext) => SelectReadFile(owner, new[] { ext }, "", true);
        public static string SelectReadFile(IWin32Window owner, IList<string> exts) => SelectReadFile(owner, exts, "", true);
        public static string SelectReadFile(IWin32Window owner, string ext, string initialPath, bool checkFileExists) => SelectReadFile(owner, new[] { ext }, initialPath, checkFileExists);

        /// <summary>Path chosen in an open-file dialog starting at initialPath; null when cancelled.</summary>
        public static string SelectReadFile(IWin32Window owner, IList<string> exts, string initialPath, bool checkFileExists) {
            using (var dialog = new OpenFileDialog { Filter = ToFilter(exts), CheckFileExists = checkFileExists }) {
                SetInitialPath(dialog, initialPath);
                return dialog.ShowDialog(owner) == DialogResult.OK ? dialog.FileName : null;
            }
        }

        public static string SelectWriteFile(IWin32Window owner, string ext, string defaultPath) => SelectWriteFile(owner, new[] { ext }, defaultPath);

        /// <summary>Path chosen in a save-file dialog starting at defaultPath; null when cancelled.</summary>
        public static string SelectWriteFile(IWin32Window owner, IList<string> exts, string defaultPath) {
            using (var dialog = new SaveFileDialog { Filter = ToFilter(exts), OverwritePrompt = true }) {
                SetInitialPath(dialog, defaultPath);
                return dialog.ShowDialog(owner) == DialogResult.OK ? dialog.FileName : null;
            }
        }

        /// <summary>
        /// A null or empty path leaves the dialog's own defaults in place.
        /// </summary>
        private static void SetInitialPath(FileDialog dialog, string path) {
            if (string.IsNullOrEmpty(path)) return;
            // A trailing slash or an existing directory is taken as the folder to open in, with no
            // file name proposed.
            if (path.EndsWith("\\") || path.EndsWith("/") || Directory.Exists(path)) {
                dialog.InitialDirectory = path;
            } else {
                // Any other path is treated as a file: "C:\data\out.csv" opens in "C:\data" with
                // "out.csv" filled in, whether or not that file exists.
                dialog.InitialDirectory = Path.GetDirectoryName(path);
                dialog.FileName = Path.GetFileName(path);
            }
        }
    }

    public static partial class FileDialogMixIn {
        /// <summary>The file chosen in an open-file dialog starting at file; null when cancelled.</summary>
        public static FileInfo SelectReadFile(this FileInfo file, IWin32Window owner, IList<string> exts, bool checkFileExists) {
            // A null file becomes an empty start path, so the dialog opens at its default place.
            var path = Utils.SelectReadFile(owner, exts, file?.FullName ?? "", checkFileExists);
            return path == null ? null : new FileInfo(path);
        }

        public static FileInfo SelectReadFile(this FileInfo file, IWin32Window owner, string ext, bool checkFileExists) => file.SelectReadFile(owner, new[] { ext }, checkFileExists);

        /// <summary>The file chosen in a save-file dialog proposing file; null when cancelled.</summary>
        public static FileInfo SelectWriteFile(this FileInfo file, IWin32Window owner, IList<string> exts) {
            var path = Utils.SelectWriteFile(owner, exts, file?.FullName ?? "");
            return path == null ? null : new FileInfo(path);
        }

        public static FileInfo SelectWriteFile(this FileInfo file, IWin32Window owner, string ext) => file.SelectWriteFile(owner, new[] { ext });

        /// <summary>Path chosen in a save-file dialog proposing defaultPath; null when cancelled.</summary>
        public static string SelectWriteFile(this IWin32Window owner, string ext, string defaultPath) => Utils.SelectWriteFile(owner, ext, defaultPath);

        /// <summary>The folder chosen in a folder dialog starting at dir; null when cancelled.</summary>
        public static DirectoryInfo SelectDir(this DirectoryInfo dir, IWin32Window owner) {
            // A null dir leaves SelectedPath empty. On OK the chosen path is wrapped as a new
            // DirectoryInfo.
            using (var dialog = new FolderBrowserDialog { SelectedPath = dir?.FullName ?? "" }) {
                return dialog.ShowDialog(owner) == DialogResult.OK ? new DirectoryInfo(dialog.SelectedPath) : null;
            }
        }
    }
}
