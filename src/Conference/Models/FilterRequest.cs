using System.Collections.Generic;
using System.Linq;

namespace Conference.Models
{
    class FilterRequest : RequestBase
    {
        public FilterRequest(IEnumerable<string> conferenceNos, int page, int size)
        {
            this.Kind = HttpMethod.GET;
            this.Accept = "application/json";
            this.ContentType = "application/json";
            this.ResourcePath = "/surveys";
            if (conferenceNos != null && conferenceNos.Any()) this.QueryParameters["cnfrNo"] = string.Join(",", conferenceNos);
            if (page > 0) this.QueryParameters["page"] = page;
            if (size > 0) this.QueryParameters["size"] = size;
        }
    }
}
