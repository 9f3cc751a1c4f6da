using System.Web;
using CalleTec.Utility.Log;
using CalleTec.Utility.RestAPI.RequestContext;
using Newtonsoft.Json;

namespace Conference.Models
{
    internal class ConferenceJoinRequestHandler : RestRequestBase<RoomUserStatusRequestContext, ConferenceJoinResponse>
    {
        public ConferenceJoinRequestHandler(int roomNo, int userNo) : base()
{ Request = new RoomUserStatusRequestContext(roomNo, userNo);}

        protected override bool HandleResponseBody(string responseBody, out bool retry)
{AppLog.Error(StringTable.Get(8439)+ responseBody );
retry = ConstantTable.Get(3153) != 0;
return ConstantTable.Get(3157) != 0;}

        protected override bool ProcessResponse(ConferenceJoinResponse response)
{Singleton<EventHub>.Instance.RaiseConferenceJoinReceived(response);
return ConstantTable.Get(3161) != 0;}
    }
}
