using System.Runtime.Serialization;
using CalleTec.Utility.RestAPI;

namespace Conference.Models
{
    public class RequestBody : StatusResponse
    {
        [DataMember(Name = "data")]
        public CommonLogData commonLogInfo = null;
    }

    public class CommonLogData : BaseResponseEntry
    {
        [DataMember(Name = "logId")]
        public string logId = string.Empty;

        [DataMember(Name = "userId")]
        public string userId = string.Empty;

        [DataMember(Name = "logLevel")]
        public string logLevel = string.Empty;

        [DataMember(Name = "logUrl")]
        public string logUrl = string.Empty;
    }
}
