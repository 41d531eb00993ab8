using System.Linq;

namespace Ralvero.VALVARIO.KMLib.ToolRelated
{
    /// <summary>
    /// Turns a program's tool comment into a tool: the first tool category of Infos whose name
    /// appears in the comment. A comment that names no category gives null.
    /// </summary>
    public static class ProcessToolConverter
    {
        public static ToolInfos Infos { get; set; } = new ToolInfos();

        public static Tool CommentToTool(string comment, MtType mtType)
        {
            var category = Infos.ToolCategories.FirstOrDefault(c =>
                (c.JapaneseStr != "" && comment.Contains(c.JapaneseStr)) ||
                (c.EnglishStr != "" && comment.Contains(c.EnglishStr)));
            if (category == null) return null;
            return new Tool { Name = comment, ToolCategory = category.No };
        }
    }
}
