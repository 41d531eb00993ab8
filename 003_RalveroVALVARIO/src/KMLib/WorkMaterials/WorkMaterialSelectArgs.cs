using System.Collections.Generic;
using GalleVio.SqlServerModel;

namespace Ralvero.VALVARIO.KMLib.WorkMaterials
{
    /// <summary>What the work-material choice offers (the materials and their categories) and what is chosen already.</summary>
    public class WorkMaterialSelectArgs
    {
        public List<WorkMaterial> SelectedMaterialList { get; set; } = new List<WorkMaterial>();
        public List<WorkMaterial> SelectItems { get; set; } = new List<WorkMaterial>();
        public List<WorkMaterialCategory> Categories { get; set; } = new List<WorkMaterialCategory>();
    }
}
