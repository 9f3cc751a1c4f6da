/*
 * Models a paged member listing in three levels. MemberListResponse puts a MemberListPage under
 * data; the page carries total, page and totalPage plus MemberEntry items; each entry holds an
 * email, a user type and a nested MemberBasicInfo with company, department, position, time-zone,
 * language and phone fields. Nested objects and lists are null when constructed, so code walking
 * from the response down to a member's details must null-check data, memberDataList and basic in
 * turn.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using CalleTec.Utility.RestAPI;

namespace Conference.Models
{
    public class MemberListResponse : StatusResponse
    {
        [DataMember(Name = "data")]
        public MemberListPage dataList = null;
    }

    public class MemberListPage : BaseResponseEntry
    {
        /// <summary>
        /// Bound to the dataList key and null when constructed.
        /// </summary>
        [DataMember(Name = "dataList")]
        public IEnumerable<MemberEntry> memberDataList = null;

        /// <summary>
        /// Counters are plain ints; their starting values are read from ConstantTable when the page
        /// object is constructed.
        /// </summary>
        [DataMember(Name = "total")]
        public int total = ConstantTable.GetInt32(2037);

        [DataMember(Name = "page")]
        public int page = ConstantTable.GetInt32(2041);

        [DataMember(Name = "totalPage")]
        public int totalPage = ConstantTable.GetInt32(2045);
    }

    public class MemberEntry : BaseResponseEntry
    {
        [DataMember(Name = "email")]
        public string email = string.Empty;

        [DataMember(Name = "userType")]
        public string userType = string.Empty;

        /// <summary>
        /// Nested object, null when constructed; check it before reading company or department
        /// details.
        /// </summary>
        [DataMember(Name = "basic")]
        public MemberBasicInfo basic = null;
    }

    public class MemberBasicInfo : BaseResponseEntry
    {
        [DataMember(Name = "companyCode")]
        public string companyCode = string.Empty;

        [DataMember(Name = "companyName")]
        public string companyName = string.Empty;

        [DataMember(Name = "companyPhoneNo")]
        public string companyPhoneNo = string.Empty;

        [DataMember(Name = "departmentCode")]
        public string departmentCode = string.Empty;

        [DataMember(Name = "englishCompanyName")]
        public string englishCompanyName = string.Empty;

        /// <summary>
        /// The only field here with a capitalized name; it still binds to the lower-case
        /// departmentName key.
        /// </summary>
        [DataMember(Name = "departmentName")]
        public string DepartmentName = string.Empty;

        [DataMember(Name = "englishDepartmentName")]
        public string englishDepartmentName = string.Empty;

        [DataMember(Name = "englishJobPositionName")]
        public string englishJobPositionName = string.Empty;

        [DataMember(Name = "englishMemberName")]
        public string englishMemberName = string.Empty;

        [DataMember(Name = "jobPositionName")]
        public string jobPositionName = string.Empty;

        [DataMember(Name = "selvinixPortalTimeZoneId")]
        public string selvinixPortalTimeZoneId = string.Empty;

        [DataMember(Name = "language")]
        public string language = string.Empty;

        [DataMember(Name = "meetingTimeZoneId")]
        public string meetingTimeZoneId = string.Empty;

        [DataMember(Name = "memberName")]
        public string memberName = string.Empty;

        [DataMember(Name = "mobilePhoneCountryCode")]
        public string mobilePhoneCountryCode = string.Empty;

        [DataMember(Name = "mobilePhoneNo")]
        public string mobilePhoneNo = string.Empty;

        [DataMember(Name = "profileImageUrl")]
        public string profileImageUrl = string.Empty;

        [DataMember(Name = "sharedAccountYn")]
        public string sharedAccountYn = string.Empty;

        /// <summary>
        /// A separate field from MemberEntry.email, bound to the email key inside basic, so the two
        /// can hold different values.
        /// </summary>
        [DataMember(Name = "email")]
        public string email = string.Empty;
    }
}
