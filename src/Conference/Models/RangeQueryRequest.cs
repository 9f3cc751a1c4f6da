using System.Collections.Generic;
using CalleTec.Utility.Log;

namespace Conference.Models
{
    internal class RangeQueryRequest : RestRequestBase<SearchRequest, ConferenceQnAResponse>
    {
        public RangeQueryRequest(IEnumerable<string> customerNos, int customerNo, int count)
        {
            this.Request =
                new SearchRequest(customerNos, customerNo, count);
        }

        protected override bool HandleResponseBody(string responseBody, out bool handled)
        {
            AppLog.Error("(RestCall) CallKMAdSearchResult fail - " + responseBody);
            handled = false;
            return true;
        }

        protected override bool ProcessResponse(ConferenceQnAResponse response)
        {
            Singleton<EventHub>.Instance.RaiseStopped(response);
            return true;
        }
    }
}
