using System.Collections.Generic;
using System.Runtime.Serialization;
using CalleTec.Utility.RestAPI;

namespace Conference.Models
{
    public class DataListResponse : StatusResponse
    {
        [DataMember(Name = "data")]
        public CodecListPage dataList = null;
    }

    public class CodecListPage : BaseResponseEntry
    {
        [DataMember(Name = "dataList")]
        public IEnumerable<CodecInfo> codecDataList = null;
    }
}
