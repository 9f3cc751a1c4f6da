/*
 * Maps the conference REST API's JSON payloads for survey lists, survey detail, attendance,
 * results and status, question-and-answer detail and service settings onto public fields, using
 * DataMember names to tie short wire keys to C# fields. Each response class inherits its envelope
 * from a base response type and keeps its payload in one field bound to the "data" key. Payloads
 * nest as entity, then question list, then choice list, and each survey view has its own question
 * and choice types even where their shapes overlap. The classes hold no logic: dates, flags and
 * codes stay as raw strings for callers to interpret.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using CalleTec.Utility.Log;
using System.Runtime.Serialization;

namespace Conference.Models
{
    /// <summary>
    /// One survey row with the same twelve keys and field names as SurveyListItem, so code that
    /// reads one type can read the other field for field.
    /// </summary>
    public class SurveySummary : CalleTec.Utility.RestAPI.BaseResponseEntry
    {
        /// <summary>
        /// Flag and code fields here and below are kept as the raw strings sent by the server; no
        /// type in this file parses or checks them.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Name = "anmsYn")]
        public string anmsYn = null;

        [System.Runtime.Serialization.DataMemberAttribute(Name = "cnfrNo")]
        public string cnfrNo = null;

        [System.Runtime.Serialization.DataMemberAttribute(Name = "cnfrTtl")]
        public string cnfrTtl = null;

        [System.Runtime.Serialization.DataMemberAttribute(Name = "enOwnFnm")]
        public string enOwnFnm = null;

        [System.Runtime.Serialization.DataMemberAttribute(Name = "ownEpid")]
        public string ownEpid = null;

        [System.Runtime.Serialization.DataMemberAttribute(Name = "ownFnm")]
        public string ownFnm = null;

        [System.Runtime.Serialization.DataMemberAttribute(Name = "srvyId")]
        public string srvyId = null;

        /// <summary>
        /// A nullable int, so a question count missing from the payload stays null rather than
        /// reading as zero.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Name = "srvyQustCnt")]
        public System.Nullable<int>	srvyQustCnt = null;
        
        /// <summary>
        /// The registration date is a plain string, and this code applies no parsing or time zone
        /// to it.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Name = "srvyRegDt")]
        public string srvyRegDt = null;
        
        [System.Runtime.Serialization.DataMemberAttribute(Name = "srvyRsltShrStatsCd")]
        public string srvyRsltShrStatsCd = null;

        [System.Runtime.Serialization.DataMemberAttribute(Name = "srvyStatsCd")]
        public string srvyStatsCd = null;
        
        /// <summary>
        /// The wire key is srvyTtl, but the field is surveyTitle, so code and JSON use different
        /// names for the same value.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Name = "srvyTtl")]
        public string surveyTitle = null;
    }

    /// <summary>
    /// Envelope for the paged survey list; the envelope fields come from SurveyStatusResponse2 and
    /// the page itself sits under "data".
    /// </summary>
    public class SurveyListResponse: SurveyStatusResponse2 {
        /// <summary>
        /// Null when the response carries no "data" object, so read the status from the envelope
        /// before dereferencing this field.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Name = "data")]
        public SurveyListData		mySurveyInfo = null;
    }
    
    /// <summary>
    /// One page of survey rows plus the paging counters that go with it.
    /// </summary>
    public class SurveyListData : CalleTec.Utility.RestAPI.BaseResponseEntry {
        [System.Runtime.Serialization.DataMemberAttribute(Name = "dataList")]
        public IEnumerable<SurveyListItem>	mySurveyDataList = null;

        /// <summary>
        /// The paging counters start from ConstantTable lookups instead of null, so a newly
        /// constructed object already holds those values before any payload is applied.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Name = "page")]
        public System.Nullable<int>    page = ConstantTable.GetInt32(1709);

        [System.Runtime.Serialization.DataMemberAttribute(Name = "total")]
        public System.Nullable<int>    total = ConstantTable.GetInt32(1713);

        [System.Runtime.Serialization.DataMemberAttribute(Name = "totalPage")]
        public System.Nullable<int>    totalPage = ConstantTable.GetInt32(1717);


    }

    /// <summary>
    /// Element type of SurveyListData.mySurveyDataList; it shares every key and field name with
    /// SurveySummary.
    /// </summary>
    public class SurveyListItem : CalleTec.Utility.RestAPI.BaseResponseEntry {
        [System.Runtime.Serialization.DataMemberAttribute(Name = "anmsYn")]
        public string anmsYn = null;

        [System.Runtime.Serialization.DataMemberAttribute(Name = "cnfrNo")]
        public string cnfrNo = null;

        [System.Runtime.Serialization.DataMemberAttribute(Name = "cnfrTtl")]
        public string cnfrTtl = null;

        [System.Runtime.Serialization.DataMemberAttribute(Name = "enOwnFnm")]
        public string enOwnFnm = null;

        [System.Runtime.Serialization.DataMemberAttribute(Name = "ownEpid")]
        public string ownEpid = null;

        [System.Runtime.Serialization.DataMemberAttribute(Name = "ownFnm")]
        public string ownFnm = null;

        [System.Runtime.Serialization.DataMemberAttribute(Name = "srvyId")]
        public string srvyId = null;

        /// <summary>
        /// The question count is nullable here, while SurveyDetail and SurveyAttendance give the
        /// same key a ConstantTable default.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Name = "srvyQustCnt")]
        public System.Nullable<int> srvyQustCnt = null;
        
        [System.Runtime.Serialization.DataMemberAttribute(Name = "srvyRegDt")]
        public string srvyRegDt = null;
        
        [System.Runtime.Serialization.DataMemberAttribute(Name = "srvyRsltShrStatsCd")]
        public string srvyRsltShrStatsCd = null;

        [System.Runtime.Serialization.DataMemberAttribute(Name = "srvyStatsCd")]
        public string srvyStatsCd = null;
        
        [System.Runtime.Serialization.DataMemberAttribute(Name = "srvyTtl")]
        public string surveyTitle = null;
    }

    /// <summary>
    /// Service settings response; unlike the survey responses, it derives from StatusResponse
    /// rather than SurveyStatusResponse2.
    /// </summary>
    public class ServiceInfoResponse : StatusResponse {
        [System.Runtime.Serialization.DataMemberAttribute(Name = "data")]
        public ServiceInformation		serviceInformation = null;
    }
  
    /// <summary>
    /// Service-wide settings carried under "data" of ServiceInfoResponse.
    /// </summary>
    public class ServiceInformation : CalleTec.Utility.RestAPI.BaseResponseEntry {
        /// <summary>
        /// The string fields here default to string.Empty, not null, so a missing value reads as an
        /// empty string.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Name = "acTollFreeUrl")]
        public string acTollFreeUrl = string.Empty;
        
        /// <summary>
        /// A plain int, not nullable, so this field can never be null, and a value missing from the
        /// payload cannot be told apart from the initial value.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Name = "maxFavoriteConferenceRoom")]
        public int maxFavoriteConferenceRoom = ConstantTable.GetInt32(1721);
        
        [System.Runtime.Serialization.DataMemberAttribute(Name = "serviceLanguage")]
        public string serviceLanguage = string.Empty;
    }
        
    /// <summary>
    /// Question-and-answer detail response, built on CommonResponse, with its payload under "data".
    /// </summary>
    public class QnaDetailResponse: CommonResponse {
        [System.Runtime.Serialization.DataMemberAttribute(Name = "data")]
        public QnaDetail 		qnaDetailInfo = null;
    }
    
    /// <summary>
    /// One question with its answers and read and answer counters.
    /// </summary>
    public class QnaDetail : CalleTec.Utility.RestAPI.BaseResponseEntry {
        [System.Runtime.Serialization.DataMemberAttribute(Name = "answerCompletedCnt")]
        public System.Nullable<int>	answerCompletedCnt = null;

        [System.Runtime.Serialization.DataMemberAttribute(Name = "answerReadCnt")]
        public System.Nullable<int>	answerReadCnt = null;

        [System.Runtime.Serialization.DataMemberAttribute(Name = "answeringCnt")]
        public System.Nullable<int>	answeringCnt = null;

        [System.Runtime.Serialization.DataMemberAttribute(Name = "cnfrNo")]
        public string cnfrNo = null;

        [System.Runtime.Serialization.DataMemberAttribute(Name = "qnaId")]
        public string qnaId = null;

        [System.Runtime.Serialization.DataMemberAttribute(Name = "rspsStatsCd")]
        public string rspsStatsCd = null;

        [System.Runtime.Serialization.DataMemberAttribute(Name = "rspsYn")]
        public string rspsYn = null;
        
        /// <summary>
        /// Answers to this question, each a QnaResponse; null when the payload has no "qnaRspss"
        /// key.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Name = "qnaRspss")]
        public IEnumerable<QnaResponse> qnaRspss = null;

        /// <summary>
        /// Holds the read count as a string, while the neighbouring counters are nullable ints, so
        /// it needs converting before any arithmetic.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Name = "questionReadCnt")]
        public string questionReadCnt = null;

        [System.Runtime.Serialization.DataMemberAttribute(Name = "qustCn")]
        public string qustCn = null;

        [System.Runtime.Serialization.DataMemberAttribute(Name = "qustCretrFnm")]
        public string qustCretrFnm = null;

        [System.Runtime.Serialization.DataMemberAttribute(Name = "qustCretrMid")]
        public string qustCretrMid = null;

        [System.Runtime.Serialization.DataMemberAttribute(Name = "qustModDt")]
        public string qustModDt = null;

        [System.Runtime.Serialization.DataMemberAttribute(Name = "qustPubTypeCd")]
        public string qustPubTypeCd = null;

        [System.Runtime.Serialization.DataMemberAttribute(Name = "qustStatsCd")]
        public string qustStatsCd = null;

        [System.Runtime.Serialization.DataMemberAttribute(Name = "rspndFnm")]
        public string rspndFnm = null;

        [System.Runtime.Serialization.DataMemberAttribute(Name = "rspndMid")]
        public string rspndMid = null;
    }

    /// <summary>
    /// One answer entry inside QnaDetail.qnaRspss.
    /// </summary>
    public class QnaResponse : CalleTec.Utility.RestAPI.BaseResponseEntry {
        [System.Runtime.Serialization.DataMemberAttribute(Name = "qnaId")]
        public string qnaId = null;
        
        [System.Runtime.Serialization.DataMemberAttribute(Name = "rspndFnm")]
        public string rspndFnm = null;
        
        [System.Runtime.Serialization.DataMemberAttribute(Name = "rspndMid")]
        public string rspndMid = null;
        
        /// <summary>
        /// The ordering number of the answer arrives as a string, so sorting on it compares text,
        /// where "10" comes before "9".
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Name = "rspsAlignNo")]
        public string rspsAlignNo = null;
        
        [System.Runtime.Serialization.DataMemberAttribute(Name = "rspsCn")]
        public string rspsCn = null;

        [System.Runtime.Serialization.DataMemberAttribute(Name = "rspsModDt")]
        public string rspsModDt = null;

        [System.Runtime.Serialization.DataMemberAttribute(Name = "rspsStatsCd")]
        public string rspsStatsCd = null;
    }
    
    /// <summary>
    /// Survey detail response; the envelope comes from SurveyStatusResponse2 and the SurveyDetail
    /// payload sits under "data".
    /// </summary>
    public class SurveyDetailResponse: SurveyStatusResponse2 {
        [System.Runtime.Serialization.DataMemberAttribute(Name = "data")]
        public SurveyDetail	surveyDetailInfo = null;
    }
  
    /// <summary>
    /// Full survey definition, with its questions and their choices nested below it.
    /// </summary>
    public class SurveyDetail : CalleTec.Utility.RestAPI.BaseResponseEntry {
        [System.Runtime.Serialization.DataMemberAttribute(Name = "anmsYn")]
        public string anmsYn = null;

        [System.Runtime.Serialization.DataMemberAttribute(Name = "atndRspndNum")]
        public System.Nullable<int> atndRspndNum = ConstantTable.GetInt32(1725);

        /// <summary>
        /// A nullable int here, while SurveySummary and SurveyListItem keep the same cnfrNo key as
        /// a string, so the value needs converting when moving between these types.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Name = "cnfrNo")]
        public System.Nullable<int> cnfrNo = ConstantTable.GetInt32(1729);

        [System.Runtime.Serialization.DataMemberAttribute(Name = "enOwnFnm")]
        public string enOwnFnm = null;

        [System.Runtime.Serialization.DataMemberAttribute(Name = "ownEmail")]
        public string ownEmail = null;

        [System.Runtime.Serialization.DataMemberAttribute(Name = "ownEpid")]
        public string ownEpid = null;

        [System.Runtime.Serialization.DataMemberAttribute(Name = "ownFnm")]
        public string ownFnm = null;

        [System.Runtime.Serialization.DataMemberAttribute(Name = "srvyDtl")]
        public string srvyDtl = null;

        [System.Runtime.Serialization.DataMemberAttribute(Name = "srvyEndDt")]
        public string srvyEndDt = null;

        [System.Runtime.Serialization.DataMemberAttribute(Name = "srvyId")]
        public string srvyId = null;

        /// <summary>
        /// Starts from a ConstantTable lookup, unlike the null default the list row types use for
        /// the same key.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Name = "srvyQustCnt")]
        public System.Nullable<int> srvyQustCnt = ConstantTable.GetInt32(1733);
        
        /// <summary>
        /// Questions from "srvyQusts", each a SurveyQuestion carrying its own choice list; null
        /// when the key is absent.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Name = "srvyQusts")]
        public IEnumerable<SurveyQuestion> surveyDetailList = null;

        [System.Runtime.Serialization.DataMemberAttribute(Name = "srvyRsltShrStatsCd")]
        public string srvyRsltShrStatsCd = null;

        [System.Runtime.Serialization.DataMemberAttribute(Name = "srvyStatsCd")]
        public string srvyStatsCd = null;

        [System.Runtime.Serialization.DataMemberAttribute(Name = "srvyStrtDt")]
        public string srvyStrtDt = null;

        [System.Runtime.Serialization.DataMemberAttribute(Name = "srvyTtl")]
        public string surveyTitle = null;
        
        [System.Runtime.Serialization.DataMemberAttribute(Name = "srvyTypeCd")]
        public string srvyTypeCd = null;
        
        [System.Runtime.Serialization.DataMemberAttribute(Name = "tmpSaveEon")]
        public string tmpSaveEon = null;
    }

    /// <summary>
    /// One question of a survey definition, holding its text, type code and choices.
    /// </summary>
    public class SurveyQuestion : CalleTec.Utility.RestAPI.BaseResponseEntry
    {
        /// <summary>
        /// Bound to the payload key qustAlignNo, which is the question's ordering number; the field
        /// name anmsYn is the one other classes use for a different key, so look it up under this
        /// name.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Name = "qustAlignNo")]
        public System.Nullable<int> anmsYn = ConstantTable.GetInt32(1737);

        [System.Runtime.Serialization.DataMemberAttribute(Name = "qustCn")]
        public string qustCn = null;
        
        [System.Runtime.Serialization.DataMemberAttribute(Name = "qustTypeCd")]
        public string qustTypeCd = null;

        /// <summary>
        /// Choices from "srvyExmps" for this question; null when absent.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Name = "srvyExmps")]
        public IEnumerable<SurveyChoice> surveyDetailDataList = null;
    }
    
    /// <summary>
    /// One choice of a SurveyQuestion, holding an ordering number and its text.
    /// </summary>
    public class SurveyChoice : CalleTec.Utility.RestAPI.BaseResponseEntry
    {
        [System.Runtime.Serialization.DataMemberAttribute(Name = "exmpAlignNo")]
        public System.Nullable<int> exmpAlignNo = ConstantTable.GetInt32(1741);

        [System.Runtime.Serialization.DataMemberAttribute(Name = "exmpCn")]
        public string exmpCn = null;
    }
    
    /// <summary>
    /// Attendance response; the envelope comes from SurveyStatusResponse2 and the SurveyAttendance
    /// payload sits under "data".
    /// </summary>
    public class SurveyAttendanceResponse: SurveyStatusResponse2 {
        [System.Runtime.Serialization.DataMemberAttribute(Name = "data")]
        public SurveyAttendance	surveyAtndInfo = null;
    }
  
    /// <summary>
    /// Survey view with respondent and participant counts, response progress and rate, and the
    /// questions with their choices.
    /// </summary>
    public class SurveyAttendance : CalleTec.Utility.RestAPI.BaseResponseEntry {
        [System.Runtime.Serialization.DataMemberAttribute(Name = "anmsYn")]
        public string anmsYn = null;

        [System.Runtime.Serialization.DataMemberAttribute(Name = "atndRspndNum")]
        public System.Nullable<int> atndRspndNum = ConstantTable.GetInt32(1745);

        [System.Runtime.Serialization.DataMemberAttribute(Name = "cnfrNo")]
        public System.Nullable<int> cnfrNo = ConstantTable.GetInt32(1749);

        [System.Runtime.Serialization.DataMemberAttribute(Name = "enOwnFnm")]
        public string enOwnFnm = null;

        /// <summary>
        /// The only field in this class with no initializer, so it starts as null, while the other
        /// counts here start from ConstantTable.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Name = "joinrNum")]
        public System.Nullable<int> joinrNum;

        [System.Runtime.Serialization.DataMemberAttribute(Name = "ownEmail")]
        public string ownEmail = null;

        [System.Runtime.Serialization.DataMemberAttribute(Name = "ownEpid")]
        public string ownEpid = null;

        [System.Runtime.Serialization.DataMemberAttribute(Name = "ownFnm")]
        public string ownFnm = null;

        [System.Runtime.Serialization.DataMemberAttribute(Name = "srvyDtl")]
        public string srvyDtl = null;

        [System.Runtime.Serialization.DataMemberAttribute(Name = "srvyEndDt")]
        public string srvyEndDt = null;

        [System.Runtime.Serialization.DataMemberAttribute(Name = "srvyId")]
        public string srvyId = null;

        [System.Runtime.Serialization.DataMemberAttribute(Name = "srvyQustCnt")]
        public System.Nullable<int> srvyQustCnt = ConstantTable.GetInt32(1753);
        
        /// <summary>
        /// Questions from "srvyQusts", typed as AttendanceQuestion rather than SurveyQuestion,
        /// though both have the same keys.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Name = "srvyQusts")]
        public IEnumerable<AttendanceQuestion> questionAtndList = null;
        
        [System.Runtime.Serialization.DataMemberAttribute(Name = "srvyRsltShrStatsCd")]
        public string srvyRsltShrStatsCd = null;

        [System.Runtime.Serialization.DataMemberAttribute(Name = "srvyRspsPrgsCd")]
        public string srvyRspsPrgsCd = null;

        /// <summary>
        /// The response rate is a nullable double; its scale is whatever the server sends, and this
        /// code does no rounding or range check.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Name = "srvyRspsRt")]
        public System.Nullable<System.Double>	srvyRspsRt = ConstantTable.GetDouble(1757);

        [System.Runtime.Serialization.DataMemberAttribute(Name = "srvyStatsCd")]
        public string srvyStatsCd = null;

        [System.Runtime.Serialization.DataMemberAttribute(Name = "srvyStrtDt")]
        public string srvyStrtDt = null;

        [System.Runtime.Serialization.DataMemberAttribute(Name = "srvyTtl")]
        public string surveyTitle = null;
        
        [System.Runtime.Serialization.DataMemberAttribute(Name = "srvyTypeCd")]
        public string srvyTypeCd = null;
    }
      
    /// <summary>
    /// Question type for the attendance view, with keys matching SurveyQuestion.
    /// </summary>
    public class AttendanceQuestion : CalleTec.Utility.RestAPI.BaseResponseEntry
    {
        /// <summary>
        /// As in SurveyQuestion, the field anmsYn takes the value of key qustAlignNo, the
        /// question's ordering number.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Name = "qustAlignNo")]
        public System.Nullable<int> anmsYn = ConstantTable.GetInt32(1765);

        [System.Runtime.Serialization.DataMemberAttribute(Name = "qustCn")]
        public string qustCn = null;
        
        [System.Runtime.Serialization.DataMemberAttribute(Name = "qustTypeCd")]
        public string qustTypeCd = null;

        [System.Runtime.Serialization.DataMemberAttribute(Name = "srvyExmps")]
        public IEnumerable<AttendanceChoice> answerAtndDataList = null;
    }
    
    /// <summary>
    /// Choice type for the attendance view, with keys matching SurveyChoice.
    /// </summary>
    public class AttendanceChoice : CalleTec.Utility.RestAPI.BaseResponseEntry
    {
        [System.Runtime.Serialization.DataMemberAttribute(Name = "exmpAlignNo")]
        public System.Nullable<int> exmpAlignNo = ConstantTable.GetInt32(1769);

        [System.Runtime.Serialization.DataMemberAttribute(Name = "exmpCn")]
        public string exmpCn = null;
    }

    /// <summary>
    /// Results response; the envelope comes from SurveyStatusResponse2 and the SurveyResult payload
    /// sits under "data".
    /// </summary>
    public class SurveyResultResponse: SurveyStatusResponse2 {
        [System.Runtime.Serialization.DataMemberAttribute(Name = "data")]
        public SurveyResult	surveyResultInfo = null;
    }
  
    /// <summary>
    /// Survey results with overall counts and rate, and per-question and per-choice tallies in
    /// nested lists.
    /// </summary>
    public class SurveyResult : CalleTec.Utility.RestAPI.BaseResponseEntry {
        [System.Runtime.Serialization.DataMemberAttribute(Name = "anmsYn")]
        public string anmsYn = null;

        [System.Runtime.Serialization.DataMemberAttribute(Name = "atndRspndNum")]
        public System.Nullable<int> atndRspndNum = ConstantTable.GetInt32(1773);

        [System.Runtime.Serialization.DataMemberAttribute(Name = "cnfrNo")]
        public System.Nullable<int> cnfrNo = ConstantTable.GetInt32(1777);

        /// <summary>
        /// The participant count starts from a ConstantTable lookup here, while SurveyAttendance
        /// leaves the same key null.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Name = "joinrNum")]
        public System.Nullable<int> joinrNum = ConstantTable.GetInt32(1781);

        [System.Runtime.Serialization.DataMemberAttribute(Name = "ownEmail")]
        public string ownEmail = null;

        [System.Runtime.Serialization.DataMemberAttribute(Name = "ownEpid")]
        public string ownEpid = null;

        [System.Runtime.Serialization.DataMemberAttribute(Name = "ownFnm")]
        public string ownFnm = null;

        [System.Runtime.Serialization.DataMemberAttribute(Name = "srvyDtl")]
        public string srvyDtl = null;

        [System.Runtime.Serialization.DataMemberAttribute(Name = "srvyEndDt")]
        public string srvyEndDt = null;

        [System.Runtime.Serialization.DataMemberAttribute(Name = "srvyId")]
        public string srvyId = null;

        /// <summary>
        /// Question tallies from "srvyQusts", each a ResultQuestion holding its own per-choice
        /// results.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Name = "srvyQusts")]
        public IEnumerable<ResultQuestion> questionResultList = null;
        
        [System.Runtime.Serialization.DataMemberAttribute(Name = "srvyRsltShrStatsCd")]
        public string srvyRsltShrStatsCd = null;

        [System.Runtime.Serialization.DataMemberAttribute(Name = "srvyRspsRt")]
        public System.Nullable<System.Double>	srvyRspsRt = ConstantTable.GetDouble(1785);

        [System.Runtime.Serialization.DataMemberAttribute(Name = "srvyStatsCd")]
        public string srvyStatsCd = null;

        [System.Runtime.Serialization.DataMemberAttribute(Name = "srvyStrtDt")]
        public string srvyStrtDt = null;

        [System.Runtime.Serialization.DataMemberAttribute(Name = "srvyTtl")]
        public string surveyTitle = null;

        [System.Runtime.Serialization.DataMemberAttribute(Name = "srvyTypeCd")]
        public string srvyTypeCd = null;
    }
      
    /// <summary>
    /// Result for one question: its order, text and type, with respondent counts for the survey and
    /// for this question.
    /// </summary>
    public class ResultQuestion : CalleTec.Utility.RestAPI.BaseResponseEntry
    {
        /// <summary>
        /// The survey-wide respondent count is repeated on each question, next to qustRspndNum for
        /// this question alone.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Name = "atndRspndNum")]
        public System.Nullable<int>	atndRspndNum = ConstantTable.GetInt32(1793);
        
        [System.Runtime.Serialization.DataMemberAttribute(Name = "qustAlignNo")]
        public System.Nullable<int>	qustAlignNo = ConstantTable.GetInt32(1797);

        [System.Runtime.Serialization.DataMemberAttribute(Name = "qustCn")]
        public string qustCn = null;
        
        /// <summary>
        /// The count of respondents who answered this question, which the choice tallies in
        /// answerResultDataList sit beside.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Name = "qustRspndNum")]
        public System.Nullable<int>	qustRspndNum = ConstantTable.GetInt32(1801);

        [System.Runtime.Serialization.DataMemberAttribute(Name = "qustTypeCd")]
        public string qustTypeCd = null;

        [System.Runtime.Serialization.DataMemberAttribute(Name = "srvyExmps")]
        public IEnumerable<ResultChoice> answerResultDataList = null;
    }
    
    /// <summary>
    /// Tally for one choice: how many picked it, at what rate, and the question's respondent count
    /// again.
    /// </summary>
    public class ResultChoice : CalleTec.Utility.RestAPI.BaseResponseEntry
    {
        [System.Runtime.Serialization.DataMemberAttribute(Name = "exmpAlignNo")]
        public System.Nullable<int>	exmpAlignNo = ConstantTable.GetInt32(1805);

        [System.Runtime.Serialization.DataMemberAttribute(Name = "exmpCn")]
        public string exmpCn = null;
        
        /// <summary>
        /// Respondents who picked this choice; together with qustRspndNum below, it is what the
        /// server's exmpRspsRt rate is set against.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Name = "exmpRspndNum")]
        public System.Nullable<int>	exmpRspndNum = ConstantTable.GetInt32(1809);

        [System.Runtime.Serialization.DataMemberAttribute(Name = "exmpRspsRt")]
        public System.Nullable<System.Double>	exmpRspsRt = ConstantTable.GetDouble(1813);
        
        /// <summary>
        /// Repeats the parent question's respondent count on every choice, so the choice can be
        /// read without its ResultQuestion.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Name = "qustRspndNum")]
        public System.Nullable<int>	qustRspndNum = ConstantTable.GetInt32(1821);
    }
      
    /// <summary>
    /// Status response; the envelope comes from SurveyStatusResponse2 and the SurveyStatus payload
    /// sits under "data".
    /// </summary>
    public class SurveyStatusResponse: SurveyStatusResponse2 {
        [System.Runtime.Serialization.DataMemberAttribute(Name = "data")]
        public SurveyStatus	surveyStatusInfo = null;
    }
  
    /// <summary>
    /// Light progress snapshot of a survey: counts, rate, dates and status code, with per-question
    /// progress but no titles or owner fields.
    /// </summary>
    public class SurveyStatus : CalleTec.Utility.RestAPI.BaseResponseEntry {
        [System.Runtime.Serialization.DataMemberAttribute(Name = "atndRspndNum")]
        public System.Nullable<int> atndRspndNum = ConstantTable.GetInt32(1825);

        [System.Runtime.Serialization.DataMemberAttribute(Name = "cnfrNo")]
        public System.Nullable<int> cnfrNo = ConstantTable.GetInt32(1829);

        [System.Runtime.Serialization.DataMemberAttribute(Name = "joinrNum")]
        public System.Nullable<int> joinrNum = ConstantTable.GetInt32(1833);

        [System.Runtime.Serialization.DataMemberAttribute(Name = "srvyEndDt")]
        public string srvyEndDt = null;

        [System.Runtime.Serialization.DataMemberAttribute(Name = "srvyId")]
        public string srvyId = null;
        
        /// <summary>
        /// The field is StatusDataList with a capital S, while StatusQuestion's choice list is
        /// statusDataList in lower case, so check which one is meant.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Name = "srvyQusts")]
        public IEnumerable<StatusQuestion> StatusDataList = null;
        
        [System.Runtime.Serialization.DataMemberAttribute(Name = "srvyRspsRt")]
        public System.Nullable<System.Double>	srvyRspsRt = ConstantTable.GetDouble(1837);

        [System.Runtime.Serialization.DataMemberAttribute(Name = "srvyStatsCd")]
        public string srvyStatsCd = null;

        [System.Runtime.Serialization.DataMemberAttribute(Name = "srvyStrtDt")]
        public string srvyStrtDt = null;
    }
    
    /// <summary>
    /// Progress for one question, with respondent counts, its order and a response rate.
    /// </summary>
    public class StatusQuestion : CalleTec.Utility.RestAPI.BaseResponseEntry
    {
        [System.Runtime.Serialization.DataMemberAttribute(Name = "atndRspndNum")]
        public System.Nullable<int>	atndRspndNum = ConstantTable.GetInt32(1845);
        
        [System.Runtime.Serialization.DataMemberAttribute(Name = "qustAlignNo")]
        public System.Nullable<int>	qustAlignNo = ConstantTable.GetInt32(1849);

        [System.Runtime.Serialization.DataMemberAttribute(Name = "qustRspndNum")]
        public System.Nullable<int>	qustRspndNum = ConstantTable.GetInt32(1853);

        /// <summary>
        /// Per-choice status entries from "srvyExmps", typed as ExampleStatus; null when absent.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Name = "srvyExmps")]
        public IEnumerable<ExampleStatus> statusDataList = null;
        
        /// <summary>
        /// This question's rate comes from the key srvyRspsRt, the same key SurveyStatus uses for
        /// the survey as a whole, so the containing object decides what it measures.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Name = "srvyRspsRt")]
        public System.Nullable<System.Double>	srvyRspsRt = ConstantTable.GetDouble(1857);
    }
}
