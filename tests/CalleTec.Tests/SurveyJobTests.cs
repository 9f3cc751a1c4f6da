using Conference.Models;
using Xunit;

namespace CalleTec.Tests
{
    /// <summary>
    /// The survey jobs through EventHub against the stand-in, and the rules they rest on.
    /// </summary>
    public class SurveyJobTests
    {
        private const string Guest = "jiyoung.lee@calletec.test";
        private const string Third = "hyunwoo.park@calletec.test";

        private static readonly List<string> Questions = new List<string> { "점심 메뉴는?", "음료는? (여럿)", "한마디" };
        private static readonly List<string> Types = new List<string> { "S", "M", "A" };
        private static readonly List<List<string>> Options = new List<List<string>> { new List<string> { "비빔밥", "냉면" }, new List<string> { "녹차", "커피", "주스" }, new List<string>() };

        private static EventHub Hub => StandIn.Hub;

        /// <summary>
        /// A survey of the signed-in seed user, made in a new conference of three; started when asked.
        /// </summary>
        private static async Task<string> Created(string title, bool start = false)
        {
            EventHub hub = await StandIn.SignedIn();
            await StandIn.Raised(nameof(EventHub.DataReceived), () => hub.CreateConference(new DateTime(2027, 3, 2, 10, 0, 0), new List<string> { StandIn.UserId, Guest, Third }));
            object[] args = await StandIn.Raised(nameof(EventHub.Selected), () => hub.CreateSurvey(title, title + " 설명", "G", Questions, Types, Options));
            string id = ((SurveyCreateResponse)args[0]).surveyCreateInfo.srvyId;
            if (start)
                await StandIn.Raised(nameof(EventHub.Refreshed), () => hub.StartSurvey(id, "N"));
            return id;
        }

        private static async Task<SurveySubmitInfo> Submitted(string id, params string[] values)
        {
            object[] args = await StandIn.Raised(nameof(EventHub.Exited), () => Hub.SubmitSurvey(id, new List<string> { "E", "M", "O" }.Take(values.Length).ToList(), values.ToList()));
            return ((SurveySubmitResponse)args[0]).surveySubmitInfo;
        }

        private static async Task Finished(string id)
        {
            await StandIn.Raised(nameof(EventHub.Closed), () => Hub.FinishSurvey(id));
        }

        /// <summary>
        /// Runs act signed in as another seed user, then signs the first one in again.
        /// </summary>
        private static async Task As(string userId, string password, Func<Task> act)
        {
            Assert.True(await Hub.SignIn(userId, password));
            try
            {
                await act();
            }
            finally
            {
                await StandIn.SignedIn();
            }
        }

        /// <summary>
        /// What the hub logs to standard error while start runs, up to the 412 answer it logs.
        /// </summary>
        private static async Task<string> Logged(Action start)
        {
            StringWriter log = new StringWriter();
            TextWriter standard = Console.Error;
            Console.SetError(log);
            try
            {
                start();
                for (int i = 0; i < 100 && !log.ToString().Contains("412"); i++)
                    await Task.Delay(100);
                return log.ToString();
            }
            finally
            {
                Console.SetError(standard);
            }
        }

        [Fact]
        public async Task CreateSurveyNumbersQuestionsAndOptionsInTheOwnersLatestConference()
        {
            EventHub hub = await StandIn.SignedIn();
            DateTime start = new DateTime(2027, 3, 1, 8, 17, 0);
            await StandIn.Raised(nameof(EventHub.DataReceived), () => hub.CreateConference(start, new List<string> { StandIn.UserId, Guest }));
            object[] found = await StandIn.Raised(nameof(EventHub.ScheduleSearchReceived), () => hub.LoadPage(start, start, 0));
            int conference = ((DataListResponse)found[0]).dataList.codecDataList.Single().codecNo;

            object[] args = await StandIn.Raised(nameof(EventHub.Selected), () => hub.CreateSurvey("회식 장소", "12월 회식", "G", Questions, Types, Options));

            SurveyCreateInfo info = ((SurveyCreateResponse)args[0]).surveyCreateInfo;
            Assert.Equal(("회식 장소", "12월 회식", "G", "READY", (int?)conference, StandIn.UserId), (info.srvyTtl, info.srvyDtl, info.srvyTypeCd, info.srvyStatsCd, info.cnfrNo, info.ownEmail));
            Assert.Equal(new int?[] { 1, 2, 3 }, info.surveyCreateList.Select(q => q.anmsYn));
            Assert.Equal(new[] { "1 녹차", "2 커피", "3 주스" }, info.surveyCreateList.ElementAt(1).surveyCreateDataList.Select(e => e.exampleNo + " " + e.exmpCn));
        }

        [Fact]
        public async Task ModifySurveyReplacesItsTitleAndQuestions()
        {
            string id = await Created("수정 전");

            object[] args = await StandIn.Raised(nameof(EventHub.Opened), () => Hub.ModifySurvey(id, "수정 후", "바뀐 설명", "G",
                new List<string> { "하나만" }, new List<string> { "S" }, new List<List<string>> { new List<string> { "예", "아니오" } }));

            SurveyModifyInfo info = ((SurveyModifyResponse)args[0]).surveyModifyInfo;
            Assert.Equal((id, "수정 후", "바뀐 설명", (int?)1), (info.srvyId, info.srvyTtl, info.srvyDtl, info.srvyQustCnt));
            Assert.Equal(new[] { "1 예", "2 아니오" }, info.surveyModifyList.Single().surveyModifyDataList.Select(e => e.exmpAlignNo + " " + e.exmpCn));
        }

        [Fact]
        public async Task DeleteSurveyRemovesItSoItsDetailIsGone()
        {
            string id = await Created("지울 설문");

            object[] args = await StandIn.Raised(nameof(EventHub.Updated2), () => Hub.DeleteSurvey(id));

            Assert.StartsWith("survey " + id + " delete", ((SurveyEmptyResponse)args[0]).message);
            Assert.Equal("/api/v1.0/surveys/" + id + "/delete", StandIn.LastPath);
            Assert.False(await Hub.HasEntry(id));
        }

        [Fact]
        public async Task StartSurveyStartsItWithTheAnonymityFlag()
        {
            string id = await Created("시작할 설문");

            object[] args = await StandIn.Raised(nameof(EventHub.Refreshed), () => Hub.StartSurvey(id, "Y"));

            SurveyStartInfo info = ((SurveyStartResponse)args[0]).surveyStartInfo;
            Assert.Equal((id, "START", (int?)3), (info.srvyId, info.srvyStatsCd, info.joinrNum));
            Assert.NotNull(info.srvyStrtDt);
            Assert.Equal("{\"anmsYn\":\"Y\"}", StandIn.LastBody);
        }

        [Fact]
        public async Task FinishSurveyFinishesItWithTheCountsOfTheSubmittedAnswers()
        {
            string id = await Created("끝낼 설문", start: true);
            await Submitted(id, "2", "1$3", "좋아요");

            object[] args = await StandIn.Raised(nameof(EventHub.Closed), () => Hub.FinishSurvey(id));

            SurveyFinishInfo info = ((SurveyFinishResponse)args[0]).surveyFinishInfo;
            Assert.Equal(("FINISH", 1, 3), (info.srvyStatsCd, info.atndRspndNum, info.joinrNum));
            Assert.NotNull(info.srvyEndDt);
            Assert.Equal(new[] { 1, 0, 1 }, info.questionFinishList.ElementAt(1).answerFinishDataList.Select(e => e.exmpRspndNum));
        }

        [Fact]
        public async Task RestartSurveyTakesAFinishedSurveyBackToStarted()
        {
            string id = await Created("다시 할 설문", start: true);
            await Finished(id);

            object[] args = await StandIn.Raised(nameof(EventHub.Loaded2), () => Hub.RestartSurvey(id, "Y"));

            SurveyRestartInfo info = ((SurveyRestartResponse)args[0]).surveyRestartInfo;
            Assert.Equal((id, null), (info.SurveyId, info.srvyEndDt));
            object[] detail = await StandIn.Raised(nameof(EventHub.SurveyDetailReceived), () => Hub.HasEntry(id));
            Assert.Equal(("START", "Y"), (((SurveyDetailResponse)detail[0]).surveyDetailInfo.srvyStatsCd, ((SurveyDetailResponse)detail[0]).surveyDetailInfo.anmsYn));
        }

        [Fact]
        public async Task ShareSurveySharesAFinishedResultAndEndSurveyShareEndsIt()
        {
            string id = await Created("공유할 설문", start: true);
            await Finished(id);

            object[] shared = await StandIn.Raised(nameof(EventHub.Deleted), () => Hub.ShareSurvey(id, "Y"));
            object[] ended = await StandIn.Raised(nameof(EventHub.Saved2), () => Hub.EndSurveyShare(id));

            SurveyShareStartInfo share = ((SurveyShareStartResponse)shared[0]).surveyShareStartInfo;
            Assert.Equal(("SHARE", "Y", "FINISH"), (share.srvyRsltShrStatsCd, share.anmsYn, share.srvyStatsCd));
            Assert.Equal("NONE", ((SurveyShareEndResponse)ended[0]).surveyShareEndInfo.srvyRsltShrStatsCd);
        }

        [Fact]
        public async Task SaveSurveyAnswersKeepsThemForLaterWithoutCountingThem()
        {
            string id = await Created("나중에 답할 설문", start: true);

            object[] args = await StandIn.Raised(nameof(EventHub.Started), () => Hub.SaveSurveyAnswers(id, new List<string> { "E$1" }, new List<string> { "1" }));

            SurveyTempSaveInfo info = ((SurveyTempSaveResponse)args[0]).surveyTempSaveInfo;
            Assert.Equal((StandIn.UserId, "TEMP"), (info.rspndMid, info.srvyRsltShrStatsCd));
            Assert.Equal(new[] { "1:1" }, info.TempSaveList.Select(a => a.qustCn + ":" + a.anmsYn));
            object[] detail = await StandIn.Raised(nameof(EventHub.SurveyDetailReceived), () => Hub.HasEntry(id));
            Assert.Equal(("Y", (int?)0), (((SurveyDetailResponse)detail[0]).surveyDetailInfo.tmpSaveEon, ((SurveyDetailResponse)detail[0]).surveyDetailInfo.atndRspndNum));
        }

        [Fact]
        public async Task HasEntryBringsTheSurveyDetail()
        {
            string id = await Created("자세히 볼 설문");
            Task<bool> sent = null;

            object[] args = await StandIn.Raised(nameof(EventHub.SurveyDetailReceived), () => sent = Hub.HasEntry(id));

            Assert.True(await sent);
            SurveyDetail info = ((SurveyDetailResponse)args[0]).surveyDetailInfo;
            Assert.Equal(("자세히 볼 설문", "READY", "NONE", "김민수"), (info.surveyTitle, info.srvyStatsCd, info.srvyRsltShrStatsCd, info.ownFnm));
            Assert.Equal(Questions, info.surveyDetailList.Select(q => q.qustCn));
            Assert.Empty(info.surveyDetailList.Last().surveyDetailDataList);
        }

        [Fact]
        public async Task GetSurveyAttendanceCountsWhoSubmittedAgainstTheConference()
        {
            string id = await Created("출석 설문", start: true);
            await Submitted(id, "1");
            await As(Guest, "jiyoung-5678", () => StandIn.Raised(nameof(EventHub.Started), () => Hub.SaveSurveyAnswers(id, new List<string> { "E$1" }, new List<string> { "2" })));

            object[] args = await StandIn.Raised(nameof(EventHub.AttendanceReceived), () => Hub.GetSurveyAttendance(id));

            SurveyAttendance info = ((SurveyAttendanceResponse)args[0]).surveyAtndInfo;
            Assert.Equal(((int?)1, (int?)3, (double?)33.3, "SUBMIT"), (info.atndRspndNum, info.joinrNum, info.srvyRspsRt, info.srvyRspsPrgsCd));
        }

        [Fact]
        public async Task GetSurveyResultCountsAndRatesTheAnswersOfTwoUsers()
        {
            string id = await Created("결과 설문", start: true);
            await Submitted(id, "1", "1$2", "맛있어요");
            await As(Guest, "jiyoung-5678", () => Submitted(id, "2", "2$3", "좋아요"));

            object[] args = await StandIn.Raised(nameof(EventHub.SurveyResultReceived), () => Hub.GetSurveyResult(id));

            SurveyResult info = ((SurveyResultResponse)args[0]).surveyResultInfo;
            Assert.Equal(((int?)2, (int?)3, (double?)66.7), (info.atndRspndNum, info.joinrNum, info.srvyRspsRt));
            Assert.Equal(new[] { "비빔밥 1 50", "냉면 1 50" }, info.questionResultList.First().answerResultDataList.Select(e => e.exmpCn + " " + e.exmpRspndNum + " " + e.exmpRspsRt));
            Assert.Equal(new[] { "녹차 1 50", "커피 2 100", "주스 1 50" }, info.questionResultList.ElementAt(1).answerResultDataList.Select(e => e.exmpCn + " " + e.exmpRspndNum + " " + e.exmpRspsRt));
            Assert.Equal(2, info.questionResultList.Last().qustRspndNum);
        }

        [Fact]
        public async Task GetSurveyStatusBringsTheStateAndCounts()
        {
            string id = await Created("상태 설문", start: true);
            await Submitted(id, "2", "3");

            object[] args = await StandIn.Raised(nameof(EventHub.SurveyStatusReceived), () => Hub.GetSurveyStatus(id));

            SurveyStatus info = ((SurveyStatusResponse)args[0]).surveyStatusInfo;
            Assert.Equal(("START", (int?)1), (info.srvyStatsCd, info.atndRspndNum));
            Assert.Equal(new int?[] { 0, 0, 1 }, info.StatusDataList.ElementAt(1).statusDataList.Select(e => e.exmpRspndNum));
        }

        [Fact]
        public async Task CanImportBatchPagesTheSignedInUsersSurveysOfTheGivenStates()
        {
            List<string> ids = new List<string>();
            object[] args = null;
            Task<bool> sent = null;
            await As(Third, "hyunwoo-9012", async () =>
            {
                foreach (string title in new[] { "첫째", "둘째", "셋째" })
                    ids.Add(((SurveyCreateResponse)(await StandIn.Raised(nameof(EventHub.Selected), () => Hub.CreateSurvey(title, "", "G", Questions, Types, Options)))[0]).surveyCreateInfo.srvyId);
                foreach (string id in new[] { ids[0], ids[2] })
                    await StandIn.Raised(nameof(EventHub.Refreshed), () => Hub.StartSurvey(id, "N"));
                args = await StandIn.Raised(nameof(EventHub.SurveyListReceived), () => sent = Hub.CanImportBatch(new[] { "START" }, 2, 1));
            });

            Assert.True(await sent);
            SurveyListData list = ((SurveyListResponse)args[0]).mySurveyInfo;
            Assert.Equal(((int?)2, (int?)2, (int?)2), (list.page, list.total, list.totalPage));
            Assert.Equal(new[] { ids[2] + " 셋째" }, list.mySurveyDataList.Select(s => s.srvyId + " " + s.surveyTitle));
        }

        [Fact]
        public async Task ImportBatchBringsTheSurveysOfTheGivenConference()
        {
            string first = await Created("회의 설문 1");
            object[] second = await StandIn.Raised(nameof(EventHub.Selected), () => Hub.CreateSurvey("회의 설문 2", "", "G", Questions, Types, Options));
            string conference = ((SurveyCreateResponse)second[0]).surveyCreateInfo.cnfrNo.ToString();

            object[] args = await StandIn.Raised(nameof(EventHub.SurveyReceived), () => Hub.ImportBatch(new[] { conference }, 1, 10));

            ConferenceSurveyData data = ((ConferenceSurveyResponse)args[0]).conferenceSurveyInfo;
            Assert.Equal(new[] { "회의 설문 1", "회의 설문 2" }, data.conferenceSurveyDataList.Select(s => s.surveyTitle));
            Assert.Equal((first, conference, 2), (data.conferenceSurveyDataList.First().srvyId, data.conferenceSurveyDataList.First().cnfrNo, data.total));
        }

        [Fact]
        public async Task AnswerBuildersSendSingleMultipleAndWrittenAnswers()
        {
            string id = await Created("세 종류 답", start: true);

            SurveySubmitInfo submitted = await Submitted(id, "2", "1$$3", "자유 답변");
            object[] saved = await StandIn.Raised(nameof(EventHub.Started), () => Hub.SaveSurveyAnswers(id, new List<string> { "E$1", "M$2", "O$3" }, new List<string> { "1", "2$3", "나중에" }));

            Assert.Equal((StandIn.UserId, "SUBMIT"), (submitted.rspndMid, submitted.srvyRsltShrStatsCd));
            Assert.Equal(new[] { "1:2:", "2:1:", "2:3:", "3:3:자유 답변" }, submitted.SubmitList.Select(a => a.qustCn + ":" + a.exampleNo + ":" + a.rspsCn));
            Assert.Equal(new[] { "1:1:", "2:2:", "2:3:", "3:1:나중에" }, ((SurveyTempSaveResponse)saved[0]).surveyTempSaveInfo.TempSaveList.Select(a => a.qustCn + ":" + a.anmsYn + ":" + a.rspsCn));
        }

        [Fact]
        public async Task AnEmptyOptionEndsTheOptionList()
        {
            EventHub hub = await StandIn.SignedIn();

            object[] args = await StandIn.Raised(nameof(EventHub.Selected), () => hub.CreateSurvey("빈 보기", "", "G",
                new List<string> { "참석하나요?" }, new List<string> { "S" }, new List<List<string>> { new List<string> { "예", "", "아마도" } }));

            Assert.Equal(new[] { "예" }, ((SurveyCreateResponse)args[0]).surveyCreateInfo.surveyCreateList.Single().surveyCreateDataList.Select(e => e.exmpCn));
            Assert.DoesNotContain("아마도", StandIn.LastBody);
        }

        [Fact]
        public async Task ACallTheSurveysStateDoesNotAllowIsAnsweredWithAnErrorBody()
        {
            string id = await Created("준비 중 설문");
            bool closed = false;
            EventHub.ClosedHandler close = args => closed = true;
            Hub.Closed += close;

            string finish = await Logged(() => Hub.FinishSurvey(id));
            string submit = await Logged(() => Hub.SubmitSurvey(id, new List<string> { "E" }, new List<string> { "1" }));

            Assert.Contains("(RestCall) Survey fail - {\"statuscode\":412,\"resultcode\":\"srvy412\"", finish);
            Assert.Contains("\"resultcode\":\"srvy412\"", submit);
            Hub.Closed -= close;
            Assert.False(closed);
        }
    }
}
