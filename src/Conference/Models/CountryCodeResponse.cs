/*
 * Models a paged country-code listing in three levels. CountryCodeResponse puts a CountryCodePage
 * under data, and the page holds the page, total and totalPage counters plus its CountryCodeEntry
 * items. Each entry carries calling and country codes, two names and two DialInDetail lists, one
 * under dialInDetails and one under englishDialInDetails.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using CalleTec.Utility.RestAPI;

namespace Conference.Models
{
    public class CountryCodeResponse : StatusResponse
    {
        [DataMember(Name = "data")]
        public CountryCodePage dataList = null;
    }

    public class CountryCodePage : BaseResponseEntry
    {
        /// <summary>
        /// Bound to the dataList key and null when constructed, so a page object can exist with no
        /// items to enumerate.
        /// </summary>
        [DataMember(Name = "dataList")]
        public IEnumerable<CountryCodeEntry> countryCodeEntryList = null;

        [DataMember(Name = "page")]
        public int page = ConstantTable.GetInt32(2021);

        [DataMember(Name = "total")]
        public int total = ConstantTable.GetInt32(2025);

        [DataMember(Name = "totalPage")]
        public int totalPage = ConstantTable.GetInt32(2029);
    }

    public class CountryCodeEntry : BaseResponseEntry
    {
        [DataMember(Name = "callingCode")]
        public string callingCode = string.Empty;

        [DataMember(Name = "countryCode")]
        public string countryCode = string.Empty;

        [DataMember(Name = "countryName")]
        public string countryName = string.Empty;

        [DataMember(Name = "dialInDetails")]
        public IEnumerable<DialInDetail> dialInDetails = null;

        [DataMember(Name = "englishCountryName")]
        public string englishCountryName = string.Empty;

        /// <summary>
        /// Same DialInDetail shape as dialInDetails, kept in a separate list under its own key.
        /// </summary>
        [DataMember(Name = "englishDialInDetails")]
        public IEnumerable<DialInDetail> englishDialInDetails = null;

        /// <summary>
        /// Nullable, unlike the int counters on CountryCodePage, so code reading it must handle the
        /// no-value case.
        /// </summary>
        [DataMember(Name = "importantCountryAlignNo")]
        public int? importantCountryAlignNo = ConstantTable.GetInt32(2033);

        [DataMember(Name = "importantCountryYn")]
        public string importantCountryYn = string.Empty;
    }

    /// <summary>
    /// One dial-in entry with a name, a number, a payment string and an extra description, all
    /// empty when constructed.
    /// </summary>
    public class DialInDetail : BaseResponseEntry
    {
        [DataMember(Name = "additionalDescription")]
        public string additionalDescription = string.Empty;

        [DataMember(Name = "dialInNo")]
        public string dialInNo = string.Empty;

        [DataMember(Name = "name")]
        public string name = string.Empty;

        [DataMember(Name = "payment")]
        public string payment = string.Empty;
    }
}
