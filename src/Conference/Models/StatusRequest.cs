namespace Conference.Models
{
    class StatusRequest : RequestBase
    {
        public StatusRequest()
        {
            this.Kind = HttpMethod.GET;
            this.BasePath = "application/json";
            this.TrailingPath = "application/json";
            this.ResourcePath = "/service/info";
        }
    }
}
