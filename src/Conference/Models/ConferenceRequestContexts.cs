/*
 * Defines request descriptions for conference, room, user, schedule and notification calls, each
 * built entirely in its constructor. Every constructor sets the HTTP method, JSON accept and
 * content types and a resource path, and most then add payload fields or query parameters. The
 * methods, and many path templates and key names, are looked up by number in ConstantTable and
 * StringTable. Dates go out as fourteen-digit year-to-second strings.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Conference.Models
{
    internal class ConferenceDetailRequestContext : RequestBase
    {
        public ConferenceDetailRequestContext(int roomNo)
        {
            // The HTTP method is a numbered table entry cast to HttpMethod; only the room number
            // varies the path.
            Kind = (HttpMethod)ConstantTable.Get(1201);
            Accept = "application/json";
            ContentType = "application/json";
            ResourcePath = $"/conferences/{roomNo}";
        }
    }

    internal class RoomUserRequestContext : RequestBase
    {
        public RoomUserRequestContext(int roomNo, int userNo)
        {
            Kind = (HttpMethod)ConstantTable.Get(1205);
            Accept = "application/json";
            ContentType = "application/json";
            // Both numbers fill the table's path template, room first and then user, and are sent
            // again as payload fields.
            ResourcePath = string.Format(StringTable.Get(2817), roomNo, userNo);

            Payload[StringTable.Get(2894)] = roomNo;
            Payload[StringTable.Get(2919)] = userNo;
        }
    }

    internal class RoomUserStatusRequestContext : RequestBase
    {
        public RoomUserStatusRequestContext(int roomNo, int userNo)
        {
            Kind = (HttpMethod)ConstantTable.Get(1209);
            Accept = "application/json";
            ContentType = "application/json";
            // Same arguments and payload keys as RoomUserRequestContext; only the method entry and
            // the path template differ.
            ResourcePath = string.Format(StringTable.Get(2934), roomNo, userNo);

            Payload[StringTable.Get(2894)] = roomNo;
            Payload[StringTable.Get(2919)] = userNo;
        }
    }

    internal class RoomNamedRequestContext : RequestBase
    {
        public RoomNamedRequestContext(int roomNo, string name)
        {
            Kind = (HttpMethod)ConstantTable.Get(1213);
            Accept = "application/json";
            ContentType = "application/json";
            // The name is placed into the path exactly as given, and no payload or query
            // parameters are added.
            ResourcePath = string.Format(StringTable.Get(3017), roomNo, name);
        }
    }

    internal class RoomSettingRequestContext : RequestBase
    {
        public RoomSettingRequestContext(int roomId, string value, bool enabled)
        {
            Kind = (HttpMethod)ConstantTable.Get(1217);
            Accept = "application/json";
            ContentType = "application/json";
            // Only roomId goes into the path; enabled and value travel as payload fields under
            // table-supplied keys.
            ResourcePath = string.Format(StringTable.Get(3090), roomId);

            Payload[StringTable.Get(3137)] = enabled;
            Payload[StringTable.Get(3166)] = value;
        }
    }

    internal class ScheduleSearchRequestContext : RequestBase
    {
        public ScheduleSearchRequestContext(bool isUsePassword, string password, DateTime fromTime, DateTime toTime, int maxUser)
        {
            Kind = (HttpMethod)ConstantTable.Get(1221);
            Accept = "application/json";
            ContentType = "application/json";
            ResourcePath = "/conferences";

            // The flag is sent as the integer 1 or 0 rather than as a boolean.
            QueryParameters["isUsePassword"] = (isUsePassword == true) ? 1 : 0;
            // A null or empty password leaves the key out entirely instead of sending an empty
            // value.
            if (!string.IsNullOrEmpty(password))
                QueryParameters["password"] = password;
            // The DateTime is formatted as passed, so a local or UTC value is sent without
            // time-zone conversion.
            QueryParameters["fromTime"] = fromTime.ToString("yyyyMMddHHmmss");
            QueryParameters["toTime"] = toTime.ToString("yyyyMMddHHmmss");
            QueryParameters["maxUser"] = maxUser;
        }
    }

    internal class ConferenceListRequestContext : RequestBase
    {
        public ConferenceListRequestContext(List<int> roomNo, DateTime fromTime, DateTime toTime)
        {
            Kind = (HttpMethod)ConstantTable.Get(1237);
            Accept = "application/json";
            ContentType = "application/json";
            ResourcePath = "/conferences";

            // Room numbers become one comma-separated value, so [3, 15] gives "3,15"; an empty
            // list gives an empty string, and a null list throws when Select runs.
            var lst = roomNo.Select(x => x.ToString()).ToArray();
            QueryParameters["roomnos"] = string.Join(",", lst);
            QueryParameters["fromTime"] = fromTime.ToString("yyyyMMddHHmmss");
            QueryParameters["toTime"] = toTime.ToString("yyyyMMddHHmmss");
            QueryParameters["devicetype"] = "WINDOWS";
        }
    }

    internal class PagedConferenceListRequestContext : RequestBase
    {
        public PagedConferenceListRequestContext(List<int> roomNo, DateTime fromTime, DateTime toTime, int personalitem)
        {
            Kind = (HttpMethod)ConstantTable.Get(1245);
            Accept = "application/json";
            ContentType = "application/json";
            ResourcePath = "/conferences";

            var lst = roomNo.Select(x => x.ToString()).ToArray();
            QueryParameters["roomnos"] = string.Join(",", lst);
            QueryParameters["fromTime"] = fromTime.ToString("yyyyMMddHHmmss");
            QueryParameters["toTime"] = toTime.ToString("yyyyMMddHHmmss");
            QueryParameters["devicetype"] = "WINDOWS";
            // Adds the one parameter that sets this class apart from ConferenceListRequestContext,
            // whose other fields it repeats.
            QueryParameters["personalitem"] = personalitem;
        }
    }

    internal class UserScheduleRequestContext : RequestBase
    {
        public UserScheduleRequestContext(int userNo, DateTime fromTime, DateTime toTime, int maxUser)
        {
            Kind = (HttpMethod)ConstantTable.Get(1253);
            Accept = "application/json";
            ContentType = "application/json";
            ResourcePath = "/conferences";

            // The user number goes under a key from StringTable, while the date and size keys are
            // written inline.
            QueryParameters[StringTable.Get(3410)] = userNo;
            QueryParameters["fromTime"] = fromTime.ToString("yyyyMMddHHmmss");
            QueryParameters["toTime"] = toTime.ToString("yyyyMMddHHmmss");
            QueryParameters["maxUser"] = maxUser;
        }
    }

    internal class UserSearchRequestContext : RequestBase
    {
        public UserSearchRequestContext(string keyword, DateTime fromTime, DateTime toTime, int maxUser)
        {
            Kind = (HttpMethod)ConstantTable.Get(1261);
            Accept = "application/json";
            ContentType = "application/json";
            // The keyword becomes part of the path, inserted as given, while the dates and maxUser
            // go in the query.
            ResourcePath = string.Format(StringTable.Get(3429), keyword);

            QueryParameters["fromTime"] = fromTime.ToString("yyyyMMddHHmmss");
            QueryParameters["toTime"] = toTime.ToString("yyyyMMddHHmmss");
            QueryParameters["maxUser"] = maxUser;
        }
    }

    internal class RoomInfoRequestContext : RequestBase
    {
        public RoomInfoRequestContext(int roomId)
        {
            Kind = (HttpMethod)ConstantTable.Get(1265);
            Accept = "application/json";
            ContentType = "application/json";
            ResourcePath = string.Format(StringTable.Get(3462), roomId);
        }
    }

    internal class NotificationRequestContext : RequestBase
    {
        public NotificationRequestContext(Visibility visibility)
        {
            Kind = (HttpMethod)ConstantTable.Get(1269);
            Accept = "application/json";
            ContentType = "application/json";
            // The format arguments are a new object array whose length comes from the table, so
            // every argument is null and formats as empty text.
            ResourcePath = string.Format(StringTable.Get(3495), new object[ConstantTable.Get(1273)]);

            // Each branch turns an equality test on the visibility value into 1 or 0 and compares
            // that with a table value. The first branch that passes sets the query parameter, and
            // if neither passes, none is added.
            if (((int)visibility == ConstantTable.Get(1277) ? 1 : 0) != ConstantTable.Get(1281))
                QueryParameters[StringTable.Get(3514)] = StringTable.Get(3523);
            else if (((int)visibility == ConstantTable.Get(1285) ? 1 : 0) != ConstantTable.Get(1289))
                QueryParameters[StringTable.Get(3514)] = StringTable.Get(105);
        }
    }
}
