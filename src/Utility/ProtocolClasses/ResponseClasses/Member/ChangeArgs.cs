using System.Runtime.Serialization;
using CalleTec.Utility.RestAPI;

namespace Conference.Models
{
    public class ChangeArgs : StatusResponse
    {
        [DataMember(Name = "data")]
        public string data = null;
    }
}
