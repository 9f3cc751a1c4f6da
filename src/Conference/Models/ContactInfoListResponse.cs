/*
 * Wraps a list of contacts under the data key; each ContactInfo pairs a name and a number string
 * with a list of integer codec numbers.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using CalleTec.Utility.RestAPI;

namespace Conference.Models
{
    public class ContactInfoListResponse : StatusResponse
    {
        [DataMember(Name = "data")]
        public IEnumerable<ContactInfo> ContactInfoList = null;
    }

    public class ContactInfo : BaseResponseEntry
    {
        /// <summary>
        /// Null when constructed, like the list that holds these entries.
        /// </summary>
        [DataMember(Name = "contactCodecNos")]
        public IEnumerable<int> contactCodecNos = null;

        [DataMember(Name = "contactName")]
        public string contactName = null;

        [DataMember(Name = "contactNo")]
        public string contactNo = null;
    }
}
