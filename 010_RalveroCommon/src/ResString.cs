using System.Resources;

namespace Ralvero.Common
{
    /// <summary>
    /// Numbered resource strings named "{category}_{no}_{language}", for example "App_4_JP".
    /// </summary>
    public partial class ResString
    {
        public ResString(ResourceManager resourceManager)
        {
            ResourceManager = resourceManager;
        }

        public static string Language { get; set; } = "JP";

        /// <summary>
        /// Name of the fixed-pitch font the texts are drawn with.
        /// </summary>
        public static string FixFontName { get; set; } = "MS Gothic";

        private ResourceManager ResourceManager { get; }

        public string Get(string category, int no, string language = null) => Get(category, no.ToString(), language);

        /// <summary>A resource string named by a word instead of a number ("{category}_{name}_{language}").</summary>
        public string Get(string category, string name, string language = null) => Get(ResourceManager, $"{category}_{name}_{language ?? Language}");

        /// <summary>The string of a table; one missing from it (the tables' texts are not in the tree) answers with its own name, as a placeholder.</summary>
        public static string Get(ResourceManager resourceManager, string name) => resourceManager.GetString(name) ?? name;
    }
}
