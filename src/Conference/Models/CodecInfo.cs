/*
 * Describes one codec entry that ConferenceInfo2 lists under participantCodecs: a name, an English
 * name, a number and an available flag, each bound to its own serialized key.
 */
using System.Runtime.Serialization;
using CalleTec.Utility.RestAPI;

namespace Conference.Models
{
    public class CodecInfo : BaseResponseEntry
    {
        [DataMember(Name = "codecName")]
        public string codecName = string.Empty;

        [DataMember(Name = "codecNo")]
        public int codecNo = ConstantTable.GetInt32(2017);

        [DataMember(Name = "englishCodecName")]
        public string englishCodecName = string.Empty;

        [DataMember(Name = "available")]
        public bool available = false;
    }
}
