using CalleTec.Utility.Log;

namespace Conference.Models
{
    internal class DefaultRequest2 : RestRequestBase<ListItemsRequest, NoticeResponse>
    {
        public DefaultRequest2()
        {
            this.Request = new ListItemsRequest();
        }

        protected override bool HandleResponseBody(string responseBody, out bool handled)
        {
            AppLog.Error("(RestCall) CallOnsiteProductCount fail - " + responseBody);
            handled = false;

            return false;
        }

        protected override bool ProcessResponse(NoticeResponse response)
        {
            Singleton<EventHub>.Instance.RaiseNoticeReceived(response);
            return true;
        }
    }
}
