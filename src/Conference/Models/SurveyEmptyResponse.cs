/*
 * A SurveyStatusResponse2 that adds no members, so only its inherited status fields bind.
 */
using CalleTec.Utility.RestAPI;

namespace Conference.Models
{
    public class SurveyEmptyResponse : SurveyStatusResponse2
    {
    }
}
