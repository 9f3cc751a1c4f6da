/*
 * Carries a conference lookup result: a ConferenceInfo2 sits under the data key of a
 * StatusResponse and holds the title, agenda, common URL, the participant codec list and several
 * code strings.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using CalleTec.Utility.RestAPI;

namespace Conference.Models
{
    public class ConferenceInfoResponse : StatusResponse
    {
        /// <summary>
        /// Typed ConferenceInfo2 and null when constructed, so readers must check it before
        /// touching any conference field.
        /// </summary>
        [DataMember(Name = "data")]
        public ConferenceInfo2 ConferenceInfo = null;
    }

    public class ConferenceInfo2 : BaseResponseEntry
    {
        [DataMember(Name = "title")]
        public string title = null;

        [DataMember(Name = "agenda")]
        public string agenda = null;

        [DataMember(Name = "commonUrl")]
        public string commonUrl = null;

        /// <summary>
        /// Bound to the participantCodecs key, not codecDataList, and null until set, so callers
        /// must check it before enumerating.
        /// </summary>
        [DataMember(Name = "participantCodecs")]
        public IEnumerable<CodecInfo> codecDataList = null;

        [DataMember(Name = "acGuestPin")]
        public string acGuestPin = string.Empty;

        [DataMember(Name = "companyCode")]
        public string companyCode = string.Empty;

        [DataMember(Name = "conferenceType")]
        public string conferenceType = string.Empty;

        [DataMember(Name = "externalInvitePossibleYn")]
        public string externalInvitePossibleYn = string.Empty;

        [DataMember(Name = "approvalTargetTypeCode")]
        public string approvalTargetTypeCode = string.Empty;

        [DataMember(Name = "approvalTypeCode")]
        public string approvalTypeCode = string.Empty;
    }
}
