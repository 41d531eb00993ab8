/*
 * Line-level diff built on the diff-match-patch package. Call LinesToChars first, then diff_main
 * on the two char strings, then CharsToLines with the same lines list. That last step turns each
 * diff's text back into whole lines.
 */
extern alias dmp;
using System;
using System.Collections.Generic;
using System.Linq;
using Ralvero.VALVARIO.KMLL.PrgDiffFuncs;

namespace Ralvero.COMPONENTSLib.DiffFuncs
{
    /// <summary>
    /// 差分の1区間 (operation and its text)
    /// </summary>
    public class Diff
    {
        public Operation operation;
        public string text;
    }

    /// <summary>
    /// Line diff over the diff-match-patch package: lines are mapped to characters, diffed, and mapped back.
    /// </summary>
    public class DiffMatchPatch
    {
        private class Dmp : dmp::DiffMatchPatch.diff_match_patch
        {
            /// <summary>
            /// The subclass exists only to expose the package's protected diff_linesToChars.
            /// </summary>
            public object[] LinesToChars(string text1, string text2) => diff_linesToChars(text1, text2);
        }

        private readonly Dmp _dmp = new Dmp();

        public (string chars1, string chars2, List<string> lines) LinesToChars(string text1, string text2)
        {
            var r = _dmp.LinesToChars(text1, text2);
            return ((string)r[0], (string)r[1], (List<string>)r[2]);
        }

        /// <summary>
        /// The operation is converted by enum name, so Operation needs the same member names as the
        /// package's enum, or Enum.Parse throws. The false argument turns off the line-mode
        /// speedup.
        /// </summary>
        public List<Diff> diff_main(string text1, string text2)
            => _dmp.diff_main(text1, text2, false).Select(d => new Diff { operation = (Operation)Enum.Parse(typeof(Operation), d.operation.ToString()), text = d.text }).ToList();

        public void CharsToLines(List<Diff> diffs, List<string> lines)
        {
            foreach (var d in diffs)
                d.text = string.Concat(d.text.Select(c => lines[c]));
        }
    }
}
