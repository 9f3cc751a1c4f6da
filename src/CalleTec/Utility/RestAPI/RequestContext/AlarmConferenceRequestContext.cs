/*
 * Builds a POST request that raises an alarm for one room, carrying the alarm options and
 * recipients as JSON payload fields.
 */
using Conference.Models;
using System.Collections.Generic;

namespace CalleTec.Utility.RestAPI.RequestContext
{
    internal class AlarmConferenceRequestContext : RequestBase
    {
        public AlarmConferenceRequestContext(int roomNo, bool pushAlarm, List<string> participantEmails, bool sendToAll, string alarmReason)
        {
            Kind = HttpMethod.POST;
            Accept = "application/json";
            ContentType = "application/json";
            ResourcePath = $"/conferences/{roomNo}/alarm";

            Payload["pushAlarm"] = pushAlarm;
            // The caller's list is stored by reference, not copied.
            Payload["participantEmails"] = participantEmails;
            Payload["sendToAll"] = sendToAll;
            Payload["alarmReason"] = alarmReason;
        }
    }
}
