using System.Collections.Generic;
using System.Linq;
using Ralvero.Common.Data;

namespace Ralvero.Common.UI
{
    /// <summary>
    /// Filter settings of a CheckedTreeView: whether the filter is shown, its text, whether the
    /// text is pinned for the next time, and the history of texts applied (oldest first).
    /// </summary>
    public class CheckedTreeViewFilterConfig : ConfigBase
    {
        private const int HistoryMax = 10;

        public bool Use { get; set; }
        public string Text { get; set; } = "";
        public bool Pin { get; set; }
        public bool PinEnabled { get; set; } = true;
        public bool HistoryEnabled { get; set; } = true;
        private List<string> History { get; set; } = new List<string>();

        public List<string> GetHistory() => this.History.ToList();

        /// <summary>
        /// Moves the text to the newest end of the history; an empty text is not kept. Only the
        /// newest HistoryMax texts stay.
        /// </summary>
        public void AddHistory(string text)
        {
            if (string.IsNullOrEmpty(text)) { return; }
            this.History.Remove(text);
            this.History.Add(text);
            if (this.History.Count > HistoryMax) { this.History.RemoveRange(0, this.History.Count - HistoryMax); }
        }

        private IniFlow<CheckedTreeViewFilterConfig> Flow
        {
            get
            {
                var flow = new IniFlow<CheckedTreeViewFilterConfig>(this);
                flow.Add(x => x.Use, false);
                flow.Add(x => x.Text, "");
                flow.Add(x => x.Pin, false);
                flow.Add(x => x.PinEnabled, true);
                flow.Add(x => x.HistoryEnabled, true);
                flow.Add(x => x.History, new List<string>());
                return flow;
            }
        }

        protected override bool ReadInner(IniBase ini) => this.Flow.Read(ini);

        protected override bool WriteInner(IniBase ini, bool all) => this.Flow.Write(ini, all);
    }
}
