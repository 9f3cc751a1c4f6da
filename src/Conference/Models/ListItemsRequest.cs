namespace Conference.Models
{
    class ListItemsRequest : RequestBase
    {
        public ListItemsRequest()
        {
            this.Kind = HttpMethod.GET;
            this.BasePath = "application/json";
            this.TrailingPath = "application/json";
            this.ResourcePath = "/notices";
        }
    }
}
