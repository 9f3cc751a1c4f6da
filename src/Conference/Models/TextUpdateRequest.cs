using CalleTec.Utility.Log;

namespace Conference.Models
{
    internal class TextUpdateRequest : RestRequestBase<AccessDeniedFault, ResetArgs>
    {
        public TextUpdateRequest(string memberId)
        {
            this.Request =
                new AccessDeniedFault(memberId);
        }

        protected override bool HandleResponseBody(string responseBody, out bool handled)
        {
            AppLog.Error("(RestCall) CallOnsiteProductSearchResultByCategory fail - " + responseBody);
            handled = false;

            return true;
        }

        protected override bool ProcessResponse(ResetArgs response)
        {
            Singleton<EventHub>.Instance.RaiseReset(response);
            return true;
        }
    }
}
