using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;

namespace Conference.Models
{
    class StringListRequest : RestRequestBase<AlarmConferenceParameters, ResponseData>
    {
        public StringListRequest(DateTime startDate, List<string> ids) 
        {
            Request = new AlarmConferenceParameters(startDate, ids);
        }
        protected override bool HandleResponseBody(string responseBody, out bool handled)
        {
            CalleTec.Utility.Log.AppLog.Error(StringTable.GetString(8508) + responseBody);
            handled = ConstantTable.GetValue(3165) != 0;
            return ConstantTable.GetValue(3169) != 0;
        }
        protected override bool ProcessResponse(ResponseData response)
        {
            Singleton<EventHub>.Instance.RaiseDataReceived(response);
            return ConstantTable.GetValue(3173) != 0;
        }
    }
    class TextRequest : RestRequestBase<RoomNamedRequestContext, StatusResponse>
    {
        public TextRequest(int roomId, string name) 
        {
            Request = new RoomNamedRequestContext(roomId, name);
        }
        protected override bool HandleResponseBody(string responseBody, out bool handled)
        {
            CalleTec.Utility.Log.AppLog.Error(StringTable.GetString(8579) + responseBody);
            handled = ConstantTable.GetValue(3177) != 0;
            return ConstantTable.GetValue(3181) != 0;
        }
        protected override bool ProcessResponse(StatusResponse response)
        {
            return ConstantTable.GetValue(3185) != 0;
        }
    }
    class ResultResponseRequest : RestRequestBase<RoomSettingRequestContext, ResultResponse>
    {
        public ResultResponseRequest(int conferenceId, string setting, bool enabled) 
        {
            Request = new RoomSettingRequestContext(conferenceId, setting, enabled);
        }
        protected override bool HandleResponseBody(string responseBody, out bool handled)
        {
            CalleTec.Utility.Log.AppLog.Error(StringTable.GetString(8648) + responseBody);
            ResultResponse result = new ResultResponse();
            try { result = JsonConvert.DeserializeObject<ResultResponse>(responseBody) ?? result; }
            catch (JsonException ex) { CalleTec.Utility.Log.AppLog.Error(ex.ToString()); }
            result.resultCode = result.resultCode.ToUpper();
            Singleton<EventHub>.Instance.RaiseRoomSettingResult(result);
            handled = ConstantTable.GetValue(3189) != 0;
            return ConstantTable.GetValue(3193) != 0;
        }
        protected override bool ProcessResponse(ResultResponse response)
        {
            Singleton<EventHub>.Instance.RaiseRoomSettingSucceeded();
            return ConstantTable.GetValue(3197) != 0;
        }
    }

    class FlaggedDateRangeRequest : RestRequestBase<ScheduleSearchRequestContext, DataListResponse>
    {
        private bool isFlagged;
        private string keyword;
        public FlaggedDateRangeRequest(bool flagged, string searchKeyword, DateTime startDate, DateTime endDate, int page) 
        {
            isFlagged = ConstantTable.GetValue(3213) != 0;
            keyword = System.String.Empty;
            isFlagged = flagged;
            keyword = searchKeyword;
            Request = new ScheduleSearchRequestContext(flagged, searchKeyword, startDate, endDate, page);
        }
        protected override bool HandleResponseBody(string responseBody, out bool handled)
        {
            CalleTec.Utility.Log.AppLog.Error(StringTable.GetString(8719) + responseBody);
            handled = ConstantTable.GetValue(3201) != 0;
            return ConstantTable.GetValue(3205) != 0;
        }
        protected override bool ProcessResponse(DataListResponse response)
        {
            Singleton<EventHub>.Instance.RaiseScheduleSearchReceived(response, isFlagged);
            return ConstantTable.GetValue(3209) != 0;
        }
    }
    class IdListDateRangeRequest : RestRequestBase<ConferenceListRequestContext, DataListResponse>
    {
        public IdListDateRangeRequest(List<int> ids, DateTime startDate, DateTime endDate) 
        {
            Request = new ConferenceListRequestContext(ids, startDate, endDate);
        }
        protected override bool HandleResponseBody(string responseBody, out bool handled)
        {
            CalleTec.Utility.Log.AppLog.Error(StringTable.GetString(8776) + responseBody);
            handled = ConstantTable.GetValue(3217) != 0;
            return ConstantTable.GetValue(3221) != 0;
        }
        protected override bool ProcessResponse(DataListResponse response)
        {
            Singleton<EventHub>.Instance.RaiseConferenceListReceived(response);
            return ConstantTable.GetValue(3225) != 0;
        }
    }
    class AvailableItemsRequest : RestRequestBase<PagedConferenceListRequestContext, DataListResponse>
    {
        public AvailableItemsRequest(List<int> ids, DateTime startDate, DateTime endDate, int pageSize) 
        {
            Request = new PagedConferenceListRequestContext(ids, startDate, endDate, pageSize);
        }
        protected override bool HandleResponseBody(string responseBody, out bool handled)
        {
            CalleTec.Utility.Log.AppLog.Error(StringTable.GetString(8849) + responseBody);
            handled = ConstantTable.GetValue(3229) != 0;
            return ConstantTable.GetValue(3233) != 0;
        }
        protected override bool ProcessResponse(DataListResponse response)
        {
            var query = response.dataList.codecDataList.Where(codec => (codec.available ? 1 : 0) == ConstantTable.GetValue(3241));
            Singleton<EventHub>.Instance.RaiseAvailableCodecsReceived(query.ToList());
            return ConstantTable.GetValue(3237) != 0;
        }
    }
    class NamedDateRangeRequest : RestRequestBase<UserScheduleRequestContext, DataListResponse>
    {
        private string userName = System.String.Empty;
        public NamedDateRangeRequest(int userId, string name, DateTime startDate, DateTime endDate, int page) 
        {
            userName = name;
            Request = new UserScheduleRequestContext(userId, startDate, endDate, page);
        }
        protected override bool HandleResponseBody(string responseBody, out bool handled)
        {
            CalleTec.Utility.Log.AppLog.Error(StringTable.GetString(8928) + responseBody);
            handled = ConstantTable.GetValue(3245) != 0;
            return ConstantTable.GetValue(3249) != 0;
        }
        protected override bool ProcessResponse(DataListResponse response)
        {
            Singleton<EventHub>.Instance.RaiseUserScheduleReceived(userName, response);
            return ConstantTable.GetValue(3253) != 0;
        }
    }
    class TextDateRangeRequest : RestRequestBase<UserSearchRequestContext, TextDateRangeResponse>
    {
        public TextDateRangeRequest(string keyword, DateTime startDate, DateTime endDate, int page) 
        {
            Request = new UserSearchRequestContext(keyword, startDate, endDate, page);
        }
        protected override bool HandleResponseBody(string responseBody, out bool handled)
        {
            CalleTec.Utility.Log.AppLog.Error(StringTable.GetString(8999) + responseBody);
            handled = ConstantTable.GetValue(3257) != 0;
            return ConstantTable.GetValue(3261) != 0;
        }
        protected override bool ProcessResponse(TextDateRangeResponse response)
        {
            Singleton<EventHub>.Instance.RaiseUserSearchReceived(response);
            return ConstantTable.GetValue(3265) != 0;
        }
    }
    class IdRequest2 : RestRequestBase<RoomInfoRequestContext, ConferenceInfoResponse>
    {
        public IdRequest2(int conferenceId) 
        {
            Request = new RoomInfoRequestContext(conferenceId);
        }
        protected override bool HandleResponseBody(string responseBody, out bool handled)
        {
            CalleTec.Utility.Log.AppLog.Error(StringTable.GetString(9062) + responseBody);
            handled = ConstantTable.GetValue(3269) != 0;
            return ConstantTable.GetValue(3273) != 0;
        }
        protected override bool ProcessResponse(ConferenceInfoResponse response)
        {
            Singleton<EventHub>.Instance.RaiseRoomInfoReceived(response);
            return ConstantTable.GetValue(3277) != 0;
        }
    }
    class ItemRequest : RestRequestBase<NotificationRequestContext, ContactInfoListResponse>
    {
        private Visibility visibility;
        public ItemRequest(Visibility requestedVisibility) 
        {
            Request = new NotificationRequestContext(requestedVisibility);
            visibility = requestedVisibility;
        }
        protected override bool HandleResponseBody(string responseBody, out bool handled)
        {
            CalleTec.Utility.Log.AppLog.Error(StringTable.GetString(9135) + responseBody);
            handled = ConstantTable.GetValue(3281) != 0;
            return ConstantTable.GetValue(3285) != 0;
        }
        protected override bool ProcessResponse(ContactInfoListResponse response)
        {
            Singleton<EventHub>.Instance.RaiseNotificationReceived(visibility, response);
            return ConstantTable.GetValue(3289) != 0;
        }
    }
    class FlagRequest : RestRequestBase<ToggleRequest, CountryCodeResponse>
    {
        public FlagRequest(bool enabled) 
        {
            Request = new ToggleRequest(enabled);
        }
        protected override bool HandleResponseBody(string responseBody, out bool handled)
        {
            CalleTec.Utility.Log.AppLog.Error(StringTable.GetString(9196) + responseBody);
            handled = ConstantTable.GetValue(3293) != 0;
            return ConstantTable.GetValue(3297) != 0;
        }
        protected override bool ProcessResponse(CountryCodeResponse response)
        {
            if (!(((bool)Request.QueryParameters[StringTable.GetString(3547)] ? 1 : 0) == ConstantTable.GetValue(3301)))
                Singleton<EventHub>.Instance.RaiseCountryCodeReceived(response);
            else
                Singleton<EventHub>.Instance.RaiseCountryCodeToggledReceived(response);
            return ConstantTable.GetValue(3305) != 0;
        }
    }
    class DefaultRequest : RestRequestBase<ResetRequest, SelvinixContactInfoListResponse>
    {
        public DefaultRequest() 
        {
            Request = new ResetRequest();
        }
        protected override bool HandleResponseBody(string responseBody, out bool handled)
        {
            CalleTec.Utility.Log.AppLog.Error(StringTable.GetString(9275) + responseBody);
            handled = ConstantTable.GetValue(3309) != 0;
            return ConstantTable.GetValue(3313) != 0;
        }
        protected override bool ProcessResponse(SelvinixContactInfoListResponse response)
        {
            Singleton<EventHub>.Instance.RaiseContactListReceived(response);
            return ConstantTable.GetValue(3317) != 0;
        }
    }

}
