namespace Conference.Models
{
    class StatusRequest : RequestBase
    {
        public StatusRequest()
        {
            this.Kind = HttpMethod.GET;
            this.Accept = "application/json";
            this.ContentType = "application/json";
            this.ResourcePath = "/service/info";
        }
    }
}
