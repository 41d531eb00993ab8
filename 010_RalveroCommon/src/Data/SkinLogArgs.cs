/*
 * Holds a log category, a message prefix and a stopwatch. Each AddLog call writes one entry under
 * that category, stamped with the elapsed time.
 */
namespace Ralvero.Common.Data {
    using System.Diagnostics;

    public class SkinLogArgs {
        private string Category {
            get;
        }

        private string Msg {
            get;
        }

        private Stopwatch Stopwatch {
            get;
        }

        internal SkinLogArgs(string category, string msg, Stopwatch stopwatch) {
            Category = category;
            Msg = msg;
            Stopwatch = stopwatch;
        }

        public void AddLog(string msg) {
            // For example, prefix "load", msg "done" and 120 ms elapsed give "load done 120msec".
            Log.Add(Category, string.Format("{0} {1} {2}msec", Msg, msg, Stopwatch.ElapsedMilliseconds), false);
        }
    }
}
