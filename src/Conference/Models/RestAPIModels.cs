using System;
using System.Collections.Generic;
using System.Linq;
using CalleTec.Utility.RestAPI;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;

namespace Conference.Models
{
    internal class MissingParameterException : RequestBase
    {
        public MissingParameterException(string conferenceNo, string flag = "N")
        {
            this.Kind = HttpMethod.GET;
            this.Accept = StringTable.Get(990);
            this.ContentType = StringTable.Get(990);
            this.QueryParameters.Add(StringTable.Get(4515), flag);
            this.ResourcePath = string.Format(System.Globalization.CultureInfo.CurrentCulture, StringTable.Get(4530), conferenceNo);
        }
    }


    internal class EmptyInputException : RequestBase
    {
        public EmptyInputException(string conferenceNo)
        {
            this.Kind = HttpMethod.GET;
            this.Accept = StringTable.Get(990);
            this.ContentType = StringTable.Get(990);
            this.ResourcePath = string.Format(System.Globalization.CultureInfo.CurrentCulture, StringTable.Get(4579), conferenceNo);
        }
    }

    internal class InvalidParameterException : RequestBase
    {
        public InvalidParameterException(string conferenceNo, string flag = "N")
        {
            this.Kind = HttpMethod.POST;
            this.Accept = StringTable.Get(990);
            this.ContentType = StringTable.Get(990);
            this.Payload.Add(StringTable.Get(4515), flag);
            this.ResourcePath = string.Format(System.Globalization.CultureInfo.CurrentCulture, StringTable.Get(4660), conferenceNo);
        }
    }

    internal class OutOfRangeException : RequestBase
    {
        public OutOfRangeException(string conferenceNo, string flag = "N")
        {
            this.Kind = HttpMethod.POST;
            this.Accept = StringTable.Get(990);
            this.ContentType = StringTable.Get(990);
            this.Payload.Add(StringTable.Get(4515), flag);
            this.ResourcePath = string.Format(System.Globalization.CultureInfo.CurrentCulture, StringTable.Get(4743), conferenceNo);
        }
    }


    internal class AnswerAlignmentBuilder : RequestBase
    {
        public AnswerAlignmentBuilder(string conferenceNo, List<string> answerTypes, List<string> answerValues)
        {
            this.Kind = HttpMethod.POST;
            this.Accept = StringTable.Get(990);
            this.ContentType = StringTable.Get(990);
            this.ResourcePath = string.Format(System.Globalization.CultureInfo.CurrentCulture, StringTable.Get(4788), conferenceNo);

            if (answerTypes != null && answerTypes.Count() != 0)
            {
                List<AnswerAlignment> alignments = new List<AnswerAlignment>();
                int index = 0;

                foreach (string answerType in answerTypes)
                {
                    // 선택지
                    if (answerType == "E")
                    {
                        AnswerAlignment alignment = new AnswerAlignment();
                        alignment.exmpAlignNo = int.Parse(answerValues[index], System.Globalization.CultureInfo.CurrentCulture);
                        alignment.qustAlignNo = index + 1;
                        alignments.Add(alignment);
                    }
                    // 주관식
                    else if (answerType == "O")
                    {
                        AnswerAlignment alignment = new AnswerAlignment();
                        alignment.exmpAlignNo = index + 1;
                        alignment.qustAlignNo = index + 1;
                        alignment.rspsCn = answerValues[index];
                        alignments.Add(alignment);
                    }
                    // 다중 선택
                    else
                    {
                        string[] values = answerValues[index].Split(new char[] { '$' });
                        foreach (string value in values)
                        {
                            if (!string.IsNullOrEmpty(value))
                            {
                                AnswerAlignment alignment = new AnswerAlignment();
                                alignment.exmpAlignNo = int.Parse(value, System.Globalization.CultureInfo.CurrentCulture);
                                alignment.qustAlignNo = index + 1;
                                alignments.Add(alignment);
                            }
                        }
                    }
                    index++;
                }
                this.Payload[StringTable.Get(4844)] = System.Linq.Enumerable.AsEnumerable<AnswerAlignment>(alignments);
            }
        }
    }

    public class AnswerAlignment
    {
        [DataMember(Name = "exmpAlignNo")]
        public int exmpAlignNo = 0;
        [DataMember(Name = "qustAlignNo")]
        public int qustAlignNo = 0; //	설문 문항 정렬번호
        [DataMember(Name = "rspsCn")]
        public string rspsCn = string.Empty; // 답변 내용 ( 주관식만 )
    }

    internal class SelectedAnswerBuilder : RequestBase
    {
        private const int SubjectiveExampleNo = 1;

        public SelectedAnswerBuilder(string conferenceNo, List<string> answerKeys, List<string> answerValues)
        {
            this.Kind = HttpMethod.POST;
            this.Accept = StringTable.Get(990);
            this.ContentType = StringTable.Get(990);

            this.ResourcePath = string.Format(System.Globalization.CultureInfo.CurrentCulture, StringTable.Get(4869), conferenceNo);
            if (answerKeys != null && answerKeys.Count() != 0)
            {
                List<SelectedTempAnswer> answers = new List<SelectedTempAnswer>();
                int index = 0;

                foreach (string answerKey in answerKeys)
                {
                    string[] keyParts = answerKey.Split(new char[] { '$' });
                    // 선택지
                    if (keyParts[0] == "E")
                    {
                        SelectedTempAnswer answer = new SelectedTempAnswer();
                        answer.qustAlignNo = int.Parse(keyParts[1], System.Globalization.CultureInfo.CurrentCulture);
                        answer.exmpAlignNo = int.Parse(answerValues[index], System.Globalization.CultureInfo.CurrentCulture);
                        answers.Add(answer);
                    }
                    // 주관식
                    else if (keyParts[0] == "O")
                    {
                        SelectedTempAnswer answer = new SelectedTempAnswer();
                        answer.qustAlignNo = int.Parse(keyParts[1], System.Globalization.CultureInfo.CurrentCulture);
                        answer.exmpAlignNo = SubjectiveExampleNo;
                        answer.rspsCn = answerValues[index];
                        answers.Add(answer);
                    }
                    // 다중 선택
                    else
                    {
                        string[] values = answerValues[index].Split(new char[] { '$' });
                        foreach (string value in values)
                        {
                            if (!string.IsNullOrEmpty(value))
                            {
                                SelectedTempAnswer answer = new SelectedTempAnswer();
                                answer.qustAlignNo = int.Parse(keyParts[1], System.Globalization.CultureInfo.CurrentCulture);
                                answer.exmpAlignNo = int.Parse(value, System.Globalization.CultureInfo.CurrentCulture);
                                answers.Add(answer);
                            }
                        }
                    }
                    index++;
                }
                this.Payload[StringTable.Get(4844)] = System.Linq.Enumerable.AsEnumerable<SelectedTempAnswer>(answers);
            }
        }
    }
}

public class SelectedTempAnswer
{
    [DataMember(Name = "exmpAlignNo")]
    public int exmpAlignNo = 0; // 설문 보기 문항 정렬번호 (주관식 : 1)
    [DataMember(Name = "qustAlignNo")]
    public int qustAlignNo = 0; // 설문 문항 정렬번호
    [DataMember(Name = "rspsCn")]
    public string rspsCn = null; // 답변 내용 ( 주관식만 )
}

namespace Conference.Models
{
    public class StatusResponse : CalleTec.Utility.RestAPI.BaseResponseEntry
    {
        [DataMember(Name = "statusCode")]
        public int statusCode = 0;
        [DataMember(Name = "resultCode")]
        public string resultCode = string.Empty;
        [DataMember(Name = "message")]
        public string message = string.Empty;
    }

    internal class ForbiddenAreaResponse : StatusResponse
    {
        [DataMember(Name = "data")]
        public ForbiddenArea data = null;
    }

    internal class ForbiddenArea
    {
        [DataMember(Name = "forbiddenType")]
        public string forbiddenType = string.Empty;
        [DataMember(Name = "areaCode")]
        public string areaCode = string.Empty;
    }

    public class CommonResponse : CalleTec.Utility.RestAPI.BaseResponseEntry
    {
        [DataMember(Name = "statusCode")]
        public int statusCode = 0;
        [DataMember(Name = "resultCode")]
        public string resultCode = string.Empty;
        [DataMember(Name = "message")]
        public string message = string.Empty;
    }

    public class TextDataResponse : CalleTec.Utility.RestAPI.BaseResponseEntry
    {
        [DataMember(Name = "data")]
        public string data = null;
        [DataMember(Name = "statusCode")]
        public int statusCode = 0;
        [DataMember(Name = "resultCode")]
        public string resultCode = string.Empty;
        [DataMember(Name = "message")]
        public string message = string.Empty;
    }

    public class SurveyStatusResponse2 : CalleTec.Utility.RestAPI.BaseResponseEntry
    {
        [DataMember(Name = "statusCode")]
        public int statusCode = 0;
        [DataMember(Name = "resultCode")]
        public string resultCode = string.Empty;
        [DataMember(Name = "message")]
        public string message = string.Empty;
    }

    public class NoticeResponse : StatusResponse
    {
        [DataMember(Name = "data")]
        public NoticeListData NoticeInfo = null;
    }

    public class NoticeListData : CalleTec.Utility.RestAPI.BaseResponseEntry
    {
        [DataMember(Name = "total")]
        public int total = 0;
        [DataMember(Name = "dataList")]
        public IEnumerable<NoticeArticle> NoticeList = null;
    }

    public class NoticeArticle : CalleTec.Utility.RestAPI.BaseResponseEntry
    {
        [DataMember(Name = "articleNo")]
        public int articleNo = 0;
        [DataMember(Name = "articleTitle")]
        public string articleTitle = "";
        [DataMember(Name = "articleContent")]
        public string articleContent = "";
    }


    public class ConferenceQnAResponse : CommonResponse
    {
        [DataMember(Name = "data")]
        public ConferenceQnAData conferenceQnAInfo = null;
    }

    public class ConferenceQnAData : CalleTec.Utility.RestAPI.BaseResponseEntry
    {
        [DataMember(Name = "dataList")]
        public IEnumerable<ConferenceQnAItem> conferenceQnADataList = null;
        [DataMember(Name = "page")]
        public int page = 0;
        [DataMember(Name = "total")]
        public int total = 0;
        [DataMember(Name = "totalPage")]
        public int totalPage = 0;
    }

    public class ConferenceQnAItem : CalleTec.Utility.RestAPI.BaseResponseEntry
    {
        [DataMember(Name = "answerCompletedCnt")]
        public int answerCompletedCnt = 0;
        [DataMember(Name = "answerReadCnt")]
        public int answerReadCnt = 0;
        [DataMember(Name = "answeringCnt")]
        public int answeringCnt = 0;
        [DataMember(Name = "cnfrNo")]
        public string cnfrNo = null;
        [DataMember(Name = "qnaId")]
        public string qnaId = null;
        [DataMember(Name = "questionReadCnt")]
        public string questionReadCnt = null;
        [DataMember(Name = "qustCn")]
        public string qustCn = null;
        [DataMember(Name = "qustCretrFnm")]
        public string qustCretrFnm = null;
        [DataMember(Name = "qustCretrMid")]
        public string qustCretrMid = null;
        [DataMember(Name = "qustModDt")]
        public string qustModDt = null;
        [DataMember(Name = "qustPubTypeCd")]
        public string qustPubTypeCd = null;
        [DataMember(Name = "qustStatsCd")]
        public string qustStatsCd = null;
        [DataMember(Name = "rspndFnm")]
        public string rspndFnm = null;
        [DataMember(Name = "rspndMid")]
        public string rspndMid = null;
        [DataMember(Name = "rspsStatsCd")]
        public string rspsStatsCd = null;
        [DataMember(Name = "rspsYn")]
        public string rspsYn = null;
    }

    public class ConferenceSurveyResponse : SurveyStatusResponse2
    {
        [DataMember(Name = "data")]
        public ConferenceSurveyData conferenceSurveyInfo = null;
    }

    public class ConferenceSurveyData : CalleTec.Utility.RestAPI.BaseResponseEntry
    {
        [DataMember(Name = "dataList")]
        public IEnumerable<SurveySummary> conferenceSurveyDataList = null;
        [DataMember(Name = "page")]
        public int page = 0;
        [DataMember(Name = "total")]
        public int total = 0;
        [DataMember(Name = "totalPage")]
        public int totalPage = 0;
    }
}
