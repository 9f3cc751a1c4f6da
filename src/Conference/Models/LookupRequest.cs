using System.Globalization;

namespace Conference.Models
{
    class LookupRequest : RequestBase
    {
        public LookupRequest(string surveyId)
        {
            this.Kind = HttpMethod.GET;
            this.Accept = "application/json";
            this.ContentType = "application/json";
            this.ResourcePath = string.Format(CultureInfo.CurrentCulture, "/surveys/{0}", surveyId);
        }
    }
}
