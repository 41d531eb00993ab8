/*
 * Filters machine operations by the data attributes that other users share with the logged-in
 * user, and keeps the cached attribute, share and all-data-share lists on App up to date. Init
 * starts three five-minute TimerWork jobs (two optional) that refresh those caches, and Term
 * cancels them. CheckOperationAttribute reads the share cache through GetValidAttributeIds to
 * decide which program-execution operations stay visible and which are turned into idling time.
 * UpdateDataAttributeComplete is raised only after the attribute list has been reloaded from the
 * connected service.
 */
namespace Ralvero.VALVARIO.KMLib.DataAttributes;

using System;
using System.Collections.Generic;
using System.Linq;
using Ralvero.Common.Data;
using GalleVio;
using GalleVio.SqlServerModel;
using Operation;

public static class DataAttributeMng {
    /// <summary>
    /// Starts with an empty delegate so it can be invoked without a null check even when nothing
    /// has subscribed.
    /// </summary>
    public static event EventHandler UpdateDataAttributeComplete = delegate { };

    public static List<DataAttributeInfo> MyAttributeList => App.MyAttributeList;
    public static List<ShareAttributeInfo> MyShareList => App.MyShareList;

    public static TimerWork? AttributeUpdateWork { get; set; }
    public static TimerWork? ShareUpdateWork { get; set; }
    public static TimerWork? AllDataShareUpdateWork { get; set; }

    /// <summary>
    /// Returns a new list, but it holds the same Operation objects, so any masking also changes the
    /// caller's items in place.
    /// </summary>
    public static List<Operation> CheckOperationAttribute(MachineInfoKey mcInfo,
            List<Operation> ops) {
        List<Operation> results = [];
        if (App.DoServer) {
            return [.. ops];
        }

        if (mcInfo.IsMyCompany()) {
            return [.. ops];
        }
        // Collects the attribute ids that shared entries grant for the machine's edit user.
        var validIds = GetValidAttributeIds(mcInfo.EditUser);

        if (App.AllDataShareUsers.Any(x => x.EqualsIgnoreCase(mcInfo.EditUser))) {
            return [.. ops];
        }

        // Holds the CutBeginDate of each program-execution operation kept so far, so only earlier
        // or current operations count.
        List<DateTime> processedList = [];
        foreach (var op in ops) {
            if (op.Type.IsPrgExec()) {
                // A -1 attribute keeps the operation visible whatever ids are granted; otherwise
                // at least one attribute must be among the granted ids.
                if (!op.DataAttribute.Contains(-1) &&
                    !op.DataAttribute.Any(x => validIds.Contains(x))) {
                    op.Type = OperationType.Idling;
                    op.MainPrgName = "";
                    op.PrgName = "";
                    op.ProcessName = "";
                    op.SubProcessName = "";
                    op.VolumeCount = 0;
                    op.ValueCountUp = false;
                } else {
                    processedList.Add(op.CutBeginDate);
                }
            }
            // Example: a kept execution at 10:00 lets a later attribute-0 operation at 10:00 keep
            // ValueCountUp, but an attribute-0 operation listed before it loses it.
            if (op.DataAttribute.Contains(0) &&
                !processedList.Any(x => x == op.CutBeginDate)) {
                op.ValueCountUp = false;
            }

            results.Add(op);
        }
        return results;
    }

    public static void Init(bool enabledShareUpdate = false,
            bool enabledAllDataShareUpdate = false) {
        // Refreshes the attribute list every five minutes; the share and all-data-share refreshes
        // run only when their flags are set.
        AttributeUpdateWork = new TimerWork(TimeSpan.FromMinutes(5), true, () => {
            UpdateDataAttributes();
        });
        if (enabledShareUpdate) {
            ShareUpdateWork = new TimerWork(TimeSpan.FromMinutes(5), true,
                UpdateShareInfo);
        }
        if (enabledAllDataShareUpdate) {
            AllDataShareUpdateWork = new TimerWork(TimeSpan.FromMinutes(5), true,
                UpdateAllDataShareUsers);
        }
    }

    public static void Term() {
        AttributeUpdateWork?.CancelAndWait(5000);
        ShareUpdateWork?.CancelAndWait(5000);
        AllDataShareUpdateWork?.CancelAndWait(5000);
    }
    public static void UpdateAllDataShareUsers() {
        // Keeps share entries whose User2 matches the login id in any case and collects the
        // distinct User1 names.
        App.AllDataShareUsers = App.Service.GetAllDataShareList()
            .Where(x => x.User2.EqualsIgnoreCase(App.WebApiConfig.LoginId))
            .Select(x => x.User1)
            .Distinct().ToList();
    }
    public static void UpdateAllInfos() {
        UpdateDataAttributes();
        UpdateShareInfo();
        UpdateAllDataShareUsers();
    }

    public static void UpdateDataAttributes(
        List<DataAttributeInfo>? offlineList = null) {
        // An offline list is copied in first; when the service is connected it is replaced right
        // away by the server's list.
        if (offlineList != null) {
            App.MyAttributeList = [.. offlineList];
        }
        lock (MyAttributeList) {
            // Returns early without raising UpdateDataAttributeComplete, so an offline-only load
            // fires no event.
            if (!App.Service.IsConnected) {
                return;
            }

            App.MyAttributeList = App.Service.GetDataAttributeInfos();
        }
        UpdateDataAttributeComplete(null, EventArgs.Empty);
    }
    public static void UpdateShareInfo() {
        lock (MyShareList) {
            if (!App.Service.IsConnected) {
                return;
            }

            App.MyShareList = App.Service.GetDataShareList();
        }
    }

    private static List<int> GetValidAttributeIds(string mcUser) {
        List<int> workList = [];
        foreach (var a in MyShareList) {
            // User1 is stored encrypted and is decrypted with the upper-cased login id as the key
            // before the case-insensitive comparison.
            var user1 = a.User1.Decrypto(App.WebApiConfig.LoginId.ToUpper());
            if (user1.EqualsIgnoreCase(mcUser)) {
                workList.Add(a.TargetAttributeId);
            }
        }
        return workList.Distinct().ToList();
    }
}
