using System;
using System.IO;
using System.Linq;
using System.Reflection;
using GalleVio.AzureDb;
using GalleVio.SqlServerModel;
using Newtonsoft.Json.Linq;
using Ralvero.Common.UI;
using Ralvero.VALVARIO.KMV;
using Ralvero.VALVARIO.KMV.Forms;
using Xunit;

namespace Ralvero.Tests.KMV
{
    /// <summary>The developer's debug screen, its buttons clicked in the started viewer against the server stand-in.</summary>
    [Collection("Viewer")]
    public class DebugFormTests
    {
        readonly ViewerFixture _viewer;
        public DebugFormTests(ViewerFixture viewer) { _viewer = viewer; }

        // The button's click handler, as the designer wires it (a button of a form that is not shown takes no click).
        static void Click(DebugForm form, string button)
        {
            try { typeof(DebugForm).GetMethod(button + "_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, EventArgs.Empty }); }
            catch (TargetInvocationException ex) { System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(ex.InnerException).Throw(); }
        }

        // The staff-list button creates a list, edits it in place and deletes it, checking the count at each step.
        [Fact]
        public void TheStaffListRoundTripEndsWhereItBegan()
        {
            using var form = new DebugForm();
            Click(form, "button100");
            Assert.Empty(Program.Service.GetAllMcAccident2StaffList());
        }

        // The threshold button raises the first maintenance step and the last system-down step and stores them.
        [Fact]
        public void TheOperationRateThresholdsAreRaisedAndStored()
        {
            var threshold = new OperationRateThreshold();
            threshold.Values[OperationRateValueType.Operation_MaintenanceSaveTime] = new OperationRateThresholdItems { Items = { new() { Max = 10 }, new() { Max = 20 } } };
            threshold.Values[OperationRateValueType.SystemDownTime] = new OperationRateThresholdItems { Items = { new() { Max = 30 }, new() { Max = 40 } } };
            Program.Service.UpdateOperationRateThresholds(threshold);
            using var form = new DebugForm();

            Click(form, "button55");

            var stored = Program.Service.GetOperationRateThresholds();
            Assert.Equal(new[] { 11.0, 20 }, stored[OperationRateValueType.Operation_MaintenanceSaveTime].Items.Select(x => x.Max));
            Assert.Equal(new[] { 30.0, 41 }, stored[OperationRateValueType.SystemDownTime].Items.Select(x => x.Max));
        }

        // The forced PC authentication runs the authentication anew (the stand-in's login is an internal master, so the
        // PC authenticates itself) and keeps the new key in the settings.
        [Fact]
        public void TheForcedPcAuthenticationKeepsANewKey()
        {
            var before = Program.EditedConfig.EncryptedPcAuthenticationInfo;
            using var form = new DebugForm();
            // An error box (the authentication failed) is closed; the timer stops with the test.
            using var errorBox = ViewerFixture.AnswerMsgBox(MsgBoxButtons.OK);

            Click(form, "button53");

            Assert.NotEqual(before, Program.EditedConfig.EncryptedPcAuthenticationInfo);
            Assert.False(string.IsNullOrEmpty(Program.EditedConfig.EncryptedPcAuthenticationInfo));
        }

        // A fixed debug action asks the server for the records of its key and writes them to a file on the desktop.
        [Fact]
        public void ADebugActionIsWrittenToTheDesktop()
        {
            _viewer.Server.Store.Put("CrcReject", "r1", new JObject { ["McId"] = "mc-crc" });
            var file = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Desktop), "KOM-MICS_DebugAction", "CrcReject.txt");
            File.Delete(file);
            using var form = new DebugForm();

            Click(form, "button18");

            Assert.Contains("mc-crc", File.ReadAllText(file));
            File.Delete(file);
        }

        // The accident button adds an accident with two documents, edits, reads back and searches it, checking each step.
        [Fact]
        public void TheAccidentRoundTripPassesItsChecks()
        {
            using var form = new DebugForm();
            Click(form, "button99");
        }
    }
}
