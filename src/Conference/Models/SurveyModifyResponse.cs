/*
 * Models the payload of SurveyModifyResponse: SurveyModifyInfo under data with the same keys as
 * SurveyCreateInfo, SurveyModifyQuestion items under srvyQusts, and ExampleEntry items under
 * srvyExmps. Unlike SurveyCreateInfo, atndRspndNum is an int? here, so every number in this info
 * can hold no value.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Conference.Models
{
    public class SurveyModifyResponse : SurveyStatusResponse2
    {
        [DataMember(Name = "data")]
        public SurveyModifyInfo surveyModifyInfo = null;
    }

    public class SurveyModifyInfo : CalleTec.Utility.RestAPI.BaseResponseEntry
    {
        [DataMember(Name = "anmsYn")]
        public string anmsYn = null;

        /// <summary>
        /// int? here but a plain int in SurveyCreateInfo and SurveyFinishInfo, so copying from this
        /// field into those needs an explicit conversion.
        /// </summary>
        [DataMember(Name = "atndRspndNum")]
        public int? atndRspndNum = ConstantTable.GetInt32(2113);

        [DataMember(Name = "cnfrNo")]
        public int? cnfrNo = ConstantTable.GetInt32(2117);

        [DataMember(Name = "ownEmail")]
        public string ownEmail = null;

        [DataMember(Name = "ownEpid")]
        public string ownEpid = null;

        [DataMember(Name = "ownFnm")]
        public string ownFnm = null;

        [DataMember(Name = "srvyDtl")]
        public string srvyDtl = null;

        [DataMember(Name = "srvyEndDt")]
        public string srvyEndDt = null;

        [DataMember(Name = "srvyId")]
        public string srvyId = null;

        [DataMember(Name = "srvyQustCnt")]
        public int? srvyQustCnt = ConstantTable.GetInt32(2121);

        /// <summary>
        /// Bound to srvyQusts and null when constructed; check it before enumerating.
        /// </summary>
        [DataMember(Name = "srvyQusts")]
        public IEnumerable<SurveyModifyQuestion> surveyModifyList = null;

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

        /// <summary>
        /// Kept as a raw string like the date fields; nothing here parses it.
        /// </summary>
        [DataMember(Name = "tmpSaveEon")]
        public string tmpSaveEon = null;
    }

    public class SurveyModifyQuestion : CalleTec.Utility.RestAPI.BaseResponseEntry
    {
        /// <summary>
        /// anmsYn binds to the qustAlignNo key as an int?, the same as in SurveyCreateQuestion.
        /// </summary>
        [DataMember(Name = "qustAlignNo")]
        public int? anmsYn = ConstantTable.GetInt32(2125);

        [DataMember(Name = "qustCn")]
        public string qustCn = null;

        [DataMember(Name = "cnfrTtl")]
        public string cnfrTtl = null;

        [DataMember(Name = "qustTypeCd")]
        public string qustTypeCd = null;

        /// <summary>
        /// Element type is ExampleEntry, not SurveyCreateExample as in the create model; the list
        /// is null when constructed.
        /// </summary>
        [DataMember(Name = "srvyExmps")]
        public IEnumerable<ExampleEntry> surveyModifyDataList = null;
    }
}
