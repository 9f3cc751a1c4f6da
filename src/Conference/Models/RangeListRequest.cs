using System.Collections.Generic;
using CalleTec.Utility.Log;

namespace Conference.Models
{
    internal class RangeListRequest : RestRequestBase<FilterRequest, ConferenceSurveyResponse>
    {
        public RangeListRequest(IEnumerable<string> customerNos, int customerNo, int count)
        {
            this.Request =
                new FilterRequest(customerNos, customerNo, count);
        }

        protected override bool HandleResponseBody(string responseBody, out bool handled)
        {
            AppLog.Error("(RestCall) CallOnsiteProductSearchResultByCategory fail - " + responseBody);
            handled = false;
            return true;
        }

        protected override bool IsEntryPresent(ConferenceSurveyResponse response)
        {
            Singleton<EventHub>.Instance.RaiseSurveyReceived(response);
            return true;
        }
    }
}
