using System.Collections.Generic;
using CalleTec.Utility.Log;

namespace Conference.Models
{
    internal class RangeFeedRequest : RestRequestBase<ExportRequest, SurveyListResponse>
    {
        public RangeFeedRequest(IEnumerable<string> surveyStates, int page, int size)
        {
            this.Request =
                new ExportRequest(surveyStates, page, size);
        }

        protected override bool HandleResponseBody(string responseBody, out bool handled)
        {
            AppLog.Error("(RestCall) CallOnsiteProductSearchResultByCategory fail - " + responseBody);
            handled = false;
            return true;
        }

        protected override bool ProcessResponse(SurveyListResponse response)
        {
            Singleton<EventHub>.Instance.RaiseSurveyListReceived(response);
            return true;
        }
    }
}
