namespace Ralvero.VALVARIO.KMLib.WorkMaterials;
using System.Collections.Generic;
using GalleVio.SqlServerModel;

/// <summary> What the material selection offers: the materials to pick from, their categories and those picked already. </summary>
public class WorkMaterialSelectArgs {
    public List<WorkMaterial> SelectItems { get; set; } = [];
    public List<WorkMaterialCategory> Categories { get; set; } = [];
    public List<WorkMaterial> SelectedMaterialList { get; set; } = [];
}
