using System.Collections.Generic;
using System.Data.Linq.Mapping;
using System.Linq;

namespace GalleVio.SqlServerModel
{
    [Table]
    public class ToolManufacture : PropertiesConfigBase, IToolInfo
    {
        [Column] public int Id { get; set; }
        [Column] public string TagStr { get; set; } = "";
        [Column] public string JapaneseStr { get; set; } = "";
        [Column] public string EnglishStr { get; set; } = "";

        /// <summary>The entry for a tool with no manufacturer (Id 0).</summary>
        public string GetNameWithTag() => this.NameWithTag(TagStr);

        public static ToolManufacture GetNone() => new ToolManufacture();

        /// <summary>Id of the manufacturer whose tag or name is <paramref name="value"/>; <paramref name="defaultId"/> when none is.</summary>
        public static int GetIdFromList(List<ToolManufacture> list, string value, int defaultId) =>
            list?.FirstOrDefault(x => x.TagStr == value || x.NameEquals(value))?.Id ?? defaultId;
    }
}
