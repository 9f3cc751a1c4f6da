using System.Net;
using System.Reflection;
using System.Text.Json;
using CalleTec.Utility.Http;
using Conference.Models;
using Xunit;

namespace CalleTec.Tests
{
    /// <summary>
    /// The client itself, sign-in and the conference jobs, through EventHub against the stand-in.
    /// </summary>
    public class ConferenceJobTests
    {
        private const string Guest = "jiyoung.lee@calletec.test";
        private const string Room = "room501@calletec.test";

        private static async Task<int> Created(DateTime start, params string[] participants)
        {
            EventHub hub = await StandIn.SignedIn();
            object[] created = await StandIn.Raised(nameof(EventHub.DataReceived), () => hub.CreateConference(start, participants.ToList()));
            Assert.Equal(200, ((ResponseData)created[0]).statusCode);
            object[] found = await StandIn.Raised(nameof(EventHub.ScheduleSearchReceived), () => hub.LoadPage(start, start, 0));
            return ((DataListResponse)found[0]).dataList.codecDataList.Single().codecNo;
        }

        private static List<int> Numbers(DataListResponse response)
        {
            return response.dataList.codecDataList.Select(entry => entry.codecNo).ToList();
        }

        [Fact]
        public async Task RequestsCarryTheEndpointTokenAndAppNameAndInitializeBringsTheServiceInfo()
        {
            EventHub hub = StandIn.Hub;
            hub.OverrideEndpoint = StandIn.Url;
            Assert.Equal(StandIn.Url + "/api/v1.0", hub.BuildUrl());
            Assert.True(HttpUtil.HttpPostRequest(hub.BuildUrl() + "/users/signin", "{\"authType\":\"LOCAL\",\"credentials\":{\"userId\":\"jiyoung.lee@calletec.test\",\"password\":\"jiyoung-5678\"}}", out string body));
            string token = JsonDocument.Parse(body).RootElement.GetProperty("data").GetProperty("accessToken").GetString();
            hub.SetAuthToken(token);
            hub.SetRequestPath("ExampleHost");
            try
            {
                object[] args = await StandIn.Raised(nameof(EventHub.ServiceInfoReceived), () => hub.Initialize());

                Assert.Equal("ko-KR", ((ServiceInfoResponse)args[0]).serviceInformation.serviceLanguage);
                Assert.Equal("/api/v1.0/service/info", StandIn.LastPath);
                Assert.Equal(token, StandIn.LastHeaders["token"]);
                Assert.Equal("ExampleHost", StandIn.LastHeaders["X-Application"]);
                Assert.Equal("PC", StandIn.LastHeaders["X-Device-Type"]);
            }
            finally
            {
                hub.SetRequestPath("CalleTec");
            }
        }

        [Fact]
        public void HttpPostRequestReturnsTheBodyOrFalseOnAnHttpError()
        {
            string url = StandIn.Url + "/api/v1.0/users/signin";

            Assert.True(HttpUtil.HttpPostRequest(url, "{\"authType\":\"LOCAL\",\"credentials\":{\"userId\":\"" + StandIn.UserId + "\",\"password\":\"" + StandIn.Password + "\"}}", out string body));
            Assert.Contains("accessToken", body);
            Assert.False(HttpUtil.HttpPostRequest(url, "{\"authType\":\"LOCAL\",\"credentials\":{\"userId\":\"" + StandIn.UserId + "\",\"password\":\"nope\"}}", out body));
            Assert.Contains("res401", body);
        }

        [Fact]
        public async Task RunInBackgroundGivesTheDefaultUntilACancellationSourceExists()
        {
            typeof(EventHub).GetProperty("CancellationSource", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(StandIn.Hub, null);
            Assert.Equal(0, await EventHub.RunInBackground(() => 42));

            StandIn.Hub.ResetCancellation();
            Assert.Equal(42, await EventHub.RunInBackground(() => 42));
        }

        [Fact]
        public async Task SignInKeepsTheIssuedTokenAndAWrongPasswordGetsNone()
        {
            EventHub hub = StandIn.Hub;
            hub.OverrideEndpoint = StandIn.Url;
            hub.ResetCancellation();
            hub.authToken = string.Empty;

            object[] refused = await StandIn.Raised(nameof(EventHub.StatusChanged), () => Assert.False(hub.SignIn(StandIn.UserId, "wrong").Result));
            Assert.Equal(HttpStatusCode.Unauthorized, refused[0]);
            Assert.Equal(string.Empty, hub.authToken);

            Assert.True(await hub.SignIn(StandIn.UserId, StandIn.Password));
            Assert.Matches("^[0-9a-f]{32}$", hub.authToken);
            Assert.Contains("\"userId\":\"" + StandIn.UserId + "\"", StandIn.LastBody);
        }

        [Fact]
        public async Task CheckClientUpdateBringsTheUpdateForTheClient()
        {
            EventHub hub = StandIn.Hub;
            hub.OverrideEndpoint = StandIn.Url;

            object[] args = await StandIn.Raised(nameof(EventHub.Progress), () => hub.CheckClientUpdate(7));

            JoinConferenceResponse update = (JoinConferenceResponse)args[0];
            Assert.Equal("1.02", update.JoinConferenceInfo.wyzProVersion);
            Assert.StartsWith("client 7 1.00", update.message);
            Assert.Equal("WINDOWS", StandIn.LastHeaders["X-Device-Type"]);
        }

        [Fact]
        public async Task CreateConferenceSendsItsBodyAsJson()
        {
            DateTime start = new DateTime(2027, 1, 4, 9, 0, 0);

            await Created(start, StandIn.UserId, Guest, Room);

            object[] args = await StandIn.Raised(nameof(EventHub.DataReceived), () => StandIn.Hub.CreateConference(start.AddHours(2), new List<string> { Guest }));
            Assert.Equal("RES200", ((ResponseData)args[0]).resultCode);
            JsonElement sent = JsonDocument.Parse(StandIn.LastBody).RootElement;
            Assert.Equal("2027-01-04 11:00:00.000", sent.GetProperty("startTime").GetString());
            Assert.Equal(Guest, sent.GetProperty("hostUserId").GetString());
            Assert.Equal(Guest + "'s meeting", sent.GetProperty("title").GetString());
            Assert.Equal(new[] { Guest }, sent.GetProperty("participantEmails").EnumerateArray().Select(e => e.GetString()));
        }

        [Fact]
        public async Task LoadPageFindsTheConferencesInItsTimeRange()
        {
            DateTime start = new DateTime(2027, 1, 5, 9, 0, 0);
            int inside = await Created(start, StandIn.UserId, Guest);
            await Created(start.AddHours(-3), StandIn.UserId, Guest);

            object[] args = await StandIn.Raised(nameof(EventHub.ScheduleSearchReceived), () => StandIn.Hub.LoadPage(start.AddHours(-1), start.AddHours(12), 0));

            DataListResponse found = (DataListResponse)args[0];
            Assert.Equal(new[] { inside }, Numbers(found));
            Assert.Equal(StandIn.UserId + "'s meeting", found.dataList.codecDataList.Single().codecName);
            Assert.False((bool)args[1]);
            Assert.Equal("?isUsePassword=0&fromTime=20270105080000&toTime=20270105210000&maxUser=0", StandIn.LastQuery);
        }

        [Fact]
        public async Task LoadListFindsTheConferencesOfTheGivenRooms()
        {
            DateTime start = new DateTime(2027, 1, 6, 9, 0, 0);
            int asked = await Created(start, StandIn.UserId);
            await Created(start.AddHours(1), StandIn.UserId);
            Task<bool> sent = null;

            object[] args = await StandIn.Raised(nameof(EventHub.ConferenceListReceived), () => sent = StandIn.Hub.LoadList(new List<int> { asked }, start, start.AddDays(1)));

            Assert.True(await sent);
            Assert.Equal(new[] { asked }, Numbers((DataListResponse)args[0]));
        }

        [Fact]
        public async Task LoadListCountKeepsTheCodecsNotInvitedToTheRooms()
        {
            DateTime start = new DateTime(2027, 1, 7, 9, 0, 0);
            int room = await Created(start, StandIn.UserId, Room);
            Task<bool> sent = null;

            object[] args = await StandIn.Raised(nameof(EventHub.AvailableCodecsReceived), () => sent = StandIn.Hub.LoadListCount(new List<int> { room }, start, start.AddHours(1), 0));

            Assert.True(await sent);
            Assert.Equal(new[] { 502, 503 }, ((List<CodecInfo>)args[0]).Select(codec => codec.codecNo));
        }

        [Fact]
        public async Task LoadNamedItemFindsTheUsersSchedule()
        {
            DateTime start = new DateTime(2027, 1, 8, 9, 0, 0);
            int joined = await Created(start, StandIn.UserId, Guest);
            await Created(start.AddHours(1), StandIn.UserId);

            object[] args = await StandIn.Raised(nameof(EventHub.UserScheduleReceived), () => StandIn.Hub.LoadNamedItem(2, "이지영", start, start.AddDays(1), 0));

            Assert.Equal("이지영", args[0]);
            Assert.Equal(new[] { joined }, Numbers((DataListResponse)args[1]));
        }

        [Fact]
        public async Task SaveSearchesTheConferencesByKeyword()
        {
            DateTime start = new DateTime(2027, 1, 9, 9, 0, 0);
            int matching = await Created(start, "hyunwoo.park@calletec.test", Guest);
            await Created(start.AddHours(1), StandIn.UserId, Guest);

            object[] args = await StandIn.Raised(nameof(EventHub.UserSearchReceived), () => StandIn.Hub.Save("HYUNWOO", start, start.AddDays(1), 0));

            Assert.Equal(new[] { matching }, Numbers((TextDateRangeResponse)args[0]));
            Assert.Equal("/api/v1.0/conferences/keyword/HYUNWOO", StandIn.LastPath);
        }

        [Fact]
        public async Task ApplyChangesBringsTheRoomInfoAndAnUnknownRoomAnswers404()
        {
            DateTime start = new DateTime(2027, 1, 10, 9, 0, 0);
            int room = await Created(start, StandIn.UserId, Room, Guest);

            object[] args = await StandIn.Raised(nameof(EventHub.RoomInfoReceived), () => StandIn.Hub.ApplyChanges(room));
            ConferenceInfo2 info = ((ConferenceInfoResponse)args[0]).ConferenceInfo;
            Assert.Equal(StandIn.UserId + "'s meeting", info.title);
            Assert.Equal(new[] { 501 }, info.codecDataList.Select(codec => codec.codecNo));

            object[] missing = await StandIn.Raised(nameof(EventHub.StatusChanged), () => StandIn.Hub.ApplyChanges(room + 1000));
            Assert.Equal(HttpStatusCode.NotFound, missing[0]);
            Assert.Contains("cnfr404", (string)missing[1]);
        }

        private static async Task<string> RoomTitle(int room)
        {
            object[] args = await StandIn.Raised(nameof(EventHub.RoomInfoReceived), () => StandIn.Hub.ApplyChanges(room));
            return ((ConferenceInfoResponse)args[0]).ConferenceInfo.title;
        }

        [Fact]
        public async Task ValidateJobAndSyncWithFallbackNameTheRoom()
        {
            int room = await Created(new DateTime(2028, 3, 1, 9, 0, 0), StandIn.UserId);

            StandIn.Hub.ValidateJob(room, "Board");
            for (int tries = 0; tries < 50 && await RoomTitle(room) != "Board"; tries++)
                await Task.Delay(100);
            Assert.Equal("Board", await RoomTitle(room));

            Assert.True(await StandIn.Hub.SyncWithFallback(room, "Review"));
            Assert.Equal("Review", await RoomTitle(room));
            Assert.False(await StandIn.Hub.SyncWithFallback(room + 1000, "Review"));
        }

        [Fact]
        public async Task RetryStoresARoomSettingAndAnUnknownSettingReachesRoomSettingResult()
        {
            int room = await Created(new DateTime(2028, 3, 2, 9, 0, 0), StandIn.UserId);
            Task<bool> sent = null;

            await StandIn.Raised(nameof(EventHub.RoomSettingSucceeded), () => sent = StandIn.Hub.Retry(room, "recording", true));
            Assert.True(await sent);
            Assert.Equal("{\"enabled\":true,\"setting\":\"recording\"}", StandIn.LastBody);

            object[] failed = await StandIn.Raised(nameof(EventHub.RoomSettingResult), () => StandIn.Hub.Retry(room, "karaoke", true));
            Assert.Equal("CNFR412", ((ResultResponse)failed[0]).resultCode);

            StandIn.NextAnswer = (503, string.Empty);
            failed = await StandIn.Raised(nameof(EventHub.RoomSettingResult), () => StandIn.Hub.Retry(room, "recording", true));
            Assert.Equal(string.Empty, ((ResultResponse)failed[0]).resultCode);
        }

        [Fact]
        public async Task LoadStringListInvitesAndAnUnknownConferenceReachesContactsReceived()
        {
            int room = await Created(new DateTime(2028, 3, 3, 9, 0, 0), StandIn.UserId);

            object[] args = await StandIn.Raised(nameof(EventHub.ContactsReceived), () => StandIn.Hub.LoadStringList(room, new[] { Guest, StandIn.UserId }));
            Assert.Equal("RES200", ((ContactResponse)args[0]).resultCode);
            Assert.Equal("invited " + Guest, ((ContactResponse)args[0]).message);

            object[] missing = await StandIn.Raised(nameof(EventHub.ContactsReceived), () => StandIn.Hub.LoadStringList(room + 1000, new[] { Guest }));
            Assert.Equal("cnfr404", ((ContactResponse)missing[0]).resultCode);
        }

        [Fact]
        public async Task JoiningChangesTheStatusProcessRangeReports()
        {
            int room = await Created(new DateTime(2028, 3, 4, 9, 0, 0), StandIn.UserId, Guest);

            object[] before = await StandIn.Raised(nameof(EventHub.ConferenceStatusReceived), () => StandIn.Hub.ProcessRange(room, 2));
            Assert.Equal("INVITED", ((ConferenceStatusResponse)before[0]).data);
            object[] joined = await StandIn.Raised(nameof(EventHub.ConferenceJoinReceived), () => StandIn.Hub.RemoveRange(room, 2));
            Assert.Equal("JOINED", ((ConferenceJoinResponse)joined[0]).data);
            object[] after = await StandIn.Raised(nameof(EventHub.ConferenceStatusReceived), () => StandIn.Hub.ProcessRange(room, 2));
            Assert.Equal("JOINED", ((ConferenceStatusResponse)after[0]).data);
            Assert.False(await StandIn.Hub.RemoveRange(room, 3));
        }

        [Fact]
        public async Task BatchNotifiesTheEmailsSentOrEveryParticipant()
        {
            int room = await Created(new DateTime(2028, 3, 5, 9, 0, 0), StandIn.UserId, Guest, Room);

            object[] some = await StandIn.Raised(nameof(EventHub.AlarmConferenceReceived), () => StandIn.Hub.Batch(room, true, new List<string> { Guest }, false, "moved"));
            Assert.Equal("moved: " + Guest, ((AlarmConferenceResponse)some[0]).message);
            object[] all = await StandIn.Raised(nameof(EventHub.AlarmConferenceReceived), () => StandIn.Hub.Batch(room, true, new List<string>(), true, "starting"));
            Assert.Equal("starting: " + string.Join(", ", StandIn.UserId, Guest, Room), ((AlarmConferenceResponse)all[0]).message);
        }

        [Fact]
        public async Task ImportBatchWithMembersReachesSortedPageLoadedAndWithoutThemPageLoaded()
        {
            int room = await Created(new DateTime(2028, 3, 6, 9, 0, 0), StandIn.UserId, Guest);
            List<KeyValuePair<string, int>> approvers = new List<KeyValuePair<string, int>> { new KeyValuePair<string, int>(Guest, 2) };

            object[] sorted = await StandIn.Raised(nameof(EventHub.SortedPageLoaded), () => StandIn.Hub.ImportBatch(room, new List<string> { StandIn.UserId }, approvers, "please"));
            Assert.Equal("approval of " + room + " asked of " + Guest + " (role 2)", ((PageLoadResponse)sorted[0]).message);
            JsonElement sent = JsonDocument.Parse(StandIn.LastBody).RootElement;
            Assert.Equal("please", sent.GetProperty("approval").GetProperty("approvalOpinion").GetString());
            Assert.False(sent.GetProperty("sendToAll").GetBoolean());

            object[] plain = await StandIn.Raised(nameof(EventHub.PageLoaded), () => StandIn.Hub.ImportBatch(room, new List<string> { StandIn.UserId }, null, null));
            Assert.Equal("RES200", ((PageLoadResponse)plain[0]).resultCode);
        }

        [Fact]
        public async Task SyncSessionAnswersTheApprovalOnceAndASecondAnswerReachesSessionResult()
        {
            int room = await Created(new DateTime(2028, 3, 7, 9, 0, 0), Guest);
            await StandIn.Raised(nameof(EventHub.SortedPageLoaded), () => StandIn.Hub.ImportBatch(room, null, new List<KeyValuePair<string, int>> { new KeyValuePair<string, int>(StandIn.UserId, 1) }, null));

            object[] answered = await StandIn.Raised(nameof(EventHub.SessionReceived), () => StandIn.Hub.SyncSession(room, "fine", true));
            Assert.Equal("APPROVED", ((SessionResponse)answered[0]).message);

            object[] again = await StandIn.Raised(nameof(EventHub.SessionResult), () => StandIn.Hub.SyncSession(room, "fine", false));
            Assert.Equal("RES400", again[0]);

            StandIn.NextAnswer = (500, string.Empty);
            again = await StandIn.Raised(nameof(EventHub.SessionResult), () => StandIn.Hub.SyncSession(room, "fine", false));
            Assert.Equal(string.Empty, again[0]);
        }

        [Fact]
        public async Task LogoutEndsTheConferenceAndAnUnknownOneReachesCompleted2()
        {
            DateTime start = new DateTime(2028, 3, 8, 9, 0, 0);
            int room = await Created(start, StandIn.UserId);

            Assert.True(await StandIn.Hub.Logout(room));
            object[] args = await StandIn.Raised(nameof(EventHub.ConferenceListReceived), () => StandIn.Hub.LoadList(new List<int> { room }, start, start));
            Assert.False(((DataListResponse)args[0]).dataList.codecDataList.Single().available);

            await StandIn.Raised(nameof(EventHub.Completed2), () => StandIn.Hub.Logout(room + 1000));
        }

        [Fact]
        public async Task LoadRangeChecksTheAreasAndAForbiddenOneReachesAreaCheckedWithItsCode()
        {
            await StandIn.SignedIn();
            Task<bool> sent = null;

            object[] allowed = await StandIn.Raised(nameof(EventHub.AreaChecked), () => sent = StandIn.Hub.LoadRange(7001, new[] { 7002 }));
            Assert.True(await sent);
            Assert.Equal(new object[] { false, new[] { 7002 }, false, string.Empty }, allowed);

            object[] forbidden = await StandIn.Raised(nameof(EventHub.AreaChecked), () => StandIn.Hub.LoadRange(7001, new[] { 7002, 7003 }));
            Assert.Equal(new object[] { true, new[] { 7002, 7003 }, true, "xx-embargo" }, forbidden);

            StandIn.NextAnswer = (503, "<html>Service Unavailable</html>");
            object[] unavailable = await StandIn.Raised(nameof(EventHub.AreaChecked), () => StandIn.Hub.LoadRange(7001, new[] { 7002, 7003 }));
            Assert.Equal(new object[] { true, new[] { 7002, 7003 }, false, string.Empty }, unavailable);
        }
    }
}
