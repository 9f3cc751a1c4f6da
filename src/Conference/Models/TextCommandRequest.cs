using CalleTec.Utility.Log;

namespace Conference.Models
{
    internal class TextCommandRequest : RestRequestBase<LookupRequest, SurveyDetailResponse>
    {
        public TextCommandRequest(string surveyId)
        {
            this.Request =
                new LookupRequest(surveyId);
        }

        protected override bool HandleResponseBody(string responseBody, out bool handled)
        {
            AppLog.Error("(RestCall) CallOnsiteProductSearchResult fail - " + responseBody);
            handled = false;

            return true;
        }

        protected override bool ProcessResponse(SurveyDetailResponse response)
        {
            Singleton<EventHub>.Instance.RaiseSurveyDetailReceived(response);
            return true;
        }
    }
}
