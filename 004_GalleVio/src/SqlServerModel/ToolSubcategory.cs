/*
 * A tool subcategory row: its number, parent category number, tag, and Japanese and English names,
 * with all text starting empty.
 */
using System.Data.Linq.Mapping;

namespace GalleVio.SqlServerModel
{
    [Table]
    public class ToolSubcategory : PropertiesConfigBase, IToolInfo
    {
        [Column] public int No { get; set; }
        [Column] public int ParentCategoryNo { get; set; }
        [Column] public string Tag { get; set; } = "";
        [Column] public string JapaneseStr { get; set; } = "";
        [Column] public string EnglishStr { get; set; } = "";

        /// <summary>The entry for a tool with no subcategory (No 0).</summary>
        public string GetNameWithTag() => this.NameWithTag(Tag);

        /// <summary>
        /// Gives a new default object on each call: No and ParentCategoryNo 0, all text empty.
        /// </summary>
        public static ToolSubcategory GetNone() => new ToolSubcategory();
    }
}
