extern alias updater;
using System;
using System.IO;
using System.Reflection;
using updater::McaoUpdate;
using updater::Ralvero.Ixberia_0040822.McaoUpdate;
using updater::Ralvero.VALVARIO.KMLib.AutoVersionUp;
using Xunit;

namespace Ralvero.Tests.Updater
{
    public class UpdateSeqTests : IDisposable
    {
        private readonly string root = Path.Combine(Path.GetTempPath(), "UpdateSeqTests" + Guid.NewGuid().ToString("N"));
        private string Update => Path.Combine(root, "Update");
        private string Target => Path.Combine(root, "Target");
        private string BefoSoft => Path.Combine(root, "BefoSoft");

        public UpdateSeqTests()
        {
            Put(Update, "App.exe", "new");
            Put(Target, "App.exe", "old");
            Put(Update, "same.txt", "same");
            Put(Target, "same.txt", "same");
            Put(Update, "sub/added.txt", "added");
            Put(Update, "Updater/McaoUpdate.exe", "self");
            // Main sets the folders that the retry of a failed copy (KillApps) reads.
            typeof(Program).GetProperty("TargetFolder", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, Target);
        }

        public void Dispose() => Directory.Delete(root, true);

        private static void Put(string dir, string name, string text)
        {
            var path = Path.Combine(dir, name);
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllText(path, text);
        }

        private string Read(string name) => File.ReadAllText(Path.Combine(Target, name));

        [Fact]
        public void UpdateCopiesChangedAndNewFilesAndSkipsUpdater()
        {
            var seq = new UpdateSeq(Target, Update);
            seq.CreateUpdateFileList();
            seq.Update();
            seq.DeleteBackup();
            new UpdateResult { IsFaild = false }.Write(new DirectoryInfo(Target));

            Assert.Equal("new", Read("App.exe"));
            Assert.Equal("added", Read("sub/added.txt"));
            Assert.False(Directory.Exists(Path.Combine(Target, "Updater")));
            Assert.False(Directory.Exists(BefoSoft));
            var result = new UpdateResult { IsFaild = true };
            Assert.True(result.Read(UpdateResult.GetFile(new DirectoryInfo(Target))));
            Assert.False(result.IsFaild);
        }

        [Fact]
        public void FailedUpdateIsRestoredFromBackup()
        {
            // A file where the update needs a folder makes every copy attempt fail.
            Put(Update, "zblk/f.txt", "x");
            Put(Target, "zblk", "file");
            var seq = new UpdateSeq(Target, Update);
            seq.CreateUpdateFileList();

            Assert.ThrowsAny<IOException>(() => seq.Update());
            seq.RewriteBackup();

            Assert.Equal("old", Read("App.exe"));
            Assert.False(Directory.Exists(BefoSoft));
        }
    }
}
