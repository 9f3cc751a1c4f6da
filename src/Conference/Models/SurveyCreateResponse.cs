/*
 * Models the survey payload of SurveyCreateResponse in three nested levels under
 * SurveyStatusResponse2: SurveyCreateInfo under data, SurveyCreateQuestion items under srvyQusts,
 * and SurveyCreateExample items under srvyExmps. Strings and lists are null when constructed and
 * numbers start from ConstantTable lookups, so each level needs a null check before use.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Conference.Models
{
    public class SurveyCreateResponse : SurveyStatusResponse2
    {
        [DataMember(Name = "data")]
        public SurveyCreateInfo surveyCreateInfo = null;
    }

    public class SurveyCreateInfo : CalleTec.Utility.RestAPI.BaseResponseEntry
    {
        [DataMember(Name = "anmsYn")]
        public string anmsYn = null;

        /// <summary>
        /// Non-nullable int, while cnfrNo and srvyQustCnt in this class are int?, so only those two
        /// can hold no value.
        /// </summary>
        [DataMember(Name = "atndRspndNum")]
        public int atndRspndNum = ConstantTable.GetInt32(2049);

        [DataMember(Name = "cnfrNo")]
        public int? cnfrNo = ConstantTable.GetInt32(2053);

        [DataMember(Name = "ownEmail")]
        public string ownEmail = null;

        [DataMember(Name = "ownEpid")]
        public string ownEpid = null;

        [DataMember(Name = "ownFnm")]
        public string ownFnm = null;

        [DataMember(Name = "srvyDtl")]
        public string srvyDtl = null;

        /// <summary>
        /// Dates such as srvyStrtDt and srvyEndDt are kept as raw strings; nothing here parses
        /// them.
        /// </summary>
        [DataMember(Name = "srvyEndDt")]
        public string srvyEndDt = null;

        [DataMember(Name = "srvyId")]
        public string srvyId = null;

        [DataMember(Name = "srvyQustCnt")]
        public int? srvyQustCnt = ConstantTable.GetInt32(2057);

        /// <summary>
        /// Bound to srvyQusts and null when constructed; check it before enumerating the questions.
        /// </summary>
        [DataMember(Name = "srvyQusts")]
        public IEnumerable<SurveyCreateQuestion> surveyCreateList = null;

        [DataMember(Name = "srvyRsltShrStatsCd")]
        public string srvyRsltShrStatsCd = null;

        [DataMember(Name = "srvyStatsCd")]
        public string srvyStatsCd = null;

        [DataMember(Name = "srvyStrtDt")]
        public string srvyStrtDt = null;

        [DataMember(Name = "srvyTtl")]
        public string srvyTtl = null;

        [DataMember(Name = "srvyTypeCd")]
        public string srvyTypeCd = null;

        [DataMember(Name = "tmpSaveEon")]
        public string tmpSaveEon = null;
    }

    public class SurveyCreateQuestion : CalleTec.Utility.RestAPI.BaseResponseEntry
    {
        /// <summary>
        /// The field named anmsYn binds to the qustAlignNo key, so the qustAlignNo value lands
        /// here; it is an int?, unlike the string anmsYn of SurveyCreateInfo.
        /// </summary>
        [DataMember(Name = "qustAlignNo")]
        public int? anmsYn = ConstantTable.GetInt32(2061);

        [DataMember(Name = "qustCn")]
        public string qustCn = null;

        [DataMember(Name = "cnfrTtl")]
        public string cnfrTtl = null;

        [DataMember(Name = "qustTypeCd")]
        public string qustTypeCd = null;

        /// <summary>
        /// Bound to srvyExmps and null when constructed.
        /// </summary>
        [DataMember(Name = "srvyExmps")]
        public IEnumerable<SurveyCreateExample> surveyCreateDataList = null;
    }

    public class SurveyCreateExample : CalleTec.Utility.RestAPI.BaseResponseEntry
    {
        /// <summary>
        /// The field exampleNo binds to the exmpAlignNo key, as a non-nullable int.
        /// </summary>
        [DataMember(Name = "exmpAlignNo")]
        public int exampleNo = ConstantTable.GetInt32(2065);

        [DataMember(Name = "exmpCn")]
        public string exmpCn = null;
    }
}
