/*
 * Identifies a pause cause as a reason plus optional details, whose M-code and auto-run mode
 * refine it. The class is both the item and its own IEqualityComparer, and the object overrides
 * forward to that comparer, so keys work in dictionaries either way. A key without Details counts
 * as equal to a same-reason key whose M-code is int.MinValue, the value used for an unknown
 * M-code. Name and NameNonMCode render the same fields as labels joined by underscores.
 */
namespace Ralvero.VALVARIO.KMLib.Operation
{
	using System;
	using System.Collections.Generic;
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using Ralvero.Common;
	using Ralvero.Common.Data;
	using GalleVio;
	using GalleVio.Data;
	using GalleVio.KaizenApps;

	public class PauseReasonKey : IEqualityComparer<PauseReasonKey>
	{
		PauseReasons m_Reason = PauseReasons.Else;
		public PauseReasons Reason { get { return m_Reason; } set { m_Reason = value; } }
		public PauseFactorDetails Details { get; set; }
		public bool DetailsEnabled { get { return Details != null; } }
		public string InvalidMStr { get { return ResStr(1); } }

		public string Name
		{
			get
			{
				if (DetailsEnabled.Not())
				{
					return m_Reason.Name() + "_" + InvalidMStr;
				}
				else
				{
					List<string> s = new List<string>();
					s.Add(m_Reason.Name());
					if (m_Reason.Equals(PauseReasons.AUTORUNCHANGED))
						if (Details.AutoMode.Equals(McAutoRunMode.Memory).Not())
							s.Add(Details.AutoMode.Name());

					// The M-code part is appended for every reason except AUTORUNCHANGED in a mode
					// other than Memory, which is labelled by reason and mode alone.
					if (m_Reason.Equals(PauseReasons.AUTORUNCHANGED) && Details.AutoMode == McAutoRunMode.Memory
						|| m_Reason.Equals(PauseReasons.AUTORUNCHANGED).Not())
					{
						// The literal M prefix turns 12 into "M12" and 0 into "M0"; int.MinValue
						// has no code, so the invalid-marker resource text is written instead.
						s.Add(Details.MCode.Equals(int.MinValue).Not() ? Details.MCode.ToString("M###0") : InvalidMStr);
					}
					return s.JoinStr("_");
				}
			}
		}

		public string NameNonMCode
		{
			get
			{
				if (DetailsEnabled.Not())
					return m_Reason.Name() ?? "";
				// Builds the same label as Name but without the M-code part, so keys that differ
				// only in M-code share this text.
				List<string> s = new() { m_Reason.Name() };
				if (m_Reason.Equals(PauseReasons.AUTORUNCHANGED)) if (Details.AutoMode.Equals(McAutoRunMode.Memory).Not()) s.Add(Details.AutoMode.Name());
				return s.JoinStr("_");
			}
		}

		public bool Equals(PauseReasonKey x, PauseReasonKey y)
		{
			if (x.Reason.Equals(y.Reason).Not())
				return false;

			if (x.DetailsEnabled.Not() && y.DetailsEnabled.Not())
				return true;

			// When only one side has Details, the pair matches only if that side's M-code is
			// int.MinValue; otherwise the DetailsEnabled check below rejects it.
			if (x.DetailsEnabled.Not())
			{
				if (y.Details.MCode.Equals(int.MinValue))
					return true;
			}
			else if (y.DetailsEnabled.Not())
			{
				if (x.Details.MCode.Equals(int.MinValue))
					return true;
			}

			if (x.DetailsEnabled != y.DetailsEnabled)
				return false;

			// For AUTORUNCHANGED the auto-run mode must match, and the M-code counts only in
			// Memory mode, which mirrors the parts Name shows.
			if (x.Reason.Equals(PauseReasons.AUTORUNCHANGED))
			{
				var xx = x.Details;
				var yy = y.Details;
				if (xx.AutoMode != yy.AutoMode)
					return false;

				if (xx.AutoMode == McAutoRunMode.Memory && xx.MCode != yy.MCode)
					return false;
			}
			else
				if (x.Details.MCode != y.Details.MCode)
				return false;

			return true;
		}

		public int GetHashCode(PauseReasonKey obj)
		{
			if (obj.DetailsEnabled.Not())
				return obj.Reason.GetHashCode();

			if (obj.Reason.Equals(PauseReasons.AUTORUNCHANGED))
			{
				var d = obj.Details;
				// Returns the bare reason hash so that a key with an unknown M-code hashes the same
				// as a key without details, which it equals. Other modes ignore the M-code, so a
				// known one equals an unknown one of the same mode and hashes bare too.
				if (d.AutoMode.Equals(McAutoRunMode.Memory))
					return d.MCode.Equals(int.MinValue) ? obj.Reason.GetHashCode() : (obj.Reason, d.MCode).GetHashCode();
				else
					return obj.Reason.GetHashCode();
			}
			else
				return obj.Details.MCode.Equals(int.MinValue) ? obj.Reason.GetHashCode() : (obj.Reason, obj.Details.MCode).GetHashCode();
		}

		public PauseReasonKey CloneKey()
		{
			// Details is copied through CloneDetails rather than shared by reference, and a null
			// Details stays null.
			PauseReasonKey ret = new();
			ret.Reason = Reason;
			if (Details != null)
				ret.Details = Details.CloneDetails();
			return ret;
		}

		public override bool Equals(object obj) => (obj is PauseReasonKey @key) ? Equals(this, @key) : false;

		public override int GetHashCode() => GetHashCode(this);

		/// <summary>
		/// Looks up entry number no in the OperationSpan resource table; InvalidMStr reads entry 1.
		/// </summary>
		static string ResStr(int no) => App.ResStr.Get("OperationSpan", no);
	}
}
