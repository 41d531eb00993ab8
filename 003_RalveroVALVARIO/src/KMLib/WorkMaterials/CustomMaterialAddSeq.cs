/*
 * Drives a modal dialog for adding a custom work material and checks the entry against materials
 * already in the database. Show copies the material list into a new sequence object and hands it
 * to MaterialAddForm, which reads the list helpers, edits CurrentMaterial, and calls CheckMaterial
 * before AddMaterial.
 */
namespace Ralvero.VALVARIO.KMLib.WorkMaterials;
using System;
using System.Collections.Generic;
using System.Linq;
using Ralvero.Common.Data;
using Ralvero.Common.UI;
using GalleVio.SqlServerModel;

public class CustomMaterialAddSeq {
    public static bool Show(List<WorkMaterial> dbList,
        List<WorkMaterialCategory> dbCategoryList) {
        var seq = new CustomMaterialAddSeq {
            DbMaterialList = [.. dbList],
            DbCategory = dbCategoryList,
        };
        // Returns true only when the dialog closes with an OK result.
        return new MaterialAddForm { Seq = seq }.ShowDialogAndDispose().IsOk();
    }

    public List<WorkMaterial> DbMaterialList { get; set; } = [];
    public List<WorkMaterialCategory> DbCategory { get; set; }
    public WorkMaterial CurrentMaterial { get; set; } = new() {
        SetAutoMaterialCodeDisable = true,
    };

    internal List<string> StandardList() => GetAddEmptyList(DbMaterialList.Select(x => x.Standard));
    internal List<string> GroupList() => GetAddEmptyList(DbMaterialList.Select(x => x.Group));
    internal List<string> CategoryList() => GetAddEmptyList(DbMaterialList.Select(x => x.Category));

    private List<string> GetAddEmptyList(IEnumerable<string> baseList) {
        // The empty string goes first, and Distinct keeps first occurrences, so ["A", "", "A"]
        // becomes ["", "A"].
        List<string> results = [""];
        results.AddRange(baseList);
        return results.Distinct().ToList();
    }

    public (bool result, string messages) CheckMaterial() {
        // Returns the first failing rule's resource text; an empty name is reported before a
        // duplicate.
        if (CurrentMaterial.Name.IsNullOrEmpty()) {
            return (false, ResStr(1));
        }
        if (DbMaterialList.Any(x => x.EqualsMaterial(CurrentMaterial))) {
            return (false, ResStr(2));
        }
        return (true, "");
    }

    public bool AddMaterial() {
        try {
            App.Service.AddCustomWorkMaterial(CurrentMaterial);
            return true;
        } catch (Exception e) { App.SetErr(e); return false; }
    }
    private static string ResStr(int no) => App.ResStr.Get(nameof(CustomMaterialAddSeq), no);
}
