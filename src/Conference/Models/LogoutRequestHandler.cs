using CalleTec.Utility;
using CalleTec.Utility.Log;
using CalleTec.Utility.RestAPI.RequestContext;
using Newtonsoft.Json;

namespace Conference.Models
{
    internal class LogoutRequestHandler : RestRequestBase<ConferenceDetailRequestContext, StatusResponse>
    {
        public LogoutRequestHandler(int conferenceId) : 
            base() { Request = new ConferenceDetailRequestContext(conferenceId); }

        protected override bool HandleResponseBody(string responseBody, out bool retry)
{AppLog.Error(StringTable.Get(8232)+ responseBody );
retry = ConstantTable.Get(3121) != 0;
Singleton<EventHub>.Instance.RaiseCompleted();
return ConstantTable.Get(3125) != 0;}

        protected override bool ProcessResponse(StatusResponse response)
{string format = StringTable.Get(8301);
object[] args = new object[ConstantTable.Get(3129)];
args[ConstantTable.Get(3133)] = response.resultCode;
AppLog.Info(format, args);
return ConstantTable.Get(3137) != 0;}
    }
}
