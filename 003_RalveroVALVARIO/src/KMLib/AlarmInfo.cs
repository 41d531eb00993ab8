/*
 * Holds one alarm record: its start and end, the alarm details for each target type, its own copy
 * of the machine info, and part, program and tool text fields that default to empty strings.
 */
using Ralvero.Common.Data;
using GalleVio;
using GalleVio.AzureDb;
using Ralvero.VALVARIO.KMLib.ToolRelated;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Ralvero.VALVARIO.KMLib
{
    /// <summary>
    /// データベースのカラム構成と一致したクラス
    /// </summary>
    public class AlarmInfo
    {
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }

        /// <summary>
        /// The constructor fills this with one AlarmDetails for each value from
        /// AlarmTargetTypeMixin.GetAll().
        /// </summary>
        public Dictionary<AlarmTargetType, AlarmDetails> Details { get; } = new Dictionary<AlarmTargetType, AlarmDetails>();

        //machine Info
        public MachineInfo NcInfo { get; } = new MachineInfo();

        public string PartsName { get; set; } = "";
        public string PartsNum { get; set; } = "";
        public string ProcessName { get; set; } = "";
        public string MainProgramNo { get; set; } = "";
        public string ProgramNo { get; set; } = "";
        public string ToolNo { get; set; } = "";
        public string ToolName { get; set; } = "";

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public AlarmInfo(MachineInfo info)
        {
            // Fills its own MachineInfo from info through CopyFrom, so the caller's object is not
            // the one stored.
            NcInfo.CopyFrom(info);
            Details.Initialize(AlarmTargetTypeMixin.GetAll(), _ => new AlarmDetails());
        }

        /// <summary>
        /// Left out of XML and data-contract serialization; reads the NC entry that the constructor
        /// created.
        /// </summary>
        [NonDb]
        [XmlIgnore]
        [IgnoreDataMember]
        public AlarmDetails NcAlarm
        {
            get
            {
                return Details[AlarmTargetType.NC];
            }
        }

        /// <summary>
        /// Works like NcAlarm, for the Ai entry.
        /// </summary>
        [NonDb]
        [XmlIgnore]
        [IgnoreDataMember]
        public AlarmDetails AiAlarm
        {
            get
            {
                return Details[AlarmTargetType.Ai];
            }
        }
    }
}
