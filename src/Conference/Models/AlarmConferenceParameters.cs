using System;
using System.Collections.Generic;
using System.Web;
using CalleTec.Utility;
using CalleTec.Utility.Log;
using CalleTec.Utility.RestAPI.RequestContext;

namespace Conference.Models
{
    internal class AlarmConferenceParameters : RequestBase
    {
        public AlarmConferenceParameters(DateTime startTime, List<string> participants)
            :base()
{Kind = (HttpMethod)ConstantTable.Get(3069);
Accept = StringTable.Get(990);
ContentType = StringTable.Get(990);
ResourcePath = StringTable.Get(7557);
Payload[StringTable.Get(7596)] = participants[ConstantTable.Get(3073)] + StringTable.Get(7609);
Payload[StringTable.Get(7626)] = StringTable.Get(718);
Payload[StringTable.Get(7653)] = StringTable.Get(46);
Payload[StringTable.Get(7684)] = StringTable.Get(7713);
Payload[StringTable.Get(7718)] = StringTable.Get(52);
Payload[StringTable.Get(2586)] = ConstantTable.Get(3077) != 0;
Payload[StringTable.Get(7773)] = ConstantTable.Get(3081);
Payload[StringTable.Get(7814)] = StringTable.Get(105);
Payload[StringTable.Get(7843)] = StringTable.Get(52);
Payload[StringTable.Get(7882)] = ConstantTable.Get(3085) != 0;
Payload[StringTable.Get(7911)] = ConstantTable.Get(3089);
Payload[StringTable.Get(7940)] = new List<string>();
Payload[StringTable.Get(2551)] = participants;
Payload[StringTable.Get(7979)] = ConstantTable.Get(3093);
Payload[StringTable.Get(8020)] = ConstantTable.Get(3097);
Payload[StringTable.Get(8051)] = StringTable.Get(52);
Payload[StringTable.Get(8088)] = ConstantTable.Get(3101);
Payload[StringTable.Get(8117)] = participants[ConstantTable.Get(3105)];
Payload[StringTable.Get(8156)] = ConstantTable.Get(3109) != 0;
Payload[StringTable.Get(8173)] = ConstantTable.Get(3113) != 0;
Payload[StringTable.Get(8190)] = participants[ConstantTable.Get(3117)] + StringTable.Get(7609);
Payload[StringTable.Get(8201)] = StringTable.Get(46);
Payload["startTime"] = startTime.ToString(StringTable.Get(58));
        }
    }
}
