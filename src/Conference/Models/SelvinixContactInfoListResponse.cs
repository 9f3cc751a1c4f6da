/*
 * Wraps a list of SelvinixContactInfo entries under data; each entry has an ID, a name and a list
 * of contactMemberEmails strings, all null when constructed.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using CalleTec.Utility.RestAPI;

namespace Conference.Models
{
    public class SelvinixContactInfoListResponse : StatusResponse
    {
        [DataMember(Name = "data")]
        public IEnumerable<SelvinixContactInfo> SelvinixContactInfoList = null;
    }

    public class SelvinixContactInfo : BaseResponseEntry
    {
        [DataMember(Name = "contactMemberEmails")]
        public IEnumerable<string> contactMemberEmails = null;

        [DataMember(Name = "selvinixContactId")]
        public string selvinixContactId = null;

        [DataMember(Name = "selvinixContactName")]
        public string selvinixContactName = null;
    }
}
