/*
 * Wraps a ClientUpdateInfo under the data key, holding download and update URLs, a file location
 * and several version and parameter strings.
 */
using System.Runtime.Serialization;
using CalleTec.Utility.RestAPI;

namespace Conference.Models
{
    public class JoinConferenceResponse : StatusResponse
    {
        [DataMember(Name = "data")]
        public ClientUpdateInfo JoinConferenceInfo = null;
    }

    public class ClientUpdateInfo : BaseResponseEntry
    {
        /// <summary>
        /// Starts as null, while every other string in this class starts empty, so readers must
        /// null-check this one.
        /// </summary>
        [DataMember(Name = "downUrl")]
        public string downUrl = null;

        [DataMember(Name = "fileLoc")]
        public string fileLoc = string.Empty;

        [DataMember(Name = "updateUrl")]
        public string updateUrl = string.Empty;

        [DataMember(Name = "updaterVersion")]
        public string updaterVersion = string.Empty;

        [DataMember(Name = "vadVersion")]
        public string vadVersion = string.Empty;

        [DataMember(Name = "wyzProParam")]
        public string wyzProParam = string.Empty;

        [DataMember(Name = "wyzProVersion")]
        public string wyzProVersion = string.Empty;
    }
}
