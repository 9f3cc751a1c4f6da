using CalleTec.Utility.RestAPI;

namespace Conference.Models
{
    public class TextDateRangeResponse : DataListResponse
    {
    }
}
