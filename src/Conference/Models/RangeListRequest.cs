using System.Collections.Generic;
using CalleTec.Utility.Log;

namespace Conference.Models
{
    internal class RangeListRequest : RestRequestBase<FilterRequest, ConferenceSurveyResponse>
    {
        public RangeListRequest(IEnumerable<string> conferenceNos, int page, int size)
        {
            this.Request =
                new FilterRequest(conferenceNos, page, size);
        }

        protected override bool HandleResponseBody(string responseBody, out bool handled)
        {
            AppLog.Error("(RestCall) CallOnsiteProductSearchResultByCategory fail - " + responseBody);
            handled = false;
            return true;
        }

        protected override bool ProcessResponse(ConferenceSurveyResponse response)
        {
            Singleton<EventHub>.Instance.RaiseSurveyReceived(response);
            return true;
        }
    }
}
