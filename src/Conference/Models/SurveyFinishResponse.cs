/*
 * Models survey results in four nested levels under SurveyStatusResponse2: SurveyFinishInfo under
 * data, SurveyFinishQuestion items under srvyQustRslts, and SurveyFinishAnswer items under
 * srvyExmpRslts, each answer carrying its own counts and a rate. Counts here are plain ints, while
 * both rates are double? with defaults read through ConstantTable.GetDouble rather than GetInt32.
 * Lists and strings are null when constructed, so each level needs a null check before
 * enumerating.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Conference.Models
{
    public class SurveyFinishResponse : SurveyStatusResponse2
    {
        [DataMember(Name = "data")]
        public SurveyFinishInfo surveyFinishInfo = null;
    }

    public class SurveyFinishInfo : CalleTec.Utility.RestAPI.BaseResponseEntry
    {
        [DataMember(Name = "anmsYn")]
        public string anmsYn = null;

        [DataMember(Name = "atndRspndNum")]
        public int atndRspndNum = ConstantTable.GetInt32(2069);

        /// <summary>
        /// An int here but int? in SurveyCreateInfo and SurveyModifyInfo, so copying from those
        /// into this field needs an explicit conversion from int?.
        /// </summary>
        [DataMember(Name = "cnfrNo")]
        public int cnfrNo = ConstantTable.GetInt32(2073);

        /// <summary>
        /// joinrNum is declared only on this results model, not on the create or modify survey
        /// info.
        /// </summary>
        [DataMember(Name = "joinrNum")]
        public int joinrNum = ConstantTable.GetInt32(2077);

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

        /// <summary>
        /// Bound to srvyQustRslts, not srvyQusts as in the create and modify models, and null when
        /// constructed.
        /// </summary>
        [DataMember(Name = "srvyQustRslts")]
        public IEnumerable<SurveyFinishQuestion> questionFinishList = null;

        [DataMember(Name = "srvyRsltShrStatsCd")]
        public string srvyRsltShrStatsCd = null;

        /// <summary>
        /// Nullable double, unlike the int counts around it, so code using the rate must handle the
        /// no-value case.
        /// </summary>
        [DataMember(Name = "srvyRspsRt")]
        public double? srvyRspsRt = ConstantTable.GetDouble(2081);

        [DataMember(Name = "srvyStatsCd")]
        public string srvyStatsCd = null;

        [DataMember(Name = "srvyStrtDt")]
        public string srvyStrtDt = null;

        [DataMember(Name = "srvyTtl")]
        public string srvyTtl = null;

        [DataMember(Name = "srvyTypeCd")]
        public string srvyTypeCd = null;
    }

    public class SurveyFinishQuestion : CalleTec.Utility.RestAPI.BaseResponseEntry
    {
        /// <summary>
        /// As in SurveyCreateQuestion, a field named anmsYn binds to qustAlignNo, but here it is a
        /// non-nullable int.
        /// </summary>
        [DataMember(Name = "qustAlignNo")]
        public int anmsYn = ConstantTable.GetInt32(2089);

        [DataMember(Name = "qustCn")]
        public string qustCn = null;

        [DataMember(Name = "qustTypeCd")]
        public string qustTypeCd = null;

        /// <summary>
        /// Bound to srvyExmpRslts and null when constructed.
        /// </summary>
        [DataMember(Name = "srvyExmpRslts")]
        public IEnumerable<SurveyFinishAnswer> answerFinishDataList = null;
    }

    public class SurveyFinishAnswer : CalleTec.Utility.RestAPI.BaseResponseEntry
    {
        /// <summary>
        /// exampleNo binds to exmpAlignNo, as in SurveyCreateExample.
        /// </summary>
        [DataMember(Name = "exmpAlignNo")]
        public int exampleNo = ConstantTable.GetInt32(2093);

        [DataMember(Name = "exmpCn")]
        public string exmpCn = null;

        [DataMember(Name = "exmpRspndNum")]
        public int exmpRspndNum = ConstantTable.GetInt32(2097);

        /// <summary>
        /// Nullable like srvyRspsRt, while the respondent counts in this class are plain ints.
        /// </summary>
        [DataMember(Name = "exmpRspsRt")]
        public double? exmpRspsRt = ConstantTable.GetDouble(2101);

        /// <summary>
        /// Declared on each answer, not on SurveyFinishQuestion.
        /// </summary>
        [DataMember(Name = "qustRspndNum")]
        public int qustRspndNum = ConstantTable.GetInt32(2109);
    }
}
