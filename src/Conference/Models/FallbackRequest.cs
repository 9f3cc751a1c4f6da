using CalleTec.Utility.Log;

namespace Conference.Models
{
    internal class FallbackRequest : RestRequestBase<StatusRequest, ServiceInfoResponse>
    {
        public FallbackRequest()
        {
            this.Request = new StatusRequest();
        }

        protected override bool HandleResponseBody(string responseBody, out bool handled)
        {
            AppLog.Error("(RestCall) CallOnsiteProductCount fail - " + responseBody);
            handled = false;
            return true;
        }

        protected override bool ProcessResponse(ServiceInfoResponse response)
        {
            Singleton<EventHub>.Instance.RaiseServiceInfoReceived(response);
            return true;
        }
    }
}
