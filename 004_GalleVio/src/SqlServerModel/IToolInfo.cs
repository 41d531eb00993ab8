namespace GalleVio.SqlServerModel
{
    /// <summary>An entry of the tool master tables (category, subcategory, substrate, manufacturer).</summary>
    public interface IToolInfo
    {
        string JapaneseStr { get; set; }
        string EnglishStr { get; set; }
    }

    public static class IToolInfoMixIn
    {
        /// <summary>The name in the display language (ResString.Language).</summary>
        public static string GetName(this IToolInfo info) => Ralvero.Common.ResString.Language == "EN" ? info.EnglishStr : info.JapaneseStr;

        /// <summary>"name_[tag]" as the tool Excel writes it; "" for an entry without a tag (the none entry).</summary>
        public static string NameWithTag(this IToolInfo info, string tag) => string.IsNullOrEmpty(tag) ? "" : info.GetName() + "_[" + tag + "]";

        public static bool NameEquals(this IToolInfo info, string name) => info.JapaneseStr == name || info.EnglishStr == name;
    }
}
