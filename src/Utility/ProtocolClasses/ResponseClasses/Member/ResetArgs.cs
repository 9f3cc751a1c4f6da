using System.Runtime.Serialization;
using CalleTec.Utility.RestAPI;

namespace Conference.Models
{
    public class ResetArgs : StatusResponse
    {
        [DataMember(Name = "data")]
        public string data = null;
    }
}
