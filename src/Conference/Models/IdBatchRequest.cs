using System;
using System.Collections.Generic;
using CalleTec.Utility.Log;
using Newtonsoft.Json;

namespace Conference.Models
{
    internal class IdBatchRequest : RestRequestBase<ItemIdsRequest, ForbiddenAreaResponse>
    {
        private IEnumerable<int> customerNoList;

        public IdBatchRequest(int customerNo, IEnumerable<int> customerNos)
        {
            this.customerNoList =
                new List<int>(customerNos);
            this.Request = new ItemIdsRequest(customerNo, customerNos);
        }

        protected override bool HandleResponseBody(string responseBody, out bool handled)
        {
            AppLog.Error("(RestCall) CallOnsiteProductSearchResult fail - " + responseBody);
            handled = false;

            ForbiddenAreaResponse resultClass = new ForbiddenAreaResponse();
            try { resultClass = JsonConvert.DeserializeObject<ForbiddenAreaResponse>(responseBody) ?? resultClass; }
            catch (JsonException ex) { AppLog.Error(ex.ToString()); }

            if (resultClass.data == null || resultClass.resultCode.Equals("FORBIDDEN", StringComparison.OrdinalIgnoreCase) == true && resultClass.data.forbiddenType.Equals("CUSTOMER_NO", StringComparison.OrdinalIgnoreCase) != true)
                Singleton<EventHub>.Instance.RaiseAreaChecked(true, this.customerNoList, false, string.Empty);
            else
                Singleton<EventHub>.Instance.RaiseAreaChecked(true, this.customerNoList, true, resultClass.data.areaCode);

            return true;
        }

        protected override bool ProcessResponse(ForbiddenAreaResponse response)
        {
            Singleton<EventHub>.Instance.RaiseAreaChecked(false, this.customerNoList, false, string.Empty);
            return true;
        }
    }
}
