/*
 * FileInfo and DirectoryInfo helpers that build sibling paths, pick a free file name, move with
 * optional overwrite and delete a directory only when it is present.
 */
using System.IO;

namespace Ralvero.Common.Data
{
    public static partial class FileInfoMixIn
    {
        public static byte[] ReadAllBytes(this FileInfo file) => File.ReadAllBytes(file.FullName);

        public static string NameWithoutExtension(this FileInfo file) => Path.GetFileNameWithoutExtension(file.Name);

        /// <summary>
        /// Keeps the directory and replaces the whole name, extension included.
        /// </summary>
        public static FileInfo ChangeName(this FileInfo file, string name) => new FileInfo(Path.Combine(file.DirectoryName, name));

        /// <summary>
        /// The file itself when it does not exist yet, else the first free "name (n).ext".
        /// </summary>
        public static FileInfo ToUniqueName(this FileInfo file)
        {
            var name = Path.GetFileNameWithoutExtension(file.Name);
            var result = file;
            // Checks directories too, since a folder with the same name also blocks the path;
            // every candidate is built from the original name: report.txt, report (2).txt, report
            // (3).txt.
            for (var i = 2; result.Exists || Directory.Exists(result.FullName); i++)
                result = file.ChangeName($"{name} ({i}){file.Extension}");
            return result;
        }

        public static void MoveTo(this FileInfo file, FileInfo destination) => file.MoveTo(destination.FullName);

        public static void MoveTo(this FileInfo file, FileInfo destination, bool overwrite)
        {
            // Without overwrite, an existing destination makes the move throw.
            if (overwrite && destination.Exists)
                destination.Delete();
            file.MoveTo(destination.FullName);
        }
    }

    public static partial class DirectoryInfoMixIn
    {
        public static FileInfo GetFile(this DirectoryInfo dir, string name) => new FileInfo(Path.Combine(dir.FullName, name));

        public static void DeleteIfExists(this DirectoryInfo dir, bool recursive)
        {
            // Refresh drops any cached state so that Exists reflects the disk as it is now.
            dir.Refresh();
            if (dir.Exists)
                dir.Delete(recursive);
        }
    }
}
