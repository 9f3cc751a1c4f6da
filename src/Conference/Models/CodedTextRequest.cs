using CalleTec.Utility.Log;

namespace Conference.Models
{
    internal class CodedTextRequest : RestRequestBase<ItemLimitFault, ChangeArgs>
    {
        public CodedTextRequest(int limit, string memberId)
        {
            this.Request =
                new ItemLimitFault(limit, memberId);

        }

        protected override bool HandleResponseBody(string responseBody, out bool handled)
        {
            AppLog.Error("(RestCall) CallOnsiteProductSearchResult fail - " + responseBody);
            handled = false;
            return true;
        }

        protected override bool ProcessResponse(ChangeArgs response)
        {
            Singleton<EventHub>.Instance.RaiseChanged(response);
            return true;
        }
    }
}
