/*
 * Holds sign-in tokens: SignInData under data with an access and a refresh token; the wrapper is
 * internal and derives from BaseResponseEntry, not StatusResponse.
 */
using System.Runtime.Serialization;
using CalleTec.Utility.RestAPI;

namespace Conference.Models
{
    internal class SignInResponse : BaseResponseEntry
    {
        [DataMember(Name = "data")]
        public SignInData SignInInfo = null;
    }

    public class SignInData : BaseResponseEntry
    {
        [DataMember(Name = "accessToken")]
        public string accessToken = null;

        [DataMember(Name = "refreshToken")]
        public string refreshToken = string.Empty;
    }
}
