/*
 * Checks the remote camera plug-in's image-judge settings against the viewer fixture's server
 * store. Each test writes machines and settings through the service, then drives the plug-in's
 * viewer hooks, menus, copy and delete sequence or chip detection page, and reads the outcome back
 * from the service or from the open forms. A message box answer is queued with AnswerMsgBox before
 * the call that raises the box. Each test uses its own machine id (RC1, RC2 and so on) on the
 * shared fixture, so their records stay apart.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using GalleVio;
using GalleVio.ServiceArgses;
using GalleVio.SqlServerModel;
using Ralvero.Common.UI;
using Ralvero.VALVARIO.KMLL.Configs;
using Ralvero.VALVARIO.RemoteCameraPlugin;
using Ralvero.VALVARIO.RemoteCameraPlugin.ChipDetections;
using Ralvero.Tests.KMV;
using Xunit;
using KmvProgram = Ralvero.VALVARIO.KMV.Program;

namespace Ralvero.Tests.Plugins
{
    /// <summary>
    /// Tests in the same xUnit collection share one ViewerFixture and never run in parallel with
    /// each other.
    /// </summary>
    [Collection("Viewer")]
    public class RemoteCameraTests
    {
        /// <summary>
        /// Only the server is kept; the viewer's service and forms are reached through static
        /// members.
        /// </summary>
        private readonly GalleVioServer.Server _server;

        public RemoteCameraTests(ViewerFixture viewer) => _server = viewer.Server;

        /// <summary>Camera machine mcId with tool-wear settings named names on the server.</summary>
        private static List<ToolWearConfig> PutToolWear(string mcId, params string[] names)
        {
            // Registers the machine with the remote camera enabled; the name "<mcId> lathe" is the
            // text the settings grid later shows in its first column.
            KmvProgram.Service.SetEditMcList(new List<MachineInfoKey> { new MachineInfoKey { McId = mcId, Name = mcId + " lathe", IsRemoteCameraEnabled = true } });
            // Ids take the form mcId-index, so "T1 wear" and "T2 wear" on RC1 become RC1-0 and
            // RC1-1, with update dates a minute apart; every setting starts with judging enabled.
            var configs = names.Select((x, i) => new ToolWearConfig { Id = mcId + "-" + i, McId = mcId, Name = x, JudgeEnabled = true, UpdateDate = DateTimeOffset.Now.AddMinutes(i) }).ToList();
            KmvProgram.Service.UpdateToolWearConfigs(new UpdateToolWearConfigArgs { Configs = configs });
            return configs;
        }

        /// <summary>
        /// Reads the settings back from the server, so the tests see what was stored rather than
        /// the sequence's own list.
        /// </summary>
        private static List<ToolWearConfig> Stored(string mcId) => KmvProgram.Service.GetToolWearConfigs(new GetToolWearConfigArgs { McIds = new List<string> { mcId } });

        /// <summary>
        /// The viewer's hook: the tool-wear window opens with the machine selected, its settings listed and the one asked for
        /// in edit; closing it then asks first (No keeps the window); on close the selection stays.
        /// </summary>
        [Fact]
        public void EditImageJudgeConfigOpensTheSettingForEdit()
        {
            var configs = PutToolWear("RC1", "T1 wear", "T2 wear");

            // configs[1].Id is RC1-1, the second setting, so the window must open with that one in
            // edit.
            new ViewerPlugin().EditImageJudgeConfig("RC1", ImageJudgeType.ToolWear, configs[1].Id);

            // The window is found by its type name, and Last picks the one opened most recently.
            var form = Application.OpenForms.Cast<Form>().Last(x => x.GetType().Name == "ConfigForm");
            var grid = AllControls(form).OfType<DataGridView>().First();
            // Column 1 holds the setting names, listed in the order they were stored.
            Assert.Equal(new[] { "T1 wear", "T2 wear" }, grid.Rows.Cast<DataGridViewRow>().Select(x => (string)x.Cells[1].Value));
            Assert.Equal("RC1 lathe", grid.Rows[0].Cells[0].Value);
            // The list grid is expected to be hidden while the requested setting is in edit.
            Assert.False(grid.Visible);
            // Close raises the confirmation, so the answer is queued first; No stops the close,
            // and the form stays visible.
            ViewerFixture.AnswerMsgBox(MsgBoxButtons.No);
            form.Close();
            Assert.True(form.Visible);
            ViewerFixture.AnswerMsgBox(MsgBoxButtons.Yes);
            form.Close();
            Assert.False(form.Visible);
            // The plug-in's static Config still lists the machine after the window has closed.
            Assert.Contains("RC1", ViewerPlugin.Config.McIds);
        }

        /// <summary>
        /// Flattens depth-first, each control followed by its descendants, so controls nested
        /// inside containers are found too.
        /// </summary>
        private static IEnumerable<Control> AllControls(Control c) => c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(AllControls(x)));

        /// <summary>A copy is stored disabled beside its original; deleting asks first and a No keeps the setting.</summary>
        [Fact]
        public void CopyIsStoredDisabledAndDeleteAsksFirst()
        {
            var original = PutToolWear("RC2", "T5 wear")[0];
            // CreateObj picks the sequence for the judge type; for Blank it throws (see the next
            // test).
            var seq = ConfigSeqBase.CreateObj(ImageJudgeType.ToolWear);
            seq.Config.McIds.Add("RC2");
            // Loads the settings of the machines in Config.McIds, so the machine has to be added
            // before this call.
            seq.RefreshConfigs();

            // The original has judging enabled, but its stored copy must have it disabled.
            var copyId = seq.Copy(original.Id);

            Assert.False(Stored("RC2").Single(x => x.Id == copyId).JudgeEnabled);
            // The copy is listed directly after its original.
            Assert.Equal(new[] { original.Id, copyId }, seq.Configs.Select(x => x.Id));
            ViewerFixture.AnswerMsgBox(MsgBoxButtons.No);
            // A No answer makes Delete throw, and both settings remain on the server.
            Assert.ThrowsAny<Exception>(() => seq.Delete(copyId));
            Assert.Equal(2, Stored("RC2").Count);
            ViewerFixture.AnswerMsgBox(MsgBoxButtons.Yes);
            seq.Delete(copyId);
            Assert.Equal(new[] { original.Id }, Stored("RC2").Select(x => x.Id));
        }

        /// <summary>A result asked for a setting that is not there is refused; only AI alarm, tool wear and chip detection have windows.</summary>
        [Fact]
        public void UnknownSettingAndTypeAreRefused()
        {
            PutToolWear("RC3", "T1 wear");

            // No setting has the id "missing", so the result hook throws.
            Assert.ThrowsAny<Exception>(() => new ViewerPlugin().ShowImageJudgeResult("RC3", ImageJudgeType.ToolWear, "missing"));
            Assert.ThrowsAny<Exception>(() => ConfigSeqBase.CreateObj(ImageJudgeType.Blank));
        }
    
        /// <summary>With a machine to reach, the menu item opens the plug-in's menu, whose tool-wear button opens that settings window.</summary>
        [Fact]
        public void MenuItemOpensTheMenuAndItsSettingsWindows()
        {
            PutToolWear("RC5", "T1 wear");

            // The plug-in offers exactly one menu item, and it belongs to the edit-setting
            // category.
            var item = Assert.Single(new ViewerPlugin().GetMenuItems());
            Assert.Equal(Ralvero.VALVARIO.KMLib.MenuCategory.EditSetting, item.Category);
            item.Action();

            var menu = Application.OpenForms.OfType<MenuForm>().Last();
            var buttons = AllControls(menu).OfType<Ralvero.VALVARIO.KMLib.Controls.KmButton>().ToList();
            Assert.Equal(3, buttons.Count);
            // The count taken before the click proves the button opens exactly one new settings
            // window.
            var before = Application.OpenForms.Cast<Form>().Count(x => x.GetType().Name == "ConfigForm");
            buttons[1].PerformClick();
            var window = Application.OpenForms.Cast<Form>().Last(x => x.GetType().Name == "ConfigForm");
            Assert.Equal(before + 1, Application.OpenForms.Cast<Form>().Count(x => x.GetType().Name == "ConfigForm"));
            window.Close();
            menu.Close();
        }
    
        /// <summary>The viewer's result hook for an AI alarm: a learned one shows the server's result, one still learning only a message.</summary>
        [Fact]
        public void AiAlarmResultOnlyOnceLearned()
        {
            PutToolWear("RC6");
            // AA1 carries the learned state and AA2 the learning state; only AA1 gets a stored
            // result.
            var learned = new ImageAiAlarmConfig { Id = "AA1", McId = "RC6", Name = "spindle", State = ImageAiAlarmLeanState.学習完了 };
            var learning = new ImageAiAlarmConfig { Id = "AA2", McId = "RC6", Name = "door", State = ImageAiAlarmLeanState.学習中 };
            KmvProgram.Service.UpdateImageAiAlarmConfigs(new UpdateImageAiAlarmConfigArgs { Configs = new List<ImageAiAlarmConfig> { learned, learning } });
            _server.Store.Put("ImageAiAlarmResult", "AA1", Newtonsoft.Json.Linq.JObject.FromObject(new GetImageAiAlarmResultResult()));
            string shown = null;
            bool IsResult(Form f) => f.Controls.OfType<PropertyGrid>().Any(x => x.SelectedObject is GetImageAiAlarmResultResult);

            // Once a result form appears, the handler captures the text of its only label and then
            // closes the form.
            ViewerFixture.WhenShown<Form>(f => { shown = f.Controls.OfType<Label>().Single().Text; f.Close(); }, IsResult);
            new ViewerPlugin().ShowImageJudgeResult("RC6", ImageJudgeType.AiAlarm, "AA1");
            // The result window's label ends with the setting's name.
            Assert.EndsWith("spindle", shown);

            // For a setting still learning, only a message box appears, answered OK, and no result
            // form stays open.
            ViewerFixture.AnswerMsgBox(MsgBoxButtons.OK);
            new ViewerPlugin().ShowImageJudgeResult("RC6", ImageJudgeType.AiAlarm, "AA2");
            Assert.DoesNotContain(Application.OpenForms.Cast<Form>(), IsResult);
        }

        /// <summary>
        /// The chip detection page runs the pipeline the build places beside the viewer on the base and test photos: three chips
        /// more than the one edge of the base are 300 %, and the base's edge count goes into the setting.
        /// </summary>
        [Fact]
        public void ChipDetectionPageAnalyzesThePhotos()
        {
            // Copies the pipeline file from the viewer project's Debug build output into the
            // running viewer's Resources folder, overwriting any copy already there.
            Directory.CreateDirectory(Path.Combine(KmvProgram.ExePath, "Resources"));
            File.Copy(Path.Combine(ViewerFixture.RepoDir(), "029_RalveroVALVARIOKMV", "bin", "Debug", "Resources", "ChipDetection.db"), Path.Combine(KmvProgram.ExePath, "Resources", "ChipDetection.db"), true);
            // Each photo is a 100 x 100 black PNG with one white 20 x 20 square at (10, 10); each
            // chip adds a white 5 x 5 square on row 60, so three chips sit at x = 50, 60 and 70.
            byte[] Photo(int chips)
            {
                using var bmp = new Bitmap(100, 100);
                using (var g = Graphics.FromImage(bmp))
                {
                    g.Clear(Color.Black);
                    g.FillRectangle(Brushes.White, 10, 10, 20, 20);
                    for (var i = 0; i < chips; i++) g.FillRectangle(Brushes.White, 50 + i * 10, 60, 5, 5);
                }
                using var ms = new MemoryStream();
                bmp.Save(ms, ImageFormat.Png);
                return ms.ToArray();
            }
            _server.Store.Put("PhotoFile", "CB", new Newtonsoft.Json.Linq.JObject { ["McId"] = "RC7", ["PhotoId"] = "CB", ["Bytes"] = Photo(0) });
            _server.Store.Put("PhotoFile", "CT", new Newtonsoft.Json.Linq.JObject { ["McId"] = "RC7", ["PhotoId"] = "CT", ["Bytes"] = Photo(3) });
            var edit = (ChipDetectionEditSeq)ConfigSeqBase.CreateObj(ImageJudgeType.ChipDetection).EditSeq;
            edit.New("RC7");
            edit.Config.BasePhotoId = "CB";
            edit.Config.TestPhotoId = "CT";
            // The area covers the whole photo, so the square and every chip fall inside it.
            edit.Config.AreaRect = new Rectangle(0, 0, 100, 100);
            edit.Config.EdgeThreshold1 = 128;

            using var form = new Form();
            // The page index is looked up by page type; after Show the assertions read the results
            // directly, with no further call.
            form.Controls.Add(edit.CreatePage(edit.GetPages().FindIndex(x => x.pageType == typeof(ChipDetectionPage))));
            form.Show();

            // The base photo has one edge and the test photo three chips more, so 3 / 1 × 100 =
            // 300.
            Assert.Equal(300, edit.NgCountPer);
            Assert.Equal(new[] { 1 }, edit.Config.BaseEdgeCounts);
            Assert.Equal(5, edit.AnalyzeImages.Count);
        }
    }
}
