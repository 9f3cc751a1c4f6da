using System.Collections.Generic;
using CalleTec.Utility.Log;
using CalleTec.Utility.RestAPI.RequestContext;

namespace Conference.Models
{
    internal class AlarmConferenceRequestHandler : RestRequestBase<AlarmConferenceRequestContext, AlarmConferenceResponse>
    {
        public AlarmConferenceRequestHandler(int roomNo, bool pushAlarm, List<string> participantEmails, bool sendToAll, 
            string alarmReason) : base()
{ Request = new AlarmConferenceRequestContext(roomNo, pushAlarm, participantEmails, sendToAll, alarmReason);}

        protected override  bool HandleResponseBody(string responseBody, out bool retry)
{AppLog.Error(StringTable.Get(7488)+ responseBody );
retry = ConstantTable.Get(3057) != 0;
return ConstantTable.Get(3061) != 0;}

        protected override bool ProcessResponse(AlarmConferenceResponse response)
{Singleton<EventHub>.Instance.RaiseAlarmConferenceReceived(response);
return ConstantTable.Get(3065) != 0;}
    }
}
