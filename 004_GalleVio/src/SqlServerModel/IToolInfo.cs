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

        public static bool NameEquals(this IToolInfo info, string name) => info.JapaneseStr == name || info.EnglishStr == name;
    }
}
