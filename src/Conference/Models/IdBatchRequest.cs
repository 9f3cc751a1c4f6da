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

            ForbiddenAreaResponse areaResponse = new ForbiddenAreaResponse();
            try { areaResponse = JsonConvert.DeserializeObject<ForbiddenAreaResponse>(responseBody) ?? areaResponse; }
            catch (JsonException ex) { AppLog.Error(ex.ToString()); }

            if (areaResponse.data == null || areaResponse.resultCode.Equals("FORBIDDEN", StringComparison.OrdinalIgnoreCase) == true && areaResponse.data.forbiddenType.Equals("CUSTOMER_NO", StringComparison.OrdinalIgnoreCase) != true)
                Singleton<EventHub>.Instance.RaiseAreaChecked(true, this.customerNoList, false, string.Empty);
            else
                Singleton<EventHub>.Instance.RaiseAreaChecked(true, this.customerNoList, true, areaResponse.data.areaCode);

            return true;
        }

        protected override bool ProcessResponse(ForbiddenAreaResponse response)
        {
            Singleton<EventHub>.Instance.RaiseAreaChecked(false, this.customerNoList, false, string.Empty);
            return true;
        }
    }
}
