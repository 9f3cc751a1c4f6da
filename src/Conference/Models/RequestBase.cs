using System.Collections.Generic;
using CalleTec.Utility.RestAPI;

namespace Conference.Models
{
    internal abstract class RequestBase
    {
        public HttpMethod Kind { get; set; }

        public string Accept { get; set; }

        public string ContentType { get; set; }

        public string ResourcePath { get; set; }

        public Dictionary<string, object> Payload { get; } = new Dictionary<string, object>();

        public Dictionary<string, object> QueryParameters { get; } = new Dictionary<string, object>();

        public Dictionary<string, string> Headers { get; } = new Dictionary<string, string>();

        public int ReadWriteTimeout { get; set; }

        public string FullUrl
        {
            get
            {
                string url = Singleton<EventHub>.Instance.BuildUrl() + ResourcePath;
                if (QueryParameters.Count > 0)
                {
                    url += "?" + UrlBuilder.Build(QueryParameters, true);
                }

                return url;
            }
        }
    }
}
