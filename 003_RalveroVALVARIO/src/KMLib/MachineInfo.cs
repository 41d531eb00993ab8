/*
 * MachineInfo adds helpers to MachineInfoKey for a location hierarchy that runs Country, Company,
 * Factory, Building, LineName, Name. It orders machines by ordinal comparison level by level.
 * GetParent moves up the hierarchy by blanking the lowest filled level. It derives flags from the
 * McType and CncType strings. Static loaders fetch keys from App.Service and wrap each key through
 * FromInfoKey.
 */
using Ralvero.VALVARIO.MitsubishiCncLib;
using Ralvero.Common.UI;
using Ralvero.VALVARIO.KMLib;
using GalleVio;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text.RegularExpressions;
using Microsoft.VisualBasic;
using Ralvero.Common;
using Ralvero.Common.Data;

namespace Ralvero.VALVARIO.KMLib
{
	/// <summary>機械情報を表すクラス</summary>
	[TypeConverter(typeof(CommentPropertyConverter))]
	public class MachineInfo : MachineInfoKey
	{
		/// <summary>
		/// デフォルトで使用されるキーの選択フィルター
		/// 全対象を選択する。
		/// </summary>
		public static Func<IMachineInfoLite, bool> DefaultSelectFilter { get; set; }
			= (_) => true;

		public MachineInfo()
		{
		}

		public MachineInfo(MachineInfoKey src) :
			base(src)
		{
		}

		/// <summary>
		/// Compares levels from broadest to narrowest, and the first level that differs decides.
		/// For example, with equal Country and Company values "A" and "B", the result is negative
		/// whatever the Factory values are.
		/// </summary>
		public static int CompareMachineInfo(MachineInfo x, MachineInfo y)
		{
			if (x.Country != y.Country)
			{
				return string.CompareOrdinal(x.Country, y.Country);
			}
			else if (x.Company != y.Company)
			{
				return string.CompareOrdinal(x.Company, y.Company);
			}
			else if (x.Factory != y.Factory)
			{
				return string.CompareOrdinal(x.Factory, y.Factory);
			}
			else if (x.Building != y.Building)
			{
				return string.CompareOrdinal(x.Building, y.Building);
			}
			else if (x.LineName != y.LineName)
			{
				return string.CompareOrdinal(x.LineName, y.LineName);
			}
			else
			{
				return string.CompareOrdinal(x.Name, y.Name);
			}
		}

		/// <summary>
		/// Detail: the whole location as <see cref="CompareMachineInfo"/>. Otherwise only Factory,
		/// Building, LineName and Name, the levels a machine's short name shows.
		/// </summary>
		public static Comparison<MachineInfo> GetSortComparison(bool isDetail)
		{
			if (isDetail) return CompareMachineInfo;
			// Computes all four ordinal comparisons, then returns the first non-zero one. If every
			// level matches, FirstOrDefault gives the int default 0, meaning equal.
			return (x, y) => new[]
			{
				string.CompareOrdinal(x.Factory, y.Factory),
				string.CompareOrdinal(x.Building, y.Building),
				string.CompareOrdinal(x.LineName, y.LineName),
				string.CompareOrdinal(x.Name, y.Name),
			}.FirstOrDefault(c => c != 0);
		}

		private Range<int> TorqurChara2EnableRange
			=> new Range<int>(10, 19);

		public CncType CncTypeForFanuc
			=> new CncType(base.CncType);

		/// <summary>
		/// 機種から数字のみ取得
		/// </summary>
		private int McTypeNum()
		{
			// Takes only the leading digits of McType, so "15AB" yields "15" and a value with no
			// leading digits yields "". StrConv with Narrow turns full-width digits into
			// half-width ones so ToInt can read them.
			string input = Strings.StrConv(Regex.Match(this.McType, "^\\d+").Value, VbStrConv.Narrow, 1041);
			return input.ToInt();
		}

		/// <summary>
		/// トルクキャラ２が使用可能かを取得
		/// </summary>
		public bool TorqueChara2Enable
		{
			get
			{
				// Stops a null McType from reaching Regex.Match, which throws on null input.
				if (McType.IsNullOrEmpty()) return false;
				// For example, a McType starting with "15" gives 15, which is then tested against
				// TorqurChara2EnableRange.
				return this.TorqurChara2EnableRange.Contains(McTypeNum());
			}
		}

		public MtType GetMtType()
		{
			return MtTypeMixin.StrToMtType(FocusType);
		}

		public void SetMtType(MtType type)
		{
			this.FocusType = MtTypeMixin.MtTypeToStr(type);
		}

		/// <summary>
		/// 保有企業かのフラグ
		/// </summary>
		public bool IsMyCompany
		{
			get
			{
				return MachineInfoMixIn.IsMyCompany(this);
			}
		}

		/// <summary>
		/// A machine counts as valid when its major type is not virtual and it is not PC-removed. A
		/// disposed machine also counts only while App.CanShowDisposalMachine is set.
		/// </summary>
		public bool IsValidMc
			=> !GalleVio.MachineMajorTypeMixIn.IsVirtual(this.MajorType)
			&& !this.IsPcRemoval()
			&& (App.CanShowDisposalMachine || !this.IsMachineDisposal());

		public static MachineInfo FromInfoKey(MachineInfoKey key)
		{
			// A null key gives null instead of throwing, so the Select in GetMachineInfos passes
			// null entries through.
			if (key == null) return null;
			return new MachineInfo(key);
		}

		public MachineInfoKey ToInfoKey()
		{
			// The cast selects the MachineInfoKey copy constructor, so the result is a plain key
			// rather than a MachineInfo.
			return new MachineInfoKey((MachineInfoKey)this);
		}

		/// <summary>
		/// 一つ上の階層レベルの機械情報を取得
		/// </summary>
		public MachineInfo GetParent()
		{
			// Works on a copy and clears only the lowest non-blank level. For example, with Name
			// blank and LineName "L1", only LineName becomes "". When every level is blank, the
			// copy comes back unchanged.
			MachineInfo retValue = new MachineInfo();
			retValue.CopyFrom(this);

			if (retValue.Name.IsNullOrWhiteSpace() == false)
			{
				retValue.Name = "";
			}
			else if (retValue.LineName.IsNullOrWhiteSpace() == false)
			{
				retValue.LineName = "";
			}
			else if (retValue.Building.IsNullOrWhiteSpace() == false)
			{
				retValue.Building = "";
			}
			else if (retValue.Factory.IsNullOrWhiteSpace() == false)
			{
				retValue.Factory = "";
			}
			else if (retValue.Company.IsNullOrWhiteSpace() == false)
			{
				retValue.Company = "";
			}
			else if (retValue.Country.IsNullOrWhiteSpace() == false)
			{
				retValue.Country = "";
			}
			return retValue;
		}

		public bool ValidMcId
		{
			get
			{
				return this.McId.IsNullOrWhiteSpace() == false;
			}
		}

		public static List<MachineInfo> GetMachineInfos(bool myCompanyOnly = false, bool enableOnly = true)
		{
			return App.Service
				.GetMcInfos(myCompanyOnly, enableOnly, false, false)
				.Select(MachineInfo.FromInfoKey)
				.ToList();
		}

		public static MachineInfo GetMachineInfo(string mcID)
		{
			return MachineInfo.FromInfoKey(App.Service.GetMcInfo(mcID));
		}

		public ProductType MitsubishiProductType
			=> this.CncType.Split('|').First().ToEnum(ProductType.Unknone);
	}
}
