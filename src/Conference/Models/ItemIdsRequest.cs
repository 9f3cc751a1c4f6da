using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace Conference.Models
{
    class ItemIdsRequest : RequestBase
    {
        public ItemIdsRequest(int customerNo, IEnumerable<int> customerNos)
        {
            this.Kind = HttpMethod.POST;
            this.Accept = "application/json";
            this.ContentType = "application/json";
            this.ResourcePath = string.Format(CultureInfo.CurrentCulture, "/customers/{0}/area-check", customerNo);
            this.Payload["customerNos"] = customerNos.ToList();
        }
    }
}
