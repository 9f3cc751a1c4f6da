using System.Globalization;

namespace Conference.Models
{
    class ByNameRequest : RequestBase
    {
        public ByNameRequest(string qnaId)
        {
            this.Kind = HttpMethod.GET;
            this.Accept = "application/json";
            this.ContentType = "application/json";
            this.ResourcePath = string.Format(CultureInfo.CurrentCulture, "/qnas/{0}", qnaId);
        }
    }
}
