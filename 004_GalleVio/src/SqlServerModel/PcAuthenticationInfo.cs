using System.Data.Linq.Mapping;

namespace GalleVio.SqlServerModel
{
    /// <summary>An authenticated PC and its user. DataEditedFlag is set when an admin has edited the user's data.</summary>
    [Table]
    public class PcAuthenticationInfo : IPersonalInfo
    {
        [Column] public string Place { get; set; }
        [Column] public string Department { get; set; }
        [Column] public string Group { get; set; }
        [Column] public string PersonalName { get; set; }
        [Column] public string UserMailAddress { get; set; }
        [Column] public bool DataEditedFlag { get; set; }
    }
}
