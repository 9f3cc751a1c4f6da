/*
 * One node record with an ID, a name and an English name, each a string bound to its serialized
 * key and empty when constructed.
 */
using System.Runtime.Serialization;
using CalleTec.Utility.RestAPI;

namespace Conference.Models
{
    public class NodeEntry : BaseResponseEntry
    {
        [DataMember(Name = "englishNodeName")]
        public string englishNodeName = string.Empty;

        [DataMember(Name = "nodeId")]
        public string nodeId = string.Empty;

        [DataMember(Name = "nodeName")]
        public string nodeName = string.Empty;
    }
}
