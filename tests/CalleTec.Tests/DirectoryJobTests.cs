using Conference.Models;
using Xunit;

namespace CalleTec.Tests
{
    /// <summary>
    /// Members, contacts, contact groups, country codes, notices and common log info, through EventHub against the stand-in.
    /// </summary>
    public class DirectoryJobTests
    {
        private static List<string> Names(object[] args)
        {
            return ((MemberListResponse)args[1]).dataList.memberDataList.Select(member => member.basic.memberName).ToList();
        }

        [Fact]
        public async Task SendRequestJobAndRunExportJobSearchTheMembersByModeAndByKeywordInPages()
        {
            EventHub hub = await StandIn.SignedIn();

            object[] all = await StandIn.Raised(nameof(EventHub.MemberListReceived), () => hub.SendRequestJob(SyncMode.Full, 2, 2, string.Empty, string.Empty, false, false, false));
            Assert.Equal(new[] { "이지영", "정유나" }, Names(all));
            MemberListPage page = ((MemberListResponse)all[1]).dataList;
            Assert.Equal((5, 2, 3), (page.total, page.page, page.totalPage));

            object[] department = await StandIn.Raised(nameof(EventHub.MemberListReceived), () => hub.SendRequestJob(SyncMode.Forced, 0, 0, "110", "개발", false, false, false));
            Assert.Equal(new[] { "김민수", "박현우" }, Names(department));
            Assert.Equal((SyncMode.Forced, "110", "개발"), ((SyncMode)department[0], (string)department[2], (string)department[3]));
            Assert.Equal("?departmentNo=110&orderBy=name", StandIn.LastQuery);

            object[] found = await StandIn.Raised(nameof(EventHub.MemberListReceived), () => EventHub.RunExportJob(SyncMode.None, 1, 10, "PARK", false, false, true));
            Assert.Equal(new[] { "박현우" }, Names(found));
            Assert.Equal("?searchKeyword=PARK&orderBy=name&page=1&size=10&refresh=True", StandIn.LastQuery);
        }

        [Fact]
        public async Task ExecuteJobBringsTheContactsOfTheVisibilitySent()
        {
            EventHub hub = await StandIn.SignedIn();

            object[] shown = await StandIn.Raised(nameof(EventHub.NotificationReceived), () => hub.ExecuteJob(Visibility.Visible));
            Assert.Equal(Visibility.Visible, shown[0]);
            Assert.Equal(new[] { "C01", "C03" }, ((ContactInfoListResponse)shown[1]).ContactInfoList.Select(contact => contact.contactNo));

            object[] hidden = await StandIn.Raised(nameof(EventHub.NotificationReceived), () => hub.ExecuteJob(Visibility.Hidden));
            ContactInfo contact = ((ContactInfoListResponse)hidden[1]).ContactInfoList.Single();
            Assert.Equal("부산 지점", contact.contactName);
            Assert.Equal(new[] { 503 }, contact.contactCodecNos);
        }

        [Fact]
        public async Task LoadContactGroupsBringsTheSignedInUsersGroups()
        {
            EventHub hub = await StandIn.SignedIn();

            object[] args = await StandIn.Raised(nameof(EventHub.ContactListReceived), () => hub.LoadContactGroups());

            List<SelvinixContactInfo> groups = ((SelvinixContactInfoListResponse)args[0]).SelvinixContactInfoList.ToList();
            Assert.Equal(new[] { "G01", "G03" }, groups.Select(group => group.selvinixContactId));
            Assert.Contains("hyunwoo.park@calletec.test", groups[0].contactMemberEmails);
        }

        [Fact]
        public async Task ReloadBringsTheImportantCountriesAndSyncAllOfThem()
        {
            EventHub hub = await StandIn.SignedIn();

            object[] important = await StandIn.Raised(nameof(EventHub.CountryCodeToggledReceived), () => hub.Reload());
            Assert.Equal(new[] { "KR", "US" }, ((CountryCodeResponse)important[0]).dataList.countryCodeEntryList.Select(country => country.countryCode));
            Assert.Equal("?importantCountryOnly=True", StandIn.LastQuery);

            object[] all = await StandIn.Raised(nameof(EventHub.CountryCodeReceived), () => hub.Sync());
            CountryCodePage page = ((CountryCodeResponse)all[0]).dataList;
            Assert.Equal(new[] { "DE", "JP", "KR", "US" }, page.countryCodeEntryList.Select(country => country.countryCode));
            Assert.Equal(4, page.total);
        }

        [Fact]
        public async Task UploadPolicyBringsTheNoticesNewestFirst()
        {
            EventHub hub = await StandIn.SignedIn();

            object[] args = await StandIn.Raised(nameof(EventHub.NoticeReceived), () => hub.UploadPolicy());

            NoticeListData notices = ((NoticeResponse)args[0]).NoticeInfo;
            Assert.Equal(2, notices.total);
            Assert.Equal(new[] { "새 회의실 추가", "서비스 점검 안내" }, notices.NoticeList.Select(notice => notice.articleTitle));
        }

        [Fact]
        public async Task DeleteEntryBringsTheCommonLogInfoOfTheIdAndAnUnknownIdSetsTheErrorCode()
        {
            EventHub hub = await StandIn.SignedIn();

            object[] args = await StandIn.Raised(nameof(EventHub.CommonLogInfoChanged), () => hub.DeleteEntry("pc-jiyoung"));
            CommonLogData info = ((RequestBody)args[0]).commonLogInfo;
            Assert.Equal(("jiyoung.lee@calletec.test", "DEBUG"), (info.userId, info.logLevel));
            Assert.Same(args[0], hub.CommonLogInfo);

            object[] error = await StandIn.Raised(nameof(EventHub.ErrorCodeChanged), () => hub.DeleteEntry("pc-nobody"));
            Assert.Equal("RES404", error[0]);
            Assert.Equal("RES404", hub.ErrorCode);
            Assert.Equal("/api/v1.0/logs/common/pc-nobody", StandIn.LastPath);

            StandIn.NextAnswer = (500, string.Empty);
            error = await StandIn.Raised(nameof(EventHub.ErrorCodeChanged), () => hub.DeleteEntry("pc-jiyoung"));
            Assert.Equal(string.Empty, error[0]);
        }
    }
}
