using System.Collections.Generic;
using System.Linq;

namespace Conference.Models
{
    class ExportRequest : RequestBase
    {
        public ExportRequest(IEnumerable<string> statusCodes, int page, int size)
        {
            this.Kind = HttpMethod.GET;
            this.BasePath = "application/json";
            this.TrailingPath = "application/json";
            this.ResourcePath = "/my/surveys";
            if (statusCodes != null && statusCodes.Any()) this.QueryParameters["srvyStatsCd"] = string.Join(",", statusCodes);
            if (page > 0) this.QueryParameters["page"] = page;
            if (size > 0) this.QueryParameters["size"] = size;
        }
    }
}
