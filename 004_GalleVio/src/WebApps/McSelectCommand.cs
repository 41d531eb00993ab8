/*
 * Defines the data exchanged for machine selection and a crane inspection record, each passable as
 * a hex string. DataContractSerializer turns the object into bytes, ToHexStr encodes them, and
 * FromHexStr reverses both steps. The contract names and namespace are fixed in the attributes, so
 * the serialized form does not follow the CLR namespace. McSelectArgs carries the title, selection
 * mode, preselected machine ids, allowed machine types and a filter, while McSelectResult returns
 * success, chosen ids and the filter. CraneInspectionConfig and McSelectFilter also derive from
 * ConfigBase and store their fields through an IniFlow.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Runtime.Serialization;

using Ralvero.Common;
using Ralvero.Common.Data;
using Microsoft.Win32;

namespace GalleVio.WebApps
{
	[DataContract(Name = "CraneInspectionConfig", Namespace = "http://schemas.datacontract.org/2004/07/GalleVio.WebApps")]
	public class CraneInspectionConfig : ConfigBase
	{
		[DataMember]
		public DateTime Date { get; set; }
		[DataMember]
		public String Inspector { get; set; } = "";
		[DataMember]
		public String Mail { get; set; } = "";

		private IniFlow<CraneInspectionConfig> Flow { get {
			var flow = new IniFlow<CraneInspectionConfig>(this);
			// The default date is today at midnight, taken when the flow is built, which happens
			// on each read or write.
			flow.Add(x => x.Date, DateTime.Now.Date, false);
			flow.Add(x => x.Inspector, "");
			flow.Add(x => x.Mail, "");
			return flow; } }
		protected override bool ReadInner(IniBase ini) { return Flow.Read(ini); }
		protected override bool WriteInner(IniBase ini, bool all) { return Flow.Write(ini, all); }

		public String ToHexStr() { return new DataContractSerializer<CraneInspectionConfig>().GetBytes(this).ToHexStr(); }
		public static CraneInspectionConfig FromHexStr(String hexStr) { return new DataContractSerializer<CraneInspectionConfig>().GetObject(hexStr.HexStrToBytes()); }
	}

	[DataContract(Name = "McSelectArgs", Namespace = "http://schemas.datacontract.org/2004/07/GalleVio.WebApps")]
	public class McSelectArgs
	{
		[DataMember]
		public String Title { get; set; } = "";
		[DataMember]
		public bool IsMultiSelect { get; set; }
		[DataMember]
		public bool IsMyCompanyOnly { get; set; }
		[DataMember]
		public List<String> SelectedMcIds { get; set; } = new List<String>();
		[DataMember]
		public List<MachineMajorType> ValidTypes { get; set; } = new List<MachineMajorType>();




		[DataMember]
		public McSelectFilter Filter { get; set; } = new McSelectFilter();
		[DataMember]
		public bool IsFirst { get; set; }


		/// <summary>
		/// Only the hex round trip is available here, since McSelectArgs does not derive from
		/// ConfigBase and has no INI form.
		/// </summary>
		public String ToHexStr(){ return new DataContractSerializer<McSelectArgs>().GetBytes(this).ToHexStr(); }
		public static McSelectArgs FromHexStr(String hexStr){ return new DataContractSerializer<McSelectArgs>().GetObject(hexStr.HexStrToBytes()); }

	}
	[DataContract(Name = "McSelectFilter", Namespace = "http://schemas.datacontract.org/2004/07/GalleVio.WebApps")]
	public class McSelectFilter : ConfigBase
	{
		[DataMember]
		public String Text { get; set; } = "";
		[DataMember]
		public bool Pin { get; set; }
		[DataMember]
		public List<String> History { get; set; } = new List<String>();

		/// <summary>
		/// Only Text, Pin and History are in the INI flow, the same three members as the data
		/// contract.
		/// </summary>
		protected override bool ReadInner(IniBase ini) { return Flow.Read(ini); }
		protected override bool WriteInner(IniBase ini, bool all) { return Flow.Write(ini, all); }
		private IniFlow<McSelectFilter> Flow { get {
			var flow = new IniFlow<McSelectFilter>(this);
			flow.Add(x => x.Text, "");
			flow.Add(x => x.Pin, false);
			flow.Add(x => x.History, new List<String>());
			return flow; } }

	}

	[DataContract(Name = "McSelectResult", Namespace = "http://schemas.datacontract.org/2004/07/GalleVio.WebApps")]
	public class McSelectResult
	{
		[DataMember]
		public bool Success { get; set; }
		[DataMember]
		public List<String> SelectedMcIds { get; set; } = new List<String>();
		[DataMember]
		public McSelectFilter Filter { get; set; } = new McSelectFilter();

		public String ToHexStr() { return new DataContractSerializer<McSelectResult>().GetBytes(this).ToHexStr(); }
		public static McSelectResult FromHexStr(String hexStr) { return new DataContractSerializer<McSelectResult>().GetObject(hexStr.HexStrToBytes()); }

	}
}
