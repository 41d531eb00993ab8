using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using Ralvero.VALVARIO.KMVL.GoogleSearch;

namespace Ralvero.VALVARIO.KMV
{
    public static class ViewerPluginMngMixIn
    {
        /// <summary>
        /// Opens the web search of the first keyword set in the browser (the sets are ordered most
        /// precise first); title names the search in the log.
        /// </summary>
        public static void ShowWebWithFindFirstUrlByGoogleSearch(this ViewerPluginMng mng, List<List<string>> keywordsList, string title)
        {
            var keywords = keywordsList?.FirstOrDefault();
            if (keywords == null)
            {
                return;
            }
            var url = GoogleSearchHelper.CreateSearchUrl(keywords);
            Program.AddLog(title, url);
            Process.Start(url);
        }
    }
}
