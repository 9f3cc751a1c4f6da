using CalleTec.Utility.Log;

namespace Conference.Models
{
    internal class TextSearchRequest : RestRequestBase<InvalidRequestFault, SurveyStatusResponse>
    {
        public TextSearchRequest(string surveyId)
        {
            this.Request =
                new InvalidRequestFault(surveyId);
        }

        protected override bool HandleResponseBody(string responseBody, out bool handled)
        {
            AppLog.Error("(RestCall) CallKMAdSearchResult fail - " + responseBody);
            handled = false;

            return true;
        }

        protected override bool ProcessResponse(SurveyStatusResponse response)
        {
            Singleton<EventHub>.Instance.RaiseSurveyStatusReceived(response);
            return true;
        }
    }
}
