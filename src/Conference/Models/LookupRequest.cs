using System.Globalization;

namespace Conference.Models
{
    class LookupRequest : RequestBase
    {
        public LookupRequest(string surveyId)
        {
            this.Kind = HttpMethod.GET;
            this.BasePath = "application/json";
            this.TrailingPath = "application/json";
            this.ResourcePath = string.Format(CultureInfo.CurrentCulture, "/surveys/{0}", surveyId);
        }
    }
}
