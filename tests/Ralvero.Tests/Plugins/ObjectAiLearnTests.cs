using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using GalleVio;
using GalleVio.SqlServerModel;
using Ralvero.Common.UI;
using Ralvero.VALVARIO.ObjectAiLearnPlugin;
using Ralvero.Tests.KMV;
using Xunit;

namespace Ralvero.Tests.Plugins
{
    [Collection("Viewer")]
    public class ObjectAiLearnTests
    {
        private readonly ViewerFixture _viewer;

        public ObjectAiLearnTests(ViewerFixture viewer) => _viewer = viewer;

        // A gray 64 x 48 JPEG, as bytes: libgdiplus' JPEG encoder fails in a process where OpenCV's native library
        // (the IA tests) is loaded.
        private static readonly byte[] Jpeg = Convert.FromBase64String("/9j/4AAQSkZJRgABAQAAAQABAAD/2wBDABALDA4MChAODQ4SERATGCgaGBYWGDEjJR0oOjM9PDkzODdASFxOQERXRTc4UG1RV19iZ2hnPk1xeXBkeFxlZ2P/wAALCAAwAEABAREA/8QAFQABAQAAAAAAAAAAAAAAAAAAAAH/xAAUEAEAAAAAAAAAAAAAAAAAAAAA/9oACAEBAAA/AIAAAAAAAAAAAAAAAD//2Q==");

        private string Folder(int jpegs)
        {
            var dir = Directory.CreateDirectory(Path.Combine(_viewer.Dir, "upload" + Guid.NewGuid().ToString("N"))).FullName;
            for (var i = 0; i < jpegs; i++)
            {
                File.WriteAllBytes(Path.Combine(dir, $"img{i}.jpg"), Jpeg);
            }
            File.WriteAllText(Path.Combine(dir, "notes.txt"), "not an image");
            return dir;
        }

        /// <summary>
        /// A new project's upload (after the user confirms the count): the project is saved on the server, each JPEG sent with
        /// its size and a thumbnail; the project manager then finds it with its images.
        /// </summary>
        [Fact]
        public void UploadSavesTheNewProjectAndItsImages()
        {
            var seq = new NewProjectSeq();
            seq.Project.ProjectName = "brackets";

            var folder = Folder(2);
            ViewerFixture.AnswerMsgBox(MsgBoxButtons.OK);
            seq.UploadFiles(new UploadConfig { FolderPath = folder });

            var manage = new ManageProjectSeq { Project = new ObjectAiLearnProjectConfig { ProjectId = seq.Project.ProjectId } };
            manage.RefreshAll();
            Assert.Equal("brackets", manage.Project.ProjectName);
            Assert.Equal(2, manage.Project.ImageCount);
            Assert.True(manage.UncompletedAnnotation);
            Assert.Equal(new[] { "img0.jpg", "img1.jpg" }, manage.Images.Select(x => Path.GetFileName(x.LocalFilePath)).OrderBy(x => x));
            using var image = manage.GetImage(manage.Images[0]);
            Assert.Equal(new Size(64, 48), image.Size);
            Assert.True(manage.GetThumb(manage.Images[0]).Width > 1);
        }

        /// <summary>A folder without images is refused, and a count the user declines cancels, both before the project is saved.</summary>
        [Fact]
        public void NoImagesOrADeclinedCountSaveNothing()
        {
            var seq = new NewProjectSeq();

            Assert.ThrowsAny<Exception>(() => seq.UploadFiles(new UploadConfig { FolderPath = Folder(0) }));
            ViewerFixture.AnswerMsgBox(MsgBoxButtons.Cancel);
            Assert.ThrowsAny<Exception>(() => seq.UploadFiles(new UploadConfig { FolderPath = Folder(1) }));

            Assert.False(seq.Project.IsSaved);
            Assert.Null(seq.Project.ProjectId);
        }
    
        /// <summary>The menu item's start screen: New project opens the project window and closes the menu.</summary>
        [Fact]
        public void MenuOpensTheNewProjectWindow()
        {
            MenuForm.ShowMenu();
            var menu = Application.OpenForms.OfType<MenuForm>().Last();

            ((Button)menu.Controls.Find("btnNewProject", true).Single()).PerformClick();

            Assert.False(menu.Visible);
            var window = Application.OpenForms.OfType<LearningForm>().Last();
            Assert.True(window.Visible);
            window.Close();
        }

        /// <summary>Learning a saved project files the run on the server and shows its result window.</summary>
        [Fact]
        public void StartLearningFilesTheRunAndShowsItsResult()
        {
            var seq = new NewProjectSeq();
            seq.Project.ProjectName = "gauges";
            seq.SaveProject();

            seq.StartLearning();

            var run = Ralvero.VALVARIO.KMV.Program.Service.GetObjectAiLearnResults(new GalleVio.ServiceArgses.GetObjectAiLearnResultsArgs { ProjectIds = { seq.Project.ProjectId } }).Single();
            Assert.Equal(ObjectAiLearnState.Learning, run.State);
            var shown = Application.OpenForms.OfType<ResultForm>().Last();
            Assert.Equal(seq.Project.ProjectId, ((GalleVio.ServiceArgses.ObjectAiLearnResult)shown.Controls.OfType<PropertyGrid>().Single().SelectedObject).ProjectId);
            shown.Close();
        }
    }
}
