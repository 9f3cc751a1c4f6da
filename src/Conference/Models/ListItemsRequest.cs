namespace Conference.Models
{
    class ListItemsRequest : RequestBase
    {
        public ListItemsRequest()
        {
            this.Kind = HttpMethod.GET;
            this.Accept = "application/json";
            this.ContentType = "application/json";
            this.ResourcePath = "/notices";
        }
    }
}
