/*
 * Runs the updater's entry point end to end against throwaway folders. Each test gets a fresh temp
 * root with an Update and a Target folder. It calls the updater's non-public Main through
 * reflection, then checks the files in Target, the update result file and the arguments a small
 * compiled program received when it was started again. The constructor must lay out the files and
 * build Prog.exe before any RunUpdater call, and Dispose removes the whole root afterwards. Exit
 * code 0 is expected on success and 1 on a failed update.
 */
extern alias updater;
using System;
using System.CodeDom.Compiler;
using System.IO;
using System.Reflection;
using System.Threading;
using Microsoft.CSharp;
using updater::Ralvero.Ixberia_0040822.McaoUpdate;
using updater::Ralvero.VALVARIO.KMLib.AutoVersionUp;
using Xunit;

namespace Ralvero.Tests.Updater
{
    public class UpdateSeqTests : IDisposable
    {
        /// <summary>
        /// The GUID suffix gives every test instance its own root, so no test sees another's files.
        /// </summary>
        private readonly string root = Path.Combine(Path.GetTempPath(), "UpdateSeqTests" + Guid.NewGuid().ToString("N"));
        private string Update => Path.Combine(root, "Update");
        private string Target => Path.Combine(root, "Target");
        private string BefoSoft => Path.Combine(root, "BefoSoft");

        public UpdateSeqTests()
        {
            // App.exe differs between the two folders, same.txt is identical in both, and
            // sub/added.txt exists only in Update; the tests check what ends up in Target.
            Put(Update, "App.exe", "new");
            Put(Target, "App.exe", "old");
            Put(Update, "same.txt", "same");
            Put(Target, "same.txt", "same");
            Put(Update, "sub/added.txt", "added");
            // This Updater subfolder exists only in Update; the success test expects no Updater
            // folder in Target afterwards.
            Put(Update, "Updater/McaoUpdate.exe", "self");
            // The program the updater starts again: it writes the arguments it gets beside itself.
            var built = new CSharpCodeProvider().CompileAssemblyFromSource(new CompilerParameters { GenerateExecutable = true, OutputAssembly = Path.Combine(Target, "Prog.exe") },
                "class P { static void Main(string[] a) { System.IO.File.WriteAllText(System.AppDomain.CurrentDomain.BaseDirectory + \"/started.txt\", string.Join(\" \", a)); } }");
            // Without a built Prog.exe nothing writes started.txt, so Started would wait out its
            // polling and return null.
            Assert.False(built.Errors.HasErrors);
        }

        /// <summary>
        /// The recursive delete removes Update, Target, Logs and any BefoSoft folder in one step.
        /// </summary>
        public void Dispose() => Directory.Delete(root, true);

        private static void Put(string dir, string name, string text)
        {
            var path = Path.Combine(dir, name);
            // Creates intermediate folders such as sub, Manual or Updater, so names containing a
            // slash can be written.
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllText(path, text);
        }

        private string Read(string name) => File.ReadAllText(Path.Combine(Target, name));

        // The README's line: update folder, target folder, program, a process id that is gone, log folder.
        private int RunUpdater(string program = "Prog.exe") => (int)typeof(Program).GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static)
            .Invoke(null, new object[] { new[] { Update, Target, program, int.MaxValue.ToString(), Path.Combine(root, "Logs") } });

        // The arguments the started program got (it runs on its own, so it is waited for).
        private string Started()
        {
            var file = Path.Combine(Target, "started.txt");
            // Polls at most 100 times, 100 ms apart (about 10 seconds), until started.txt exists
            // and is non-empty, because the file can appear before its text is written.
            for (var i = 0; i < 100 && !(File.Exists(file) && File.ReadAllText(file) != ""); i++) Thread.Sleep(100);
            return File.Exists(file) ? File.ReadAllText(file) : null;
        }

        private bool ResultIsFailed()
        {
            var result = new UpdateResult();
            // Read must succeed; otherwise the test fails here instead of reporting a status.
            Assert.True(result.Read(UpdateResult.GetFile(new DirectoryInfo(Target))));
            return result.IsFaild;
        }

        [Fact]
        public void UpdateCopiesChangedAndNewFilesAndStartsTheProgramAgain()
        {
            Assert.Equal(0, RunUpdater());

            Assert.Equal("new", Read("App.exe"));
            Assert.Equal("added", Read("sub/added.txt"));
            Assert.False(Directory.Exists(Path.Combine(Target, "Updater")));
            Assert.False(Directory.Exists(BefoSoft));
            Assert.False(ResultIsFailed());
            Assert.Equal("/FileAssoc /Updated", Started());
        }

        [Fact]
        public void UnchangedManualPageIsKeptWhenTheManualFolderIsReplaced()
        {
            Put(Update, "Manual/same.txt", "same");
            Put(Target, "Manual/same.txt", "same");
            Put(Update, "Manual/changed.txt", "new");
            Put(Target, "Manual/changed.txt", "old");

            Assert.Equal(0, RunUpdater());

            Assert.Equal("same", Read("Manual/same.txt"));
            Assert.Equal("new", Read("Manual/changed.txt"));
        }

        [Fact]
        public void ProgramWithDotsInItsNameIsStartedAgain()
        {
            // The copy keeps Prog.exe's code under a dotted name, so it still writes started.txt
            // beside itself in Target.
            File.Copy(Path.Combine(Target, "Prog.exe"), Path.Combine(Target, "Ralvero.Prog.exe"));

            Assert.Equal(0, RunUpdater("Ralvero.Prog.exe"));

            Assert.Equal("/FileAssoc /Updated", Started());
        }

        [Fact]
        public void FailedUpdateIsRestoredFromBackupAndStartsTheProgramAgain()
        {
            // A file where the update needs a folder makes every copy attempt fail.
            Put(Update, "zblk/f.txt", "x");
            Put(Target, "zblk", "file");

            // The updater returns 1 here, yet the asserts below expect the old App.exe to be back
            // and the program to be started again.
            Assert.Equal(1, RunUpdater());

            Assert.Equal("old", Read("App.exe"));
            Assert.False(Directory.Exists(BefoSoft));
            Assert.True(ResultIsFailed());
            Assert.Equal("/FileAssoc /Updated", Started());
        }
    }
}
