using System.Collections.Generic;
using System.Linq;

namespace Conference.Models
{
    class ExportRequest : RequestBase
    {
        public ExportRequest(IEnumerable<string> surveyStates, int page, int size)
        {
            this.Kind = HttpMethod.GET;
            this.Accept = "application/json";
            this.ContentType = "application/json";
            this.ResourcePath = "/my/surveys";
            if (surveyStates != null && surveyStates.Any()) this.QueryParameters["srvyStatsCd"] = string.Join(",", surveyStates);
            if (page > 0) this.QueryParameters["page"] = page;
            if (size > 0) this.QueryParameters["size"] = size;
        }
    }
}
