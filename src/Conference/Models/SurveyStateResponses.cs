/*
 * Data-contract shapes for survey REST replies, filled by a serializer that matches JSON keys to
 * fields through each DataMember Name. Six wrapper classes derive from SurveyStatusResponse2 and
 * each puts its own payload type under the key "data". A payload holds survey-level values and a
 * list of questions, and each question holds a list of examples, so reading is a two-level walk.
 * The submit and temp-save payloads hold a flat list of answer rows instead. Field names often
 * differ from their keys, and only the Name string decides what a field receives.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using CalleTec.Utility.RestAPI;

namespace Conference.Models
{
	/// <summary>
	/// A flat example row with only an align number and content. Unlike ExampleStatus, it carries
	/// no counts or rate.
	/// </summary>
	public class ExampleEntry : BaseResponseEntry
	{
		// Request
		// none

		// Response
		[DataMember(Name = "exmpAlignNo")]
		public int? exmpAlignNo = 0;
		[DataMember(Name = "exmpCn")]
		public string exmpCn = null;
	}

	//설문 재시작
	public class SurveyRestartResponse : SurveyStatusResponse2
	{
		// Request
		// none

		// Response
		[DataMember(Name = "data")]
		public SurveyRestartInfo surveyRestartInfo = null;
	}

	public class SurveyRestartInfo : BaseResponseEntry
	{
		// Request
		// none

		// Response
		[DataMember(Name = "atndRspndNum")]
		public int? atndRspndNum = 0;
		/// <summary>
		/// The field is named ConferenceNo but binds to key cnfrNo. Renaming the field keeps the
		/// binding; changing Name breaks it.
		/// </summary>
		[DataMember(Name = "cnfrNo")]
		public int? ConferenceNo = 0;
		[DataMember(Name = "joinrNum")]
		public int? joinrNum = 0;
		[DataMember(Name = "srvyEndDt")]
		public string srvyEndDt = null;
		[DataMember(Name = "srvyId")]
		public string SurveyId = null;
		/// <summary>
		/// Holds the srvyQusts array. It stays null whenever the key is absent, so callers must
		/// check for null before enumerating.
		/// </summary>
		[DataMember(Name = "srvyQusts")]
		public IEnumerable<QuestionEntry> restartist = null;
		/// <summary>
		/// Nullable, so a JSON null fits here. Readers need a fallback before doing arithmetic with
		/// it.
		/// </summary>
		[DataMember(Name = "srvyRspsRt")]
		public double? ResponseRate = 0.0;
		[DataMember(Name = "srvyStrtDt")]
		public string SurveyStartDate = null;
	}

	/// <summary>
	/// One question's counts inside a restart payload. Its examples come under srvyExmpStatss, the
	/// same key SurveyStartQuestion uses, but they bind to ExampleStatus, which also carries
	/// exmpCn.
	/// </summary>
	public class QuestionEntry : BaseResponseEntry
	{
		// Request
		// none

		// Response
		[DataMember(Name = "atndRspndNum")]
		public int? atndRspndNum = 0;
		[DataMember(Name = "qustAlignNo")]
		public int? qustAlignNo = 0;
		[DataMember(Name = "qustRspndNum")]
		public int? qustRspndNum = 0;
		[DataMember(Name = "srvyExmpStatss")]
		public IEnumerable<ExampleStatus> restartDataList = null;
		[DataMember(Name = "srvyRspsRt")]
		public double? srvyRspsRt = 0.0;
	}

	/// <summary>
	/// qustRspndNum is repeated on every example next to that example's own exmpRspndNum. Both
	/// counts arrive in the same row.
	/// </summary>
	public class ExampleStatus : BaseResponseEntry
	{
		// Request
		// none

		// Response
		[DataMember(Name = "exmpAlignNo")]
		public int? exmpAlignNo = 0;
		[DataMember(Name = "exmpCn")]
		public string exmpCn = null;
		[DataMember(Name = "exmpRspndNum")]
		public int? exmpRspndNum = 0;
		[DataMember(Name = "exmpRspsRt")]
		public double? exmpRspsRt = 0.0;
		[DataMember(Name = "qustRspndNum")]
		public int? qustRspndNum = 0;
	}

	//설문 점유 종료
	public class SurveyShareEndResponse : SurveyStatusResponse2
	{
		/// <summary>
		/// Every wrapper in this file uses the key "data", so the wrapper class alone chooses the
		/// payload type.
		/// </summary>
		[DataMember(Name = "data")]
		public SurveyShareEndInfo surveyShareEndInfo = null;
	}

	/// <summary>
	/// The counts here are plain int, unlike the int? used by SurveyShareStartInfo. An absent key
	/// and a real zero both read as 0.
	/// </summary>
	public class SurveyShareEndInfo : BaseResponseEntry
	{
		// Request
		// none

		// Response
		[DataMember(Name = "anmsYn")]
		public string anmsYn = null;
		[DataMember(Name = "atndRspndNum")]
		public int atndRspndNum = 0;
		[DataMember(Name = "cnfrNo")]
		public int cnfrNo = 0;
		[DataMember(Name = "joinrNum")]
		public int joinrNum = 0;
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
		/// Questions arrive under srvyQustRslts, not the srvyQusts key that the start, restart and
		/// share-start payloads use.
		/// </summary>
		[DataMember(Name = "srvyQustRslts")]
		public IEnumerable<QuestionResult> shareEndList = null;
		[DataMember(Name = "srvyRsltShrStatsCd")]
		public string srvyRsltShrStatsCd = null;
		[DataMember(Name = "srvyRspsRt")]
		public double? srvyRspsRt = 0.0;
		[DataMember(Name = "srvyStatsCd")]
		public string srvyStatsCd = null;
		[DataMember(Name = "srvyStrtDt")]
		public string srvyStrtDt = null;
		[DataMember(Name = "srvyTtl")]
		public string srvyTtl = null;
		[DataMember(Name = "srvyTypeCd")]
		public string srvyTypeCd = null;
	}

	/// <summary>
	/// The int field anmsYn receives key qustAlignNo. It is unrelated to the string anmsYn on
	/// SurveyShareEndInfo.
	/// </summary>
	public class QuestionResult : BaseResponseEntry
	{
		// Request
		// none

		// Response
		[DataMember(Name = "qustAlignNo")]
		public int anmsYn = 0;
		[DataMember(Name = "qustCn")]
		public string qustCn = null;
		[DataMember(Name = "qustTypeCd")]
		public string qustTypeCd = null;
		/// <summary>
		/// An absent srvyExmpRslts key leaves this null, so guard it before nesting a loop inside
		/// the question loop.
		/// </summary>
		[DataMember(Name = "srvyExmpRslts")]
		public IEnumerable<ExampleResult> shareEndDataList = null;
	}

	/// <summary>
	/// exampleNo binds to exmpAlignNo. The counts are plain int, but the rate stays nullable.
	/// </summary>
	public class ExampleResult : BaseResponseEntry
	{
		// Request
		// none

		// Response
		[DataMember(Name = "exmpAlignNo")]
		public int exampleNo = 0;
		[DataMember(Name = "exmpCn")]
		public string exmpCn = null;
		[DataMember(Name = "exmpRspndNum")]
		public int exmpRspndNum = 0;
		[DataMember(Name = "exmpRspsRt")]
		public double? exmpRspsRt = 0.0;
		[DataMember(Name = "qustRspndNum")]
		public int qustRspndNum = 0;
	}

	//설문 공유하기
	public class SurveyShareStartResponse : SurveyStatusResponse2
	{
		// Request
		// none

		// Response
		[DataMember(Name = "data")]
		public SurveyShareStartInfo surveyShareStartInfo = null;
	}
		
	/// <summary>
	/// Uses the same keys as SurveyShareEndInfo, except that questions come under srvyQusts and
	/// bind to ShareStartQuestion. The counts here are nullable.
	/// </summary>
	public class SurveyShareStartInfo : BaseResponseEntry
	{
		// Request
		// none

		// Response
		[DataMember(Name = "anmsYn")]
		public string anmsYn = null;
		[DataMember(Name = "atndRspndNum")]
		public int? atndRspndNum = 0;
		[DataMember(Name = "cnfrNo")]
		public int? cnfrNo = 0;
		[DataMember(Name = "joinrNum")]
		public int? joinrNum = 0;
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
		/// A null list and an empty list both mean no questions to show. Only the null case needs
		/// guarding before enumeration.
		/// </summary>
		[DataMember(Name = "srvyQusts")]
		public IEnumerable<ShareStartQuestion> shareStartList = null;
		[DataMember(Name = "srvyRsltShrStatsCd")]
		public string srvyRsltShrStatsCd = null;
		[DataMember(Name = "srvyRspsRt")]
		public double? srvyRspsRt = 0.0;
		[DataMember(Name = "srvyStatsCd")]
		public string srvyStatsCd = null;
		[DataMember(Name = "srvyStrtDt")]
		public string srvyStrtDt = null;
		[DataMember(Name = "srvyTtl")]
		public string srvyTtl = null;
		[DataMember(Name = "srvyTypeCd")]
		public string srvyTypeCd = null;
	}

	/// <summary>
	/// Unlike SurveyStartQuestion, this carries qustCn and qustTypeCd, and its examples come under
	/// srvyExmps rather than srvyExmpStatss.
	/// </summary>
	public class ShareStartQuestion : BaseResponseEntry
	{
		// Request
		// none

		// Response
			
		[DataMember(Name = "atndRspndNum")]
		public int? atndRspndNum = 0;
		[DataMember(Name = "qustAlignNo")]
		public int? qustAlignNo = 0;
		[DataMember(Name = "qustCn")]
		public string qustCn = null;
		[DataMember(Name = "qustRspndNum")]
		public int? qustRspndNum = 0;
		[DataMember(Name = "qustTypeCd")]
		public string qustTypeCd = null;
		[DataMember(Name = "srvyExmps")]
		public IEnumerable<ShareStartExample> shareStartDataList = null;
	}

	public class ShareStartExample : BaseResponseEntry
	{
		// Request
		// none

		// Response
		[DataMember(Name = "exmpAlignNo")]
		public int? exmpAlignNo = 0;
		[DataMember(Name = "exmpCn")]
		public string exmpCn = null;
		[DataMember(Name = "exmpRspndNum")]
		public int? exmpRspndNum = 0;
		[DataMember(Name = "exmpRspsRt")]
		public double? exmpRspsRt = 0.0;
		[DataMember(Name = "qustRspndNum")]
		public int? qustRspndNum = 0;
	}

	//설문 시작하기
	public class SurveyStartResponse : SurveyStatusResponse2
	{
		// Request
		// none

		// Response
		[DataMember(Name = "data")]
		public SurveyStartInfo surveyStartInfo = null;
	}

	/// <summary>
	/// Has the start-specific srvyStatsCd. It lacks the owner, title and detail keys that the share
	/// payloads carry.
	/// </summary>
	public class SurveyStartInfo : BaseResponseEntry
	{
		// Request
		// none

		// Response
		[DataMember(Name = "atndRspndNum")]
		public int? atndRspndNum = 0;
		[DataMember(Name = "cnfrNo")]
		public int? cnfrNo = 0;
		[DataMember(Name = "joinrNum")]
		public int? joinrNum = 0;
		[DataMember(Name = "srvyEndDt")]
		public string srvyEndDt = null;
		[DataMember(Name = "srvyId")]
		public string srvyId = null;
		[DataMember(Name = "srvyQusts")]
		public IEnumerable<SurveyStartQuestion> surveyStartList = null;
		[DataMember(Name = "srvyRspsRt")]
		public double? srvyRspsRt = 0.0;
		[DataMember(Name = "srvyStatsCd")]
		public string srvyStatsCd = null;
		[DataMember(Name = "srvyStrtDt")]
		public string srvyStrtDt = null;
	}

	/// <summary>
	/// Reads the same srvyExmpStatss key as QuestionEntry. It has no srvyRspsRt field, so a rate
	/// sent at question level is dropped here.
	/// </summary>
	public class SurveyStartQuestion : BaseResponseEntry
	{
		// Request
		// none

		// Response
		[DataMember(Name = "atndRspndNum")]
		public int? atndRspndNum = 0;
		[DataMember(Name = "qustAlignNo")]
		public int? qustAlignNo = 0;
		[DataMember(Name = "qustRspndNum")]
		public int? qustRspndNum = 0;
		[DataMember(Name = "srvyExmpStatss")]
		public IEnumerable<SurveyStartExample> surveyStartDataList = null;
	}

	/// <summary>
	/// Has no exmpCn field, so example text has to come from somewhere else; only align numbers and
	/// counts arrive.
	/// </summary>
	public class SurveyStartExample : BaseResponseEntry
	{
		// Request
		// none

		// Response
		[DataMember(Name = "exmpAlignNo")]
		public int? exmpAlignNo = 0;
		[DataMember(Name = "exmpRspndNum")]
		public int? exmpRspndNum = 0;
		[DataMember(Name = "exmpRspsRt")]
		public double? exmpRspsRt = 0.0;
		[DataMember(Name = "qustRspndNum")]
		public int? qustRspndNum = 0;
	}

	//설문 Submit
	public class SurveySubmitResponse : SurveyStatusResponse2
	{
		// Request
		// none

		// Response
		[DataMember(Name = "data")]
		public SurveySubmitInfo surveySubmitInfo = null;
	}

	/// <summary>
	/// The field srvyRsltShrStatsCd binds to key srvyRspsPrgsCd. Code that reads it gets the
	/// srvyRspsPrgsCd value under that field name.
	/// </summary>
	public class SurveySubmitInfo : BaseResponseEntry
	{
		// Request
		// none

		// Response
		[DataMember(Name = "rspndMid")]
		public string rspndMid = null;
		[DataMember(Name = "rspsTs")]
		public string rspsTs = null;
		/// <summary>
		/// Each row is one answer, tied to its question and example by the align numbers in
		/// SubmitAnswer.
		/// </summary>
		[DataMember(Name = "srvyRspsDtls")]
		public IEnumerable<SubmitAnswer> SubmitList = null;
		[DataMember(Name = "srvyRspsPrgsCd")]
		public string srvyRsltShrStatsCd = null;
	}

	/// <summary>
	/// qustCn is an int bound to qustAlignNo, and exampleNo binds to exmpAlignNo. Only rspsCn holds
	/// text.
	/// </summary>
	public class SubmitAnswer : BaseResponseEntry
	{
		// Request
		// none

		// Response
		[DataMember(Name = "exmpAlignNo")]
		public int exampleNo = 0;
		[DataMember(Name = "qustAlignNo")]
		public int qustCn = 0;
		[DataMember(Name = "rspsCn")]
		public string rspsCn = null;
	}

	//설문 임시저장
	public class SurveyTempSaveResponse : SurveyStatusResponse2
	{
		// Request
		// none

		// Response
		[DataMember(Name = "data")]
		public SurveyTempSaveInfo surveyTempSaveInfo = null;
	}

	/// <summary>
	/// Uses exactly the same four keys as SurveySubmitInfo, including srvyRspsPrgsCd bound to
	/// srvyRsltShrStatsCd. A change to one class's keys will not carry over to the other.
	/// </summary>
	public class SurveyTempSaveInfo : BaseResponseEntry
	{
		// Request
		// none

		// Response
		[DataMember(Name = "rspndMid")]
		public string rspndMid = null;
		[DataMember(Name = "rspsTs")]
		public string rspsTs = null;
		[DataMember(Name = "srvyRspsDtls")]
		public IEnumerable<TempSaveAnswer> TempSaveList = null;
		[DataMember(Name = "srvyRspsPrgsCd")]
		public string srvyRsltShrStatsCd = null;
	}

	/// <summary>
	/// Uses the same keys as SubmitAnswer, but the example align number lands in the field anmsYn
	/// rather than exampleNo.
	/// </summary>
	public class TempSaveAnswer : BaseResponseEntry
	{
		// Request
		// none

		// Response
		[DataMember(Name = "exmpAlignNo")]
		public int anmsYn = 0;
		[DataMember(Name = "qustAlignNo")]
		public int qustCn = 0;
		[DataMember(Name = "rspsCn")]
		public string rspsCn = null;
	}
}
