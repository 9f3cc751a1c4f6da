using System;
using System.Collections.Generic;
using System.Net;
using CalleTec.Utility.Log;

namespace Conference.Models
{
    public partial class EventHub : Singleton<EventHub>, IDisposable
    {
        #region Delegates
        public delegate void StatusHandler(HttpStatusCode statusCode, string exceptionContent);
        public delegate void DataHandler(ResponseData response);
        public delegate void ProgressHandler(JoinConferenceResponse data);
        public delegate void CompletedHandler();
        public delegate void FallbackPolicy(SurveyTempSaveResponse response);
        public delegate void BatchQueue(ConferenceQnAResponse response);
        public delegate void ObserverList(QnaDetailResponse response);
        public delegate void ResumedHandler(ConferenceQnAResponse response);
        public delegate void PendingOps(TextDataResponse response);
        public delegate void ActiveJobs(QnaDetailResponse response);
        public delegate void CompletedHandler2(TextDataResponse response);
        public delegate void SavedHandler(ConferenceQnAResponse response);
        public delegate void LoadedHandler(TextDataResponse response);
        public delegate void CancelledHandler(TextDataResponse response);
        public delegate void Formatter(TextDataResponse response);
        public delegate void ChangeHandler(ChangeArgs args);
        public delegate void ResetHandler(ResetArgs args);
        public delegate void EventLog(SurveyCreateResponse args);
        public delegate void RequestBuilder(SurveyEmptyResponse args);
        public delegate void ClosedHandler(SurveyFinishResponse args);
        public delegate void CredentialProvider(SurveyModifyResponse args);
        public delegate void Clock(SurveyRestartResponse args);
        public delegate void IdGenerator(SurveyShareEndResponse args);
        public delegate void DeleteHandler(SurveyShareStartResponse args);
        public delegate void RateLimiter(SurveyStartResponse args);
        public delegate void CircuitBreaker(SurveySubmitResponse args);

        public delegate void NoticeReceivedHandler(NoticeResponse response);
        public delegate void ServiceInfoReceivedHandler(ServiceInfoResponse response);
        public delegate void AreaCheckedHandler(bool failed, IEnumerable<int> customerNos, bool forbidden, string areaCode);
        public delegate void SurveyListReceivedHandler(SurveyListResponse response);
        public delegate void SurveyReceivedHandler(ConferenceSurveyResponse response);
        public delegate void SurveyDetailReceivedHandler(SurveyDetailResponse response);
        public delegate void SurveyResultReceivedHandler(SurveyResultResponse response);
        public delegate void AttendanceReceivedHandler(SurveyAttendanceResponse response);
        public delegate void SurveyStatusReceivedHandler(SurveyStatusResponse response);
        public delegate void IdProcessedHandler();
        public delegate void ReceivedHandler(TextDataResponse response);
        public delegate void ErrorCodeChangedHandler(string errorCode);
        public delegate void CommonLogInfoChangedHandler(RequestBody info);
        public delegate void ConferenceJoinReceivedHandler(ConferenceJoinResponse response);
        public delegate void ContactsReceivedHandler(ContactResponse response);
        public delegate void PageLoadedHandler(PageLoadResponse response);
        public delegate void SessionResultHandler(string resultCode);
        public delegate void SessionReceivedHandler(SessionResponse response);
        public delegate void MemberListReceivedHandler(SyncMode mode, MemberListResponse response, string targetId, string targetName, bool firstFlag, bool secondFlag);
        public delegate void AlarmConferenceReceivedHandler(AlarmConferenceResponse response);
        public delegate void ConferenceStatusReceivedHandler(ConferenceStatusResponse response);
        public delegate void RoomSettingResultHandler(ResultResponse response);
        public delegate void RoomSettingSucceededHandler();
        public delegate void ScheduleSearchReceivedHandler(DataListResponse response, bool isFlagged);
        public delegate void ConferenceListReceivedHandler(DataListResponse response);
        public delegate void AvailableCodecsReceivedHandler(List<CodecInfo> codecs);
        public delegate void UserScheduleReceivedHandler(string userName, DataListResponse response);
        public delegate void UserSearchReceivedHandler(TextDateRangeResponse response);
        public delegate void RoomInfoReceivedHandler(ConferenceInfoResponse response);
        public delegate void NotificationReceivedHandler(Visibility visibility, ContactInfoListResponse response);
        public delegate void CountryCodeReceivedHandler(CountryCodeResponse response);
        public delegate void ContactListReceivedHandler(SelvinixContactInfoListResponse response);
        #endregion

        #region Events
        private event NoticeReceivedHandler PrivateNoticeReceived;

        public event NoticeReceivedHandler NoticeReceived
        {
            add { PrivateNoticeReceived -= value; PrivateNoticeReceived += value; }
            remove { PrivateNoticeReceived -= value; }
        }

        internal void RaiseNoticeReceived(NoticeResponse response)
        {
            if (PrivateNoticeReceived != null)
                PrivateNoticeReceived(response);
        }

        private event ServiceInfoReceivedHandler PrivateServiceInfoReceived;

        public event ServiceInfoReceivedHandler ServiceInfoReceived
        {
            add { PrivateServiceInfoReceived -= value; PrivateServiceInfoReceived += value; }
            remove { PrivateServiceInfoReceived -= value; }
        }

        internal void RaiseServiceInfoReceived(ServiceInfoResponse response)
        {
            if (PrivateServiceInfoReceived != null)
                PrivateServiceInfoReceived(response);
        }

        private event AreaCheckedHandler PrivateAreaChecked;

        public event AreaCheckedHandler AreaChecked
        {
            add { PrivateAreaChecked -= value; PrivateAreaChecked += value; }
            remove { PrivateAreaChecked -= value; }
        }

        internal void RaiseAreaChecked(bool failed, IEnumerable<int> customerNos, bool forbidden, string areaCode)
        {
            if (PrivateAreaChecked != null)
                PrivateAreaChecked(failed, customerNos, forbidden, areaCode);
        }

        private event SurveyListReceivedHandler PrivateSurveyListReceived;

        public event SurveyListReceivedHandler SurveyListReceived
        {
            add { PrivateSurveyListReceived -= value; PrivateSurveyListReceived += value; }
            remove { PrivateSurveyListReceived -= value; }
        }

        internal void RaiseSurveyListReceived(SurveyListResponse response)
        {
            if (PrivateSurveyListReceived != null)
                PrivateSurveyListReceived(response);
        }

        private event SurveyReceivedHandler PrivateSurveyReceived;

        public event SurveyReceivedHandler SurveyReceived
        {
            add { PrivateSurveyReceived -= value; PrivateSurveyReceived += value; }
            remove { PrivateSurveyReceived -= value; }
        }

        internal void RaiseSurveyReceived(ConferenceSurveyResponse response)
        {
            if (PrivateSurveyReceived != null)
                PrivateSurveyReceived(response);
        }

        private event SurveyDetailReceivedHandler PrivateSurveyDetailReceived;

        public event SurveyDetailReceivedHandler SurveyDetailReceived
        {
            add { PrivateSurveyDetailReceived -= value; PrivateSurveyDetailReceived += value; }
            remove { PrivateSurveyDetailReceived -= value; }
        }

        internal void RaiseSurveyDetailReceived(SurveyDetailResponse response)
        {
            if (PrivateSurveyDetailReceived != null)
                PrivateSurveyDetailReceived(response);
        }

        private event SurveyResultReceivedHandler PrivateSurveyResultReceived;

        public event SurveyResultReceivedHandler SurveyResultReceived
        {
            add { PrivateSurveyResultReceived -= value; PrivateSurveyResultReceived += value; }
            remove { PrivateSurveyResultReceived -= value; }
        }

        internal void RaiseSurveyResultReceived(SurveyResultResponse response)
        {
            if (PrivateSurveyResultReceived != null)
                PrivateSurveyResultReceived(response);
        }

        private event AttendanceReceivedHandler PrivateAttendanceReceived;

        public event AttendanceReceivedHandler AttendanceReceived
        {
            add { PrivateAttendanceReceived -= value; PrivateAttendanceReceived += value; }
            remove { PrivateAttendanceReceived -= value; }
        }

        internal void RaiseAttendanceReceived(SurveyAttendanceResponse response)
        {
            if (PrivateAttendanceReceived != null)
                PrivateAttendanceReceived(response);
        }

        private event SurveyStatusReceivedHandler PrivateSurveyStatusReceived;

        public event SurveyStatusReceivedHandler SurveyStatusReceived
        {
            add { PrivateSurveyStatusReceived -= value; PrivateSurveyStatusReceived += value; }
            remove { PrivateSurveyStatusReceived -= value; }
        }

        internal void RaiseSurveyStatusReceived(SurveyStatusResponse response)
        {
            if (PrivateSurveyStatusReceived != null)
                PrivateSurveyStatusReceived(response);
        }

        private event IdProcessedHandler PrivateIdProcessed;

        public event IdProcessedHandler IdProcessed
        {
            add { PrivateIdProcessed -= value; PrivateIdProcessed += value; }
            remove { PrivateIdProcessed -= value; }
        }

        internal void NotifyIdProcessed()
        {
            if (PrivateIdProcessed != null)
                PrivateIdProcessed();
        }

        private event IdProcessedHandler PrivateIdListProcessed;

        public event IdProcessedHandler IdListProcessed
        {
            add { PrivateIdListProcessed -= value; PrivateIdListProcessed += value; }
            remove { PrivateIdListProcessed -= value; }
        }

        internal void NotifyIdListProcessed()
        {
            if (PrivateIdListProcessed != null)
                PrivateIdListProcessed();
        }

        private event ReceivedHandler PrivateReceived;

        public event ReceivedHandler Received
        {
            add { PrivateReceived -= value; PrivateReceived += value; }
            remove { PrivateReceived -= value; }
        }

        internal void RaiseReceived(TextDataResponse response)
        {
            if (PrivateReceived != null)
                PrivateReceived(response);
        }

        public string ErrorCode { get; private set; } = string.Empty;
        private event ErrorCodeChangedHandler PrivateErrorCodeChanged;

        public event ErrorCodeChangedHandler ErrorCodeChanged
        {
            add { PrivateErrorCodeChanged -= value; PrivateErrorCodeChanged += value; }
            remove { PrivateErrorCodeChanged -= value; }
        }

        internal void SetErrorCode(string errorCode)
        {
            ErrorCode = errorCode;
            if (PrivateErrorCodeChanged != null)
                PrivateErrorCodeChanged(errorCode);
        }

        public RequestBody CommonLogInfo { get; private set; }
        private event CommonLogInfoChangedHandler PrivateCommonLogInfoChanged;

        public event CommonLogInfoChangedHandler CommonLogInfoChanged
        {
            add { PrivateCommonLogInfoChanged -= value; PrivateCommonLogInfoChanged += value; }
            remove { PrivateCommonLogInfoChanged -= value; }
        }

        internal void SetCommonLogInfo(RequestBody info)
        {
            CommonLogInfo = info;
            if (PrivateCommonLogInfoChanged != null)
                PrivateCommonLogInfoChanged(info);
        }

        private event ConferenceJoinReceivedHandler PrivateConferenceJoinReceived;

        public event ConferenceJoinReceivedHandler ConferenceJoinReceived
        {
            add { PrivateConferenceJoinReceived -= value; PrivateConferenceJoinReceived += value; }
            remove { PrivateConferenceJoinReceived -= value; }
        }

        internal void RaiseConferenceJoinReceived(ConferenceJoinResponse response)
        {
            if (PrivateConferenceJoinReceived != null)
                PrivateConferenceJoinReceived(response);
        }

        private event ContactsReceivedHandler PrivateContactsReceived;

        public event ContactsReceivedHandler ContactsReceived
        {
            add { PrivateContactsReceived -= value; PrivateContactsReceived += value; }
            remove { PrivateContactsReceived -= value; }
        }

        internal void RaiseContactsReceived(ContactResponse response)
        {
            if (PrivateContactsReceived != null)
                PrivateContactsReceived(response);
        }

        private event PageLoadedHandler PrivatePageLoaded;

        public event PageLoadedHandler PageLoaded
        {
            add { PrivatePageLoaded -= value; PrivatePageLoaded += value; }
            remove { PrivatePageLoaded -= value; }
        }

        internal void RaisePageLoaded(PageLoadResponse response)
        {
            if (PrivatePageLoaded != null)
                PrivatePageLoaded(response);
        }

        private event PageLoadedHandler PrivateSortedPageLoaded;

        public event PageLoadedHandler SortedPageLoaded
        {
            add { PrivateSortedPageLoaded -= value; PrivateSortedPageLoaded += value; }
            remove { PrivateSortedPageLoaded -= value; }
        }

        internal void RaiseSortedPageLoaded(PageLoadResponse response)
        {
            if (PrivateSortedPageLoaded != null)
                PrivateSortedPageLoaded(response);
        }

        private event SessionResultHandler PrivateSessionResult;

        public event SessionResultHandler SessionResult
        {
            add { PrivateSessionResult -= value; PrivateSessionResult += value; }
            remove { PrivateSessionResult -= value; }
        }

        internal void RaiseSessionResult(string resultCode)
        {
            if (PrivateSessionResult != null)
                PrivateSessionResult(resultCode);
        }

        private event SessionReceivedHandler PrivateSessionReceived;

        public event SessionReceivedHandler SessionReceived
        {
            add { PrivateSessionReceived -= value; PrivateSessionReceived += value; }
            remove { PrivateSessionReceived -= value; }
        }

        internal void RaiseSessionReceived(SessionResponse response)
        {
            if (PrivateSessionReceived != null)
                PrivateSessionReceived(response);
        }

        private event MemberListReceivedHandler PrivateMemberListReceived;

        public event MemberListReceivedHandler MemberListReceived
        {
            add { PrivateMemberListReceived -= value; PrivateMemberListReceived += value; }
            remove { PrivateMemberListReceived -= value; }
        }

        internal void HandleMemberList(SyncMode mode, MemberListResponse response, string targetId, string targetName, bool firstFlag, bool secondFlag)
        {
            if (PrivateMemberListReceived != null)
                PrivateMemberListReceived(mode, response, targetId, targetName, firstFlag, secondFlag);
        }

        private event AlarmConferenceReceivedHandler PrivateAlarmConferenceReceived;

        public event AlarmConferenceReceivedHandler AlarmConferenceReceived
        {
            add { PrivateAlarmConferenceReceived -= value; PrivateAlarmConferenceReceived += value; }
            remove { PrivateAlarmConferenceReceived -= value; }
        }

        internal void RaiseAlarmConferenceReceived(AlarmConferenceResponse response)
        {
            if (PrivateAlarmConferenceReceived != null)
                PrivateAlarmConferenceReceived(response);
        }

        private event ConferenceStatusReceivedHandler PrivateConferenceStatusReceived;

        public event ConferenceStatusReceivedHandler ConferenceStatusReceived
        {
            add { PrivateConferenceStatusReceived -= value; PrivateConferenceStatusReceived += value; }
            remove { PrivateConferenceStatusReceived -= value; }
        }

        internal void RaiseConferenceStatusReceived(ConferenceStatusResponse response)
        {
            if (PrivateConferenceStatusReceived != null)
                PrivateConferenceStatusReceived(response);
        }

        private event RoomSettingResultHandler PrivateRoomSettingResult;

        public event RoomSettingResultHandler RoomSettingResult
        {
            add { PrivateRoomSettingResult -= value; PrivateRoomSettingResult += value; }
            remove { PrivateRoomSettingResult -= value; }
        }

        internal void RaiseRoomSettingResult(ResultResponse response)
        {
            if (PrivateRoomSettingResult != null)
                PrivateRoomSettingResult(response);
        }

        private event RoomSettingSucceededHandler PrivateRoomSettingSucceeded;

        public event RoomSettingSucceededHandler RoomSettingSucceeded
        {
            add { PrivateRoomSettingSucceeded -= value; PrivateRoomSettingSucceeded += value; }
            remove { PrivateRoomSettingSucceeded -= value; }
        }

        internal void RaiseRoomSettingSucceeded()
        {
            if (PrivateRoomSettingSucceeded != null)
                PrivateRoomSettingSucceeded();
        }

        private event ScheduleSearchReceivedHandler PrivateScheduleSearchReceived;

        public event ScheduleSearchReceivedHandler ScheduleSearchReceived
        {
            add { PrivateScheduleSearchReceived -= value; PrivateScheduleSearchReceived += value; }
            remove { PrivateScheduleSearchReceived -= value; }
        }

        internal void RaiseScheduleSearchReceived(DataListResponse response, bool isFlagged)
        {
            if (PrivateScheduleSearchReceived != null)
                PrivateScheduleSearchReceived(response, isFlagged);
        }

        private event ConferenceListReceivedHandler PrivateConferenceListReceived;

        public event ConferenceListReceivedHandler ConferenceListReceived
        {
            add { PrivateConferenceListReceived -= value; PrivateConferenceListReceived += value; }
            remove { PrivateConferenceListReceived -= value; }
        }

        internal void RaiseConferenceListReceived(DataListResponse response)
        {
            if (PrivateConferenceListReceived != null)
                PrivateConferenceListReceived(response);
        }

        private event AvailableCodecsReceivedHandler PrivateAvailableCodecsReceived;

        public event AvailableCodecsReceivedHandler AvailableCodecsReceived
        {
            add { PrivateAvailableCodecsReceived -= value; PrivateAvailableCodecsReceived += value; }
            remove { PrivateAvailableCodecsReceived -= value; }
        }

        internal void RaiseAvailableCodecsReceived(List<CodecInfo> codecs)
        {
            if (PrivateAvailableCodecsReceived != null)
                PrivateAvailableCodecsReceived(codecs);
        }

        private event UserScheduleReceivedHandler PrivateUserScheduleReceived;

        public event UserScheduleReceivedHandler UserScheduleReceived
        {
            add { PrivateUserScheduleReceived -= value; PrivateUserScheduleReceived += value; }
            remove { PrivateUserScheduleReceived -= value; }
        }

        internal void RaiseUserScheduleReceived(string userName, DataListResponse response)
        {
            if (PrivateUserScheduleReceived != null)
                PrivateUserScheduleReceived(userName, response);
        }

        private event UserSearchReceivedHandler PrivateUserSearchReceived;

        public event UserSearchReceivedHandler UserSearchReceived
        {
            add { PrivateUserSearchReceived -= value; PrivateUserSearchReceived += value; }
            remove { PrivateUserSearchReceived -= value; }
        }

        internal void RaiseUserSearchReceived(TextDateRangeResponse response)
        {
            if (PrivateUserSearchReceived != null)
                PrivateUserSearchReceived(response);
        }

        private event RoomInfoReceivedHandler PrivateRoomInfoReceived;

        public event RoomInfoReceivedHandler RoomInfoReceived
        {
            add { PrivateRoomInfoReceived -= value; PrivateRoomInfoReceived += value; }
            remove { PrivateRoomInfoReceived -= value; }
        }

        internal void RaiseRoomInfoReceived(ConferenceInfoResponse response)
        {
            if (PrivateRoomInfoReceived != null)
                PrivateRoomInfoReceived(response);
        }

        private event NotificationReceivedHandler PrivateNotificationReceived;

        public event NotificationReceivedHandler NotificationReceived
        {
            add { PrivateNotificationReceived -= value; PrivateNotificationReceived += value; }
            remove { PrivateNotificationReceived -= value; }
        }

        internal void RaiseNotificationReceived(Visibility visibility, ContactInfoListResponse response)
        {
            if (PrivateNotificationReceived != null)
                PrivateNotificationReceived(visibility, response);
        }

        private event CountryCodeReceivedHandler PrivateCountryCodeReceived;

        public event CountryCodeReceivedHandler CountryCodeReceived
        {
            add { PrivateCountryCodeReceived -= value; PrivateCountryCodeReceived += value; }
            remove { PrivateCountryCodeReceived -= value; }
        }

        internal void RaiseCountryCodeReceived(CountryCodeResponse response)
        {
            if (PrivateCountryCodeReceived != null)
                PrivateCountryCodeReceived(response);
        }

        private event CountryCodeReceivedHandler PrivateCountryCodeToggledReceived;

        public event CountryCodeReceivedHandler CountryCodeToggledReceived
        {
            add { PrivateCountryCodeToggledReceived -= value; PrivateCountryCodeToggledReceived += value; }
            remove { PrivateCountryCodeToggledReceived -= value; }
        }

        internal void RaiseCountryCodeToggledReceived(CountryCodeResponse response)
        {
            if (PrivateCountryCodeToggledReceived != null)
                PrivateCountryCodeToggledReceived(response);
        }

        private event ContactListReceivedHandler PrivateContactListReceived;

        public event ContactListReceivedHandler ContactListReceived
        {
            add { PrivateContactListReceived -= value; PrivateContactListReceived += value; }
            remove { PrivateContactListReceived -= value; }
        }

        internal void RaiseContactListReceived(SelvinixContactInfoListResponse response)
        {
            if (PrivateContactListReceived != null)
                PrivateContactListReceived(response);
        }
        #endregion

        #region Runners
        private static void RunReportSend()
        {
            try
            {
                FallbackRequest request = new FallbackRequest();
                request.Execute();
            }
            catch (Exception ex)
            {
                AppLog.Error(ex.ToString());
            }
        }

        private static void RunPolicyUpload()
        {
            try
            {
                DefaultRequest2 request = new DefaultRequest2();
                request.Execute();
            }
            catch (Exception ex)
            {
                AppLog.Error(ex.ToString());
            }
        }

        private static void RunCacheCleanup()
        {
            try
            {
                FlagRequest request = new FlagRequest(false);
                request.Execute();
            }
            catch (Exception ex)
            {
                AppLog.Error(ex.ToString());
            }
        }

        private static void RunLogRotation()
        {
            try
            {
                FlagRequest request = new FlagRequest(true);
                request.Execute();
            }
            catch (Exception ex)
            {
                AppLog.Error(ex.ToString());
            }
        }
        #endregion
    }
}
