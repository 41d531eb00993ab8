/*
 * Holds two string identifiers as a data contract; only members marked DataMember get serialized.
 */
namespace GalleVio
{
    [System.Runtime.Serialization.DataContract]
    public class Test1
    {
        [System.Runtime.Serialization.DataMember]
        public string McId { get; set; }
        [System.Runtime.Serialization.DataMember]
        public string WorkId { get; set; }
    }
}
