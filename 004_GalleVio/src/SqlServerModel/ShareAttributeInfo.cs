using System.Data.Linq.Mapping;

namespace GalleVio.SqlServerModel
{
    /// <summary>データ共有の1件: User1 (共有元) の属性 TargetAttributeId を User2 と共有する。</summary>
    public class ShareAttributeInfo
    {
        [Column] public string User1 { get; set; } = "";
        [Column] public string User2 { get; set; } = "";
        [Column] public int TargetAttributeId { get; set; }
    }
}
