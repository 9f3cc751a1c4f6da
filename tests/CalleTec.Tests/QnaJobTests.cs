using Conference.Models;
using Xunit;

namespace CalleTec.Tests
{
    /// <summary>
    /// The Q&A jobs through EventHub against the stand-in's seed questions (conferences 900 and 901); each call that changes a question has its own.
    /// </summary>
    public class QnaJobTests
    {
        private const string Member = "hyunwoo.park@calletec.test";

        private static Task<object[]> Raised(string eventName, string call, params object[] args)
        {
            return StandIn.Raised(eventName, () => typeof(EventHub).GetMethod(call).Invoke(StandIn.Hub, args));
        }

        private static async Task<QnaDetail> Detail(string qnaId)
        {
            object[] args = await StandIn.Raised(nameof(EventHub.Paused), () => StandIn.Hub.GetQnaDetail(qnaId));
            return ((QnaDetailResponse)args[0]).qnaDetailInfo;
        }

        private static List<string> Ids(object response)
        {
            return ((ConferenceQnAResponse)response).conferenceQnAInfo.conferenceQnADataList.Select(item => item.qnaId).ToList();
        }

        [Fact]
        public async Task SearchQnaBringsTheAskedPageOfTheConferencesQuestions()
        {
            EventHub hub = await StandIn.SignedIn();

            object[] args = await StandIn.Raised(nameof(EventHub.Stopped), () => hub.SearchQna(new[] { "901" }, 2, 2));

            Assert.Equal(new[] { "9103", "9104" }, Ids(args[0]));
            ConferenceQnAData page = ((ConferenceQnAResponse)args[0]).conferenceQnAInfo;
            Assert.Equal((2, 5, 3), (page.page, page.total, page.totalPage));
            Assert.Equal("?cnfrNo=901&page=2&size=2", StandIn.LastQuery);
        }

        [Fact]
        public async Task GetQnaDetailBringsTheQuestionWithItsAnswers()
        {
            await StandIn.SignedIn();

            QnaDetail detail = await Detail("9001");

            Assert.Equal("9001", detail.qnaId);
            Assert.Equal(new[] { "1", "2" }, detail.qnaRspss.Select(answer => answer.rspsAlignNo));
            Assert.Equal((1, 1), (detail.answerCompletedCnt, detail.answeringCnt));
        }

        [Fact]
        public async Task SearchQnaByDateFindsTheQuestionsOfThoseDays()
        {
            EventHub hub = await StandIn.SignedIn();

            object[] args = await StandIn.Raised(nameof(EventHub.Resumed), () => hub.SearchQnaByDate("2027-03-02", "2027-03-03"));

            Assert.Equal(new[] { "9001", "9002" }, Ids(args[0]));
            Assert.Equal("{\"startDate\":\"2027-03-02\",\"endDate\":\"2027-03-03\"}", StandIn.LastBody);
        }

        [Fact]
        public async Task SearchQnaAnswersByDateKeepsTheAnswersOfThoseDays()
        {
            EventHub hub = await StandIn.SignedIn();

            object[] args = await StandIn.Raised(nameof(EventHub.Failed), () => hub.SearchQnaAnswersByDate("9001", "2027-03-04", "2027-03-04"));

            Assert.Equal(new[] { "링크를 채팅으로도 보내겠습니다." }, ((QnaDetailResponse)args[0]).qnaDetailInfo.qnaRspss.Select(answer => answer.rspsCn));
        }

        [Fact]
        public async Task AssignQnaBringsTheQuestionWithItsNewAssignee()
        {
            EventHub hub = await StandIn.SignedIn();

            object[] args = await StandIn.Raised(nameof(EventHub.Resumed), () => hub.AssignQna("9003", Member));

            ConferenceQnAItem item = ((ConferenceQnAResponse)args[0]).conferenceQnAInfo.conferenceQnADataList.Single();
            Assert.Equal(("9003", Member, "박현우", "ASSIGNED"), (item.qnaId, item.rspndMid, item.rspndFnm, item.qustStatsCd));
        }

        [Theory]
        [InlineData("CompleteQna", "Completed", "qna 9004 qustStatsCd: OPEN -> COMPLETED", "9004")]
        [InlineData("SetQnaOwner", "Updated", "qna 9005 ownerId: none -> " + Member, "9005", Member)]
        [InlineData("DelegateQna", "Loaded", "qna 9006 rspndMid: none -> " + Member, "9006", Member)]
        [InlineData("LockQna", "Received", "qna 9101 qustStatsCd: OPEN -> LOCKED", "9101")]
        [InlineData("CloseQna", "Reset2", "qna 9102 qustStatsCd: OPEN -> CLOSED", "9102")]
        [InlineData("CancelQna", "Cancelled", "qna 9103 qustStatsCd: OPEN -> CANCELED", "9103")]
        public async Task QuestionCallsAnswerWhatTheyChanged(string call, string eventName, string change, params string[] input)
        {
            await StandIn.SignedIn();

            object[] args = await Raised(eventName, call, input);

            Assert.Equal(change, ((TextDataResponse)args[0]).data);
        }

        [Theory]
        [InlineData("LoadSingleIdAlt", "IdProcessed", 9104)]
        [InlineData("LoadSingleId", "IdListProcessed", 9105)]
        public async Task ReadCallsMarkTheirQuestionReadByTheUser(string call, string eventName, int qnaId)
        {
            await StandIn.SignedIn();

            await Raised(eventName, call, qnaId);

            Assert.Equal("1", (await Detail(qnaId.ToString())).questionReadCnt);
        }

        [Fact]
        public async Task LimitQnaMemberSetsTheLimitAndResetQnaMemberClearsIt()
        {
            EventHub hub = await StandIn.SignedIn();

            object[] limited = await StandIn.Raised(nameof(EventHub.Changed), () => hub.LimitQnaMember(3, Member));
            object[] reset = await StandIn.Raised(nameof(EventHub.Reset), () => hub.ResetQnaMember(Member));

            Assert.Equal("qna limit of " + Member + ": none -> 3", ((ChangeArgs)limited[0]).data);
            Assert.Equal("qna limit of " + Member + ": 3 -> none", ((ResetArgs)reset[0]).data);
        }

        [Theory]
        [InlineData("CompleteQna", "Completed")]
        [InlineData("SetQnaOwner", "Updated", Member)]
        [InlineData("LockQna", "Received")]
        [InlineData("CloseQna", "Reset2")]
        [InlineData("CancelQna", "Cancelled")]
        public async Task AnUnknownQuestionReachesTheTextDataEventsWithTheErrorsCode(string call, string eventName, params string[] rest)
        {
            await StandIn.SignedIn();

            object[] args = await Raised(eventName, call, new[] { "9990" }.Concat(rest).ToArray());

            TextDataResponse error = (TextDataResponse)args[0];
            Assert.Equal((412, "qna412", null), (error.statusCode, error.resultCode, error.data));
        }

        [Fact]
        public async Task AnUnknownQuestionReachesPausedWithTheMessage()
        {
            await StandIn.SignedIn();

            QnaDetailResponse error = (QnaDetailResponse)(await StandIn.Raised(nameof(EventHub.Paused), () => StandIn.Hub.GetQnaDetail("9991")))[0];

            Assert.Equal((412, "no question 9991"), (error.statusCode, error.message));
            Assert.Null(error.qnaDetailInfo);
        }
    }
}
