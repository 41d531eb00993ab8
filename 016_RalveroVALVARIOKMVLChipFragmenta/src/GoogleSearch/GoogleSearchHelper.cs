using System;
using System.Collections.Generic;
using System.Linq;

namespace Ralvero.VALVARIO.KMVL.GoogleSearch
{
    /// <summary>The web searches for a tool's documents.</summary>
    public static class GoogleSearchHelper
    {
        /// <summary>
        /// The keyword sets that look for a tool's PDF, the most precise first; null when the tool
        /// has no model number to search for.
        /// </summary>
        public static List<List<string>> CreateKeywordsForToolPdf(string modelNo, string maker)
        {
            if (string.IsNullOrWhiteSpace(modelNo))
            {
                return null;
            }

            var ret = new List<List<string>>();
            if (!string.IsNullOrWhiteSpace(maker))
            {
                ret.Add(new List<string> { maker.Trim(), modelNo.Trim(), "pdf" });
            }
            ret.Add(new List<string> { modelNo.Trim(), "pdf" });
            return ret;
        }

        /// <summary>Whether the web search is offered here; the tree names no country where it is not.</summary>
        public static bool IsWebSearchableCountry() => true;

        /// <summary>The search page of Google for one keyword set.</summary>
        public static string CreateSearchUrl(IEnumerable<string> keywords) =>
            "https://www.google.com/search?q=" + Uri.EscapeDataString(string.Join(" ", keywords.Where(x => !string.IsNullOrEmpty(x))));
    }
}
