using System.Globalization;

namespace Conference.Models
{
    class ResolveRequest : RequestBase
    {
        public ResolveRequest(string surveyId)
        {
            this.Kind = HttpMethod.GET;
            this.Accept = "application/json";
            this.ContentType = "application/json";
            this.ResourcePath = string.Format(CultureInfo.CurrentCulture, "/surveys/{0}/attendance", surveyId);
        }
    }
}
