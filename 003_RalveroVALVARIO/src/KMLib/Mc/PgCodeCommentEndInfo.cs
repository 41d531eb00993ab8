/*
 * Detects end-of-program comments. Brackets are stripped and the text is trimmed, then arc welder
 * machines match the single marker in FanucRobotEndComment, while all other types match either
 * entry in EndComments. HasEndComment and EndCommentBlocks are plain holders that this class never
 * sets.
 */
using System.Collections.Generic;
using System.Linq;
using Ralvero.Common.Data;
using GalleVio;

namespace Ralvero.VALVARIO.KMLib.Mc
{
    public class PgCodeCommentEndInfo
    {
        public bool HasEndComment { get; set; }
        public List<int> EndCommentBlocks { get; set; } = new List<int>();

        /// <summary>
        /// A new list is built on each access, so changing the returned list does not change later
        /// results.
        /// </summary>
        public static List<string> EndComments => new List<string>
        {
            "@END",
            "+AT+END"
        };

        public static string FanucRobotEndComment => "DEKIDAKA";

        public static bool CheckEndComment(List<string> comments, MachineMajorType mcInfoMajorType)
        {
            // An empty list, or one with only blank entries, returns false without scanning.
            if (comments.Any().Not() || comments.All(x => x.IsNullOrWhiteSpace()))
                return false;

            foreach (var comment in comments)
            {
                var stripComment = comment.RemoveBracket("(");
                if (stripComment.IsNullOrWhiteSpace())
                    continue;

                if (mcInfoMajorType == MachineMajorType.ArcWelder)
                {
                    // The comparison is exact and case-sensitive after trimming.
                    stripComment = stripComment.Trim();
                    if (stripComment == FanucRobotEndComment)
                        return true;
                }
                else
                {
                    if (EndComments.Contains(stripComment.Trim()))
                        return true;
                }

            }

            return false;
        }
    }
}
