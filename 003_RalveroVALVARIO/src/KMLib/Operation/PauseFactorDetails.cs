/*
 * Holds the M code, run state and auto-run mode behind a pause, with copying, field-by-field
 * comparison and a pipe-joined text form.
 */
using System;
using System.Collections.Generic;
using Ralvero.Common.Data;

namespace Ralvero.VALVARIO.KMLib.Operation
{
    public class PauseFactorDetails
    {
        /// <summary>
        /// Sentinel meaning no M code; it is also the default for MCode.
        /// </summary>
        public const int InvalidMcodeNum = int.MinValue;

        public int MCode { get; set; } = InvalidMcodeNum;

        public McRunState RunState { get; set; }

        public McAutoRunMode AutoMode { get; set; }

        /// <summary>
        /// Returns a new instance, so later changes to either object do not affect the other.
        /// </summary>
        public PauseFactorDetails CloneDetails()
        {
            return new PauseFactorDetails
            {
                MCode = this.MCode,
                RunState = this.RunState,
                AutoMode = this.AutoMode,
            };
        }

        /// <summary>
        /// A null target is never equal; otherwise all three fields must match.
        /// </summary>
        public bool DetailsEquals(PauseFactorDetails target)
        {
            if (target == null)
            {
                return false;
            }

            if (!this.MCode.Equals(target.MCode))
            {
                return false;
            }

            if (!this.RunState.Equals(target.RunState))
            {
                return false;
            }

            if (!this.AutoMode.Equals(target.AutoMode))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Joins the fields with "|" in MCode, RunState, AutoMode order; with no M code set, the
        /// first part reads -2147483648.
        /// </summary>
        public string ToStr()
        {
            return new List<string>()
            {
                this.MCode.ToString(),
                this.RunState.ToString(),
                this.AutoMode.ToString(),
            }
            .JoinStr("|");
        }
    }
}
