/*
 * Extracts transfer-robot station, style and task numbers from comment text in NC code. Three
 * regular expressions accept either "@" or McPrgCode.OtherAtStr after ROBOT. They recognise a
 * station-and-style form, a station-and-task form and a style-only form. FindInfoFromComment runs
 * all three on the same comment and merges the numbers they find. Any number left unfound stays
 * TransferRobotScheduleInfo.InvalidNo.
 */
namespace Ralvero.VALVARIO.KMLib.TransferRobots
{
    using System;
    using System.Text.RegularExpressions;
    using Ralvero.Common.Data;
    using Ralvero.VALVARIO.KMLib.Mc;
    using GalleVio.TransferRobots;

    public static class TransferRobotFuncs
    {
        #region Members

        private static string OtherAtStr => McPrgCode.OtherAtStr;

        /// <summary>
        /// Escapes "+" so that the alternative separator is matched literally inside the
        /// alternation instead of acting as a regex quantifier.
        /// </summary>
        private static string OtherAtStrToRegex => (OtherAtStr.Replace("+", "\\+"));

        /// <summary>
        /// (ROBOT@STATION[?]*STYLE[?]) or (ROBOT+STATION[?]*STYLE[?])
        /// </summary>
        private static string RegexStr => $@"\(ROBOT({"@"}|{OtherAtStrToRegex})STATION(\d+)\W*STYLE(\d+)\)";

        /// <summary>
        /// (ROBOT@STYLE[?]) or (ROBOT+STYLE[?])
        /// </summary>
        private static string RegexStrForArm => $@"\(ROBOT({"@"}|{OtherAtStrToRegex})STYLE(\d+)\)";

        /// <summary>
        /// (ROBOT@STATION[?]*TASK[?]) or (ROBOT+STATION[?]*TASK[?])
        /// </summary>
        private static string RegexStrForTransferRobot => $@"\(ROBOT({"@"}|{OtherAtStrToRegex})STATION(\d+)\W*TASK(\d+)\)";

        private static int InvalidNo => TransferRobotScheduleInfo.InvalidNo;

        #endregion

        #region Methods

        /// <summary>
        /// NC Code 의 코멘트로부터 로봇 Station/Style/Task 를 구함.
        /// </summary>
        /// <param name="comment">임의의 문자열.</param>
        /// <returns>발견되면 true. 발견되지 않으면 false.</returns>
        public static (bool isMatched, int staNo, int pN, int taskID) FindInfoFromComment(string comment)
        {
            try
            {
                // All three patterns are tried independently; "(ROBOT@STATION3*STYLE2)" matches
                // only the first and yields (true, 3, 2, InvalidNo).
                var r1 = FindFromTransferArmComment(comment);
                var r2 = FindFromTransferComment(comment);
                var r3 = FindFromArmComment(comment);

                var retStationNo = InvalidNo;
                var retStyleNo = InvalidNo;
                var retTaskNo = InvalidNo;
                if (r1.success)
                {
                    retStationNo = r1.stationNo;
                    retStyleNo = r1.styleNo;
                }

                // When both station forms match, the station number from the task form overwrites
                // the one from the style form, because it is assigned later.
                if (r2.success)
                {
                    retStationNo = r2.stationNo;
                    retTaskNo = r2.taskNo;
                }

                if (r3.success)
                {
                    // A style-only match likewise overwrites a style number taken from the
                    // station-and-style form.
                    retStyleNo = r3.styleNo;
                }

                // Success if any form matched; fields no form supplied remain InvalidNo.
                return (r1.success || r2.success || r3.success, retStationNo, retStyleNo, retTaskNo);
            }
            catch (Exception e)
            {
                // Any exception, such as Regex.Match rejecting a null comment, is passed to
                // App.SetErr and reported as no match.
                App.SetErr(e);
                return (false, InvalidNo, InvalidNo, InvalidNo);
            }
        }

        private static (bool success, int stationNo, int styleNo) FindFromTransferArmComment(string comment)
        {
            // Group 1 captures the separator, and groups 2 and 3 capture the station and style
            // digits.
            var regex = new Regex(RegexStr);
            var match = regex.Match(comment);

            if (match.Success.Not())
            {
                return (false, InvalidNo, InvalidNo);
            }

            if (match.Groups.Count < 4)
            {
                return (false, InvalidNo, InvalidNo);
            }

            // Both groups contain only digits, because the pattern uses \d+.
            var no2 = match.Groups[2].ToString().ToInt();
            var no3 = match.Groups[3].ToString().ToInt();
            return (true, no2, no3);
        }

        private static (bool success, int stationNo, int taskNo) FindFromTransferComment(string comment)
        {
            var regex = new Regex(RegexStrForTransferRobot);
            var match = regex.Match(comment);

            if (match.Success.Not())
            {
                return (false, InvalidNo, InvalidNo);
            }

            if (match.Groups.Count < 4)
            {
                return (false, InvalidNo, InvalidNo);
            }

            // Group 2 is the station number and group 3 the task number.
            var no2 = match.Groups[2].ToString().ToInt();
            var no3 = match.Groups[3].ToString().ToInt();
            return (true, no2, no3);
        }

        private static (bool success, int styleNo) FindFromArmComment(string comment)
        {
            // STYLE must follow the separator directly, so comments containing STATION never match
            // this pattern.
            var regex = new Regex(RegexStrForArm);
            var match = regex.Match(comment);

            if (match.Success.Not())
            {
                return (false, InvalidNo);
            }

            if (match.Groups.Count < 3)
            {
                return (false, InvalidNo);
            }

            // Group 1 is the separator, so the style digits are in group 2.
            var no = match.Groups[2].ToString().ToInt();
            return (true, no);
        }

        #endregion
    }
}
