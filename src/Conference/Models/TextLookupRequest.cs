using CalleTec.Utility.Log;

namespace Conference.Models
{
    internal class TextLookupRequest : RestRequestBase<MemberNotFoundFault, SurveyResultResponse>
    {
        public TextLookupRequest(string surveyId)
        {
            this.Request =
                new MemberNotFoundFault(surveyId);
        }

        protected override bool HandleResponseBody(string responseBody, out bool handled)
        {
            AppLog.Error("(RestCall) CallOnsiteProductSearchResultByCategory fail - " + responseBody);
            handled = false;

            return true;
        }

        protected override bool ProcessResponse(SurveyResultResponse response)
        {
            Singleton<EventHub>.Instance.RaiseSurveyResultReceived(response);
            return true;
        }
    }
}
