using CalleTec.Utility.RestAPI;

namespace Conference.Models
{
    public class IdBody : StatusResponse
    {
    }
}
