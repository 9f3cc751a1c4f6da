using System.Web;
using CalleTec.Utility;
using CalleTec.Utility.Log;
using CalleTec.Utility.RestAPI.RequestContext;

namespace Conference.Models
{
    internal class ConferenceStatusRequestHandler : RestRequestBase<RoomUserRequestContext, ConferenceStatusResponse>
    {
        public ConferenceStatusRequestHandler(int roomNo, int userNo) : base()
{ Request = new RoomUserRequestContext(roomNo, userNo);}

        protected override bool HandleResponseBody(string responseBody, out bool retry)
{AppLog.Error(StringTable.Get(8376)+ responseBody );
retry = ConstantTable.Get(3141) != 0;
return ConstantTable.Get(3145) != 0;}

        protected override bool ProcessResponse(ConferenceStatusResponse response)
{Singleton<EventHub>.Instance.RaiseConferenceStatusReceived(response);
return ConstantTable.Get(3149) != 0;}
    }
}
