/*
 * Debug button handlers that drive the shared Program.Service directly to exercise its staff-list,
 * performance-check, DWH search and remote-camera calls. Results go to logs or to count checks
 * with IfFalseThenException. Some handlers start overlapping requests through Skin.Async, and the
 * load handlers wrap calls in Skin.Log or Skin.Progress.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Linq;
using Ralvero.VALVARIO.KMLib;
using Ralvero.VALVARIO.KMLib.Plugin;
using Ralvero.Valvario.KMC.Plugin;
using GalleVio.AzureDb.SearchConditions;
using GalleVio;
using GalleVio.AzureDb;
using GalleVio.Remotes;
using Ralvero.Common;
using Ralvero.Common.UI;
using Ralvero.Common.Data;
using System.Diagnostics;
using GalleVio.McAccidentStatus2;
using GalleVio.ServiceArgses;
using GalleVio.SqlServerModel;

namespace Ralvero.VALVARIO.KMV.Forms
{
    internal partial class DebugForm : DebugFormBase
    {
        private void button100_Click(object sender, EventArgs e)
        {
            // The starting count is the baseline for each check below, so the test holds whatever
            // lists already exist.
            int count = Program.Service.GetAllMcAccident2StaffList().Count;
            // An update with no Id is expected to add a new list, so the count should grow by one.
            Program.Service.UpdateMcAccident2StaffList(new UpdateMcAccident2StaffListArgs()
            {
                StaffList = new McAccident2StaffList()
                {
                    Name = "A班",
                    Staffs = new List<McAccident2StaffInfo>
                    {
                        new McAccident2StaffInfo(){Name = "田中1"},
                        new McAccident2StaffInfo(){Name = "田中2"},
                    }
                },
            });
            var newStaffList = Program.Service.GetAllMcAccident2StaffList();
            (newStaffList.Count == count + 1).IfFalseThenException();
            // The newest list is taken as the one just added, and its server Id is used for the
            // update and the delete.
            var newStaffs = newStaffList.LastOrDefault();
            newStaffs.Staffs.Add(new McAccident2StaffInfo() { Name = "田中3" });
            // Updating the same list with one more staff should not change the number of lists.
            Program.Service.UpdateMcAccident2StaffList(new UpdateMcAccident2StaffListArgs { StaffList = newStaffs });
            (Program.Service.GetAllMcAccident2StaffList().Count == count + 1).IfFalseThenException();
            // Deleting by that Id should return the count to the baseline, which leaves the server
            // as it was.
            Program.Service.DeleteMcAccident2StaffList(new DeleteMcAccident2StaffListArgs { Id = newStaffs.Id });
            (Program.Service.GetAllMcAccident2StaffList().Count == count).IfFalseThenException();
        }

        private void button101_Click(object sender, EventArgs e)
        {
            var defaultConnectionLimit = ServicePointManager.DefaultConnectionLimit;
            // Each lambda captures its own i because foreach declares a fresh variable per
            // iteration.
            foreach (int i in 30.Times())
            {
                // The requests are started without waiting, so they run at the same time as a load
                // test.
                Skin.Async(() =>
                {
                    Skin.Log("ManyRequestTest " + i, () =>
                    {
                        // The Sleep debug action with its time argument holds each request open so
                        // the calls overlap.
                        Program.Service.GetDebugActionStream("Sleep", new List<object> { "0:0:20" });
                    });
                });
            }
        }

        private void button102_Click(object sender, EventArgs e)
        {
            Skin.Log("StartPerformanceCheckTest NetWork", () =>
            {
                // This call's result is not inspected. Only the turnaround check below is checked
                // and logged.
                Program.Service.StartPerformanceCheck(StartPerformanceCheckArgs.CreateForNetworkCheck(Program.Service.ServerInfo.DeveloperDebug));
            });
            Skin.Log("StartPerformanceCheckTest Turnaround", () =>
            {
                var args = StartPerformanceCheckArgs.CreateForTurnaroundCheck(Program.Service.ServerInfo.DeveloperDebug);
                var r = Program.Service.StartPerformanceCheck(args);
                // The null fallback keeps the check's message non-null when joining the errors
                // gives null.
                r.Success.IfFalseThenException(r.Errs.JoinStr(", ") ?? "");
                // Check counts come from the args built by the factory, and the summed times come
                // from the response.
                Program.AddLog($"Count DWH={args.DwhCheckCount} DB={args.DbCheckCount} BLOB={args.BlobCheckCount}", false);
                Program.AddLog($"TimesSum DWH={r.DwhTimes.Sum()} DB={r.DbTimes.Sum()} BLOB={r.BlobTimes.Sum()}", false);
            });
            Program.Service.StartPerformanceCheck(StartPerformanceCheckArgs.CreateForWriteServerLog(new List<string> { "test1", "test2" } ));
        }

        private void button103_Click(object sender, EventArgs e)
        {
            int takeMcCount = 100;
            int limit = 100;
            // The filter is the first takeMcCount machine ids in sorted order, so it is the same
            // set in every run.
            List<string> mcIds = Program.Service.GetMcList(false).ToList(x => x.McId).OrderBy().Take(takeMcCount).ToList();
            Skin.Progress("", arg =>
            {
                foreach (int y in 2000.To(2026))
                {
                    arg.Message = $"CountProcessEnd: {y}";
                    // Each year searches April 1 to June 30 of that year, so the timings compare a
                    // fixed window across years.
                    DateTime fromDate = new DateTime(y, 4, 1);
                    DateTime toDate = new DateTime(y, 6, 30);
                    var condition = new ProcessEndSearchCondition
                    {
                        FromDate = fromDate,
                        ToDate = toDate,
                        SortColumn = "StartDate",
                        McIdFilterEnabled = true,
                        SelectedMcIdList = mcIds,
                        Acending = false,
                    };
                    var tsw = Stopwatch.StartNew();
                    // Only the search call is timed. Paging is limit rows from offset 0.
                    var r = Program.Service.SearchDwhProcessEnd(condition, limit, 0);
                    tsw.Stop();
                    // The comma-separated log line holds the year, the rows returned (at most
                    // limit), the total count and the elapsed seconds.
                    Program.AddLog($"CountProcessEnd: {y},{r.ResultList.Count},{r.Count},{tsw.Elapsed.TotalSeconds}", false);
                }
            });
        }

        private void button104_Click(object sender, EventArgs e)
        {
            // The fallback service is set up first, because the three async calls below start
            // right away.
            Program.Service.InitFallbackService(true, "debug-pc.example", new MachineInfoKey());
            // The three calls run concurrently with no ordering between them.
            Skin.Async(() =>
            {
                Program.Service.NotifyRemoteCameraCapture(new NotifyRemoteCameraCaptureArgs
                {
                    Timing = RemoteCameraTiming.Start,
                    RemoteMcId = "abc"
                });
            });
            Skin.Async(() =>
            {
                Program.Service.GetCallbackNotifications(false, new GetCallbackNotificationsArgs
                {
                    McId = "wqe"
                });
            });
            Skin.Async(() =>
            {
                Program.Service.NotifyRemoteCameraComplete(new NotifyRemoteCameraCompleteArgs
                {
                    TargetMcId = "zzz"
                });
            });
        }

        protected override void Dispose(bool disposing)
        {
            // Designer components are disposed only on an explicit dispose and not from a
            // finalizer.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
