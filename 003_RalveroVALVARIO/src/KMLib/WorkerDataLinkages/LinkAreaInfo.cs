/*
 * Describes one work area by id, name and work type; Clone copies those three values into a new
 * instance.
 */
using Ralvero.Common.Data;
using GalleVio;

namespace Ralvero.VALVARIO.KMLib.WorkerDataLinkages
{
    public class LinkAreaInfo : ILinkAreaInfo
    {
        public WorkerLinkageAreaIdType AreaId { get; set; }
        public string Name { get; set; }
        public AreaWorkType WorkType { get; set; }
        
        public LinkAreaInfo Clone() => new LinkAreaInfo { AreaId = AreaId, Name = Name, WorkType = WorkType, };
    }
}
