using CalleTec.Utility.Log;

namespace Conference.Models
{
    internal class TextQueryRequest : RestRequestBase<ResolveRequest, SurveyAttendanceResponse>
    {
        public TextQueryRequest(string surveyId)
        {
            this.Request =
                new ResolveRequest(surveyId);
        }

        protected override bool HandleResponseBody(string responseBody, out bool handled)
        {
            AppLog.Error("(RestCall) CallOnsiteProductSearchResult fail - " + responseBody);
            handled = false;

            return true;
        }

        protected override bool ProcessResponse(SurveyAttendanceResponse response)
        {
            Singleton<EventHub>.Instance.RaiseAttendanceReceived(response);
            return true;
        }
    }
}
