/*
 * Saves the displayed message type, the selected message types and one condition object per
 * message type. The constructor fills Conditions from HistoryDataSearchHelper.GetAllConditions.
 * Reading and writing then walk that dictionary, switching the INI section to each key's name
 * before handling its condition. McIds gathers machine IDs from the selected types whose
 * conditions implement IMcIdSelectableCondition.
 */
using GalleVio.AzureDb;
using GalleVio.AzureDb.SearchConditions;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using Ralvero.Common.Data;
using GalleVio.Enums;

namespace Ralvero.VALVARIO.KMLib.ShareConfigs
{
    public class HistoryDataShareConfig : DataShareConfigBase
    {
        public MessageType DisplayMsgType { get; set; }
        public List<MessageType> MessageTypes { get; set; } = new List<MessageType>();        
        public Dictionary<MessageType, ConfigBase> Conditions { get; set; }
        /// <summary>
        /// The file name header follows the displayed message type.
        /// </summary>
        public override string FileNameHeader => DisplayMsgType.Name();
		/// <summary>
		/// Recomputed on every get. For example, selected conditions holding A,B and B,C yield A, B
		/// and C once each.
		/// </summary>
		public List<string> McIds
		{
			get
			{
				var ret = new List<string>();
				foreach (var type in MessageTypes)
				{
					// Indexing throws KeyNotFoundException if a selected type has no entry in
					// Conditions.
					if (Conditions[type] is IMcIdSelectableCondition con)
					{
                        ret.AddRange(con.SelectedMcIdList);
					}
				}

				return ret.Distinct().ToList();
			}
		}

		public HistoryDataShareConfig()
        {
            TargetType = TargetFormType.HistoryDataSearch;
            Conditions = HistoryDataSearchHelper.GetAllConditions();            
        }

        IniFlow<HistoryDataShareConfig> Flow
        {
            get
            {
                var ret = new IniFlow<HistoryDataShareConfig>(this);
                ret.Add(x => x.DisplayMsgType);
                ret.Add(x => x.MessageTypes,new List<MessageType>());

                // Every condition in the dictionary is written, not only the selected ones. The
                // key is added when absent and the section is switched before each write.
                ret.AddWrite(() =>
                {
                    var ini = ret.Ini;
                    foreach (var (key, value) in Conditions)
                    {
                        if(!ini.ContainsKey(key.ToString()))
                            ini.AddKey(key.ToString());

                        ini.Section = key.ToString();
                        value.Write(ini,true);
                    }
                });
                ret.AddRead(() =>
                {
                    var ini = ret.Ini;
                    foreach (var (key, value) in Conditions)
                    {
						// Keys with no stored section are skipped, which leaves that condition as
						// GetAllConditions created it.
						if (!ini.ContainsKey(key.ToString())) continue;
                        ini.Section = key.ToString();
                        value.Read(ini);
                    }
                });

                return ret;
            }
        }

        protected override bool ReadInner(IniBase ini)
        {
            if (!base.ReadInner(ini)) return false;

            return Flow.Read(ini);
        }

        protected override bool WriteInner(IniBase ini, bool all)
        {
            if (!base.WriteInner(ini, all)) return false;

            return Flow.Write(ini, all);
        }
    }
}
