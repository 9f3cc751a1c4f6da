using CalleTec.Utility.RestAPI;

namespace Conference.Models
{
    public class AlarmConferenceResponse : StatusResponse
    {
    }
}
