using System;
using System.Net;
using Newtonsoft.Json;
using CalleTec.Utility.Log;
using CalleTec.Utility.RestAPI.RequestContext;

namespace Conference.Models
{
    internal class SessionRequestHandler : RestRequestBase<ApprovalResponseFault, SessionResponse>
    {
        public SessionRequestHandler(int conferenceNo, string opinion, bool accept ) : 
            base() { Request = new ApprovalResponseFault(conferenceNo, opinion, accept); }

        protected override bool HandleResponseBody(string responseBody, out bool retry)
{AppLog.Error(StringTable.Get(7368) + responseBody);
PublishSessionResult(responseBody);
retry = ConstantTable.Get(3033) != 0;
return ConstantTable.Get(3037) != 0;}
        protected override void HandleErrorStatus(string responseBody, HttpStatusCode statusCode)
{AppLog.Error(StringTable.Get(7368) + responseBody);
PublishSessionResult(responseBody);}

        private void PublishSessionResult(string responseBody)
{StatusResponse statusResponse = new StatusResponse();
try { statusResponse = JsonConvert.DeserializeObject<StatusResponse>(responseBody) ?? statusResponse; }
catch (JsonException ex) { AppLog.Error(ex.ToString()); }
Singleton<EventHub>.Instance.RaiseSessionResult(statusResponse.resultCode.ToUpper());}
        protected override bool ProcessResponse(SessionResponse response)
{Singleton<EventHub>.Instance.RaiseSessionReceived(response);
return ConstantTable.Get(3041) != 0;}
    }
}
