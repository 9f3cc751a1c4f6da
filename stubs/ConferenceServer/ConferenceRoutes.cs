// Stand-in for the conference service: sign-in, service and client update info, and the conference routes.
using System.Globalization;
using System.Text.Json.Nodes;

namespace ConferenceServer
{
    public static class ConferenceRoutes
    {
        private const string QueryTimeFormat = "yyyyMMddHHmmss";
        private const string BodyTimeFormat = "yyyy-MM-dd HH:mm:ss.fff";

        public static void Map(RouteGroupBuilder api, Store store)
        {
            api.MapPost("/users/signin", (JsonObject body) =>
            {
                if ((string)body["authType"] != "LOCAL")
                    return Reply.Fail(400, "RES400", "only LOCAL sign-in is served");
                string token = store.SignIn((string)body["credentials"]?["userId"], (string)body["credentials"]?["password"]);
                if (token == null)
                    return Reply.Fail(401, "RES401", "wrong user id or password");
                return Reply.Ok(new { accessToken = token, refreshToken = Guid.NewGuid().ToString("N") });
            });

            api.MapPost("/clients/{id:int}/update", (int id, JsonObject body) =>
            {
                JsonNode update = store.Seed["clientUpdates"][(string)body["platform"] ?? string.Empty];
                if (update == null)
                    return Reply.Fail(400, "RES400", "no client for platform " + body["platform"]);
                return Reply.Ok(update.DeepClone(), "client " + id + " " + body["clientVersion"] + " -> " + update["wyzProVersion"]);
            });

            api.MapGet("/service/info", () => Reply.Ok(store.Seed["serviceInfo"].DeepClone()));

            api.MapPost("/conferences", (JsonObject body) =>
            {
                if (!DateTime.TryParseExact((string)body["startTime"], BodyTimeFormat, CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime start))
                    return Reply.Fail(400, "RES400", "startTime is missing or not " + BodyTimeFormat);
                Conference conference = store.AddConference(new Conference
                {
                    Title = (string)body["title"],
                    Agenda = (string)body["agenda"],
                    ConferenceType = (string)body["conferenceType"],
                    HostUserId = (string)body["hostUserId"],
                    Participants = body["participantEmails"]?.AsArray().Select(e => (string)e).ToList() ?? new List<string>(),
                    Start = start,
                    IsUsePassword = (bool?)body["isUsePassword"] ?? false,
                    Password = (string)body["password"],
                    MaxParticipants = (int?)body["maxParticipants"] ?? 0,
                });
                return Reply.Ok(new { conferenceNo = conference.No });
            });

            // One path, four searches: codecs (personalitem), rooms (roomnos), a user's schedule (userNo), else by password.
            api.MapGet("/conferences", (HttpRequest request) =>
            {
                IQueryCollection query = request.Query;
                if (!TryRange(query, out DateTime from, out DateTime to))
                    return Reply.Fail(400, "RES400", "fromTime and toTime must be " + QueryTimeFormat);
                List<int> rooms = ((string)query["roomnos"] ?? string.Empty).Split(',', StringSplitOptions.RemoveEmptyEntries).Select(int.Parse).ToList();
                List<Conference> found = store.ConferencesBetween(from, to);
                if (query.ContainsKey("personalitem"))
                    return Reply.Ok(new { dataList = AvailableCodecs(store, found.Where(c => rooms.Contains(c.No)), int.Parse(query["personalitem"])) });
                IEnumerable<Conference> matches = found;
                if (query.ContainsKey("roomnos"))
                    matches = found.Where(c => rooms.Contains(c.No));
                else if (query.ContainsKey("userNo"))
                {
                    string userId = (string)store.User(u => u["userNo"].ToString() == (string)query["userNo"])?["userId"];
                    matches = found.Where(c => c.HostUserId == userId || c.Participants.Contains(userId));
                }
                else
                {
                    if (query["isUsePassword"] == "1")
                        matches = matches.Where(c => c.IsUsePassword);
                    if (query.ContainsKey("password"))
                        matches = matches.Where(c => c.Password == query["password"]);
                }
                return Reply.Ok(new { dataList = Entries(matches, query["maxUser"]) });
            });

            api.MapGet("/conferences/keyword/{keyword}", (string keyword, HttpRequest request) =>
            {
                if (!TryRange(request.Query, out DateTime from, out DateTime to))
                    return Reply.Fail(400, "RES400", "fromTime and toTime must be " + QueryTimeFormat);
                IEnumerable<Conference> matches = store.ConferencesBetween(from, to).Where(c =>
                    (c.Title ?? string.Empty).Contains(keyword, StringComparison.OrdinalIgnoreCase) || (c.Agenda ?? string.Empty).Contains(keyword, StringComparison.OrdinalIgnoreCase));
                return Reply.Ok(new { dataList = Entries(matches, request.Query["maxUser"]) });
            });

            api.MapGet("/rooms/{id:int}", (int id) =>
            {
                Conference conference = store.FindConference(id);
                if (conference == null)
                    return NotFound(id);
                return Reply.Ok(new
                {
                    title = conference.Title,
                    agenda = conference.Agenda,
                    conferenceType = conference.ConferenceType,
                    participantCodecs = store.SeedList("codecs").Where(codec => conference.Participants.Contains((string)codec["email"]))
                        .Select(codec => new { codecNo = (int)codec["codecNo"], codecName = (string)codec["codecName"], englishCodecName = (string)codec["englishCodecName"] }),
                });
            });

            // Both name the room; room info then shows the name as the title.
            api.MapPost("/rooms/{id:int}/name/{name}", (int id, string name) => Rename(store, id, name));
            api.MapPut("/conferences/{no:int}/roomName/{name}", (int no, string name) => Rename(store, no, name));

            api.MapPut("/rooms/{id:int}/settings", (int id, JsonObject body) =>
            {
                Conference conference = store.FindConference(id);
                string setting = (string)body["setting"];
                if (conference == null || !store.SeedList("roomSettings").Any(known => (string)known == setting))
                    return Reply.Fail(412, "CNFR412", "no room " + id + " or no setting " + setting);
                bool enabled = (bool)body["enabled"];
                lock (conference)
                    conference.Settings[setting] = enabled;
                return Reply.Ok(null, setting + (enabled ? " on" : " off") + " in room " + id);
            });

            api.MapPost("/conferences/{no:int}/participants", (int no, JsonObject body) =>
            {
                Conference conference = store.FindConference(no);
                if (conference == null)
                    return NotFound(no);
                lock (conference)
                {
                    List<string> invited = body["participants"].AsArray().Select(p => (string)p).Where(p => !conference.Participants.Contains(p)).Distinct().ToList();
                    conference.Participants.AddRange(invited);
                    return Reply.Ok(null, "invited " + string.Join(", ", invited));
                }
            });

            api.MapGet("/conferences/{no:int}/participants/{userNo:int}/status", (int no, int userNo) =>
                Participant(store, no, userNo, (conference, userId) => conference.Joined.Contains(userId) ? "JOINED" : "INVITED"));

            api.MapPost("/conferences/{no:int}/participants/{userNo:int}/join", (int no, int userNo) =>
                Participant(store, no, userNo, (conference, userId) =>
                {
                    if (!conference.Joined.Contains(userId))
                        conference.Joined.Add(userId);
                    return "JOINED";
                }));

            // Everyone in the conference when sendToAll is set, else the emails sent.
            api.MapPost("/conferences/{no:int}/alarm", (int no, JsonObject body) =>
            {
                Conference conference = store.FindConference(no);
                if (conference == null)
                    return NotFound(no);
                lock (conference)
                {
                    List<string> notified = (bool)body["sendToAll"] ? conference.Participants.ToList()
                        : body["participantEmails"]?.AsArray().Select(e => (string)e).ToList() ?? new List<string>();
                    conference.Notified.AddRange(notified);
                    return Reply.Ok(null, body["alarmReason"] + ": " + string.Join(", ", notified));
                }
            });

            // The members sent become the approvers with their roles; a new request reopens the approval.
            api.MapPost("/conferences/{no:int}/approval/request", (int no, JsonObject body) =>
            {
                Conference conference = store.FindConference(no);
                if (conference == null)
                    return NotFound(no);
                lock (conference)
                {
                    foreach (JsonNode member in body["approval"]?["approvalSelvinixMembers"]?.AsArray() ?? new JsonArray())
                        conference.Approvers[(string)member["selvinixMemberEmail"]] = (int)member["approvalRole"];
                    conference.Answered.Clear();
                    conference.ApprovalState = "REQUESTED";
                    return Reply.Ok(null, "approval of " + no + " asked of " + string.Join(", ", conference.Approvers.Select(a => a.Key + " (role " + a.Value + ")")));
                }
            });

            // Each approver answers once: a refusal rejects, the last acceptance approves.
            api.MapPost("/conferences/{no:int}/approval/response", (int no, JsonObject body, HttpContext context) =>
            {
                Conference conference = store.FindConference(no);
                if (conference == null)
                    return NotFound(no);
                string userId = (string)context.Items["userId"];
                lock (conference)
                {
                    if (!conference.Approvers.ContainsKey(userId) || conference.Answered.Contains(userId))
                        return Reply.Fail(400, "RES400", userId + " has no open approval of " + no);
                    conference.Answered.Add(userId);
                    if (!(bool)body["accept"])
                        conference.ApprovalState = "REJECTED";
                    else if (conference.ApprovalState == "REQUESTED" && conference.Answered.Count == conference.Approvers.Count)
                        conference.ApprovalState = "APPROVED";
                    return Reply.Ok(null, conference.ApprovalState);
                }
            });

            api.MapPut("/conferences/{no:int}", (int no) =>
            {
                Conference conference = store.FindConference(no);
                if (conference == null || conference.Ended)
                    return Reply.Fail(412, "CNFR412", "conference " + no + " is not open");
                conference.Ended = true;
                return Reply.Ok(null, "conference " + no + " ended");
            });

            // A customer sent whose area is forbidden answers 403 FORBIDDEN with that area.
            api.MapPost("/customers/{no:int}/area-check", (int no, JsonObject body) =>
            {
                List<int> customerNos = body["customerNos"].AsArray().Select(c => (int)c).ToList();
                JsonNode forbidden = store.SeedList("customers").FirstOrDefault(c => customerNos.Contains((int)c["customerNo"])
                    && store.SeedList("forbiddenAreas").Any(area => (string)area == (string)c["areaCode"]));
                if (forbidden == null)
                    return Reply.Ok(null, "no customer of " + no + " in a forbidden area");
                return Results.Json(new
                {
                    statusCode = 403,
                    resultCode = "FORBIDDEN",
                    message = "customer " + forbidden["customerNo"] + " is in a forbidden area",
                    data = new { forbiddenType = "CUSTOMER_NO", areaCode = (string)forbidden["areaCode"] },
                }, statusCode: 403);
            });
        }

        private static IResult NotFound(int no)
        {
            return Reply.Fail(404, "CNFR404", "no conference " + no);
        }

        private static IResult Rename(Store store, int no, string name)
        {
            Conference conference = store.FindConference(no);
            if (conference == null)
                return NotFound(no);
            conference.Title = name;
            return Reply.Ok(null, "room " + no + " is " + name);
        }

        /// <summary>
        /// Acts on a seed user invited to the conference (or its host); anyone else answers 403.
        /// </summary>
        private static IResult Participant(Store store, int no, int userNo, Func<Conference, string, string> act)
        {
            Conference conference = store.FindConference(no);
            if (conference == null)
                return NotFound(no);
            string userId = (string)store.User(u => (int)u["userNo"] == userNo)?["userId"];
            lock (conference)
            {
                if (userId == null || (!conference.Participants.Contains(userId) && conference.HostUserId != userId))
                    return Reply.Fail(403, "PTCP403", "user " + userNo + " is not in conference " + no);
                return Reply.Ok(act(conference, userId));
            }
        }

        private static bool TryRange(IQueryCollection query, out DateTime from, out DateTime to)
        {
            to = default;
            return DateTime.TryParseExact(query["fromTime"], QueryTimeFormat, CultureInfo.InvariantCulture, DateTimeStyles.None, out from)
                && DateTime.TryParseExact(query["toTime"], QueryTimeFormat, CultureInfo.InvariantCulture, DateTimeStyles.None, out to);
        }

        /// <summary>
        /// Conferences as list entries: the room number, its name, and whether it is still open; maxUser keeps those that hold that many.
        /// </summary>
        private static IEnumerable<object> Entries(IEnumerable<Conference> conferences, string maxUser)
        {
            int users = int.TryParse(maxUser, out int value) ? value : 0;
            return conferences.Where(c => c.MaxParticipants >= users).OrderBy(c => c.Start)
                .Select(c => new { codecNo = c.No, codecName = c.Title, available = !c.Ended }).ToList();
        }

        /// <summary>
        /// The first count seed codecs (all when count is 0); a codec invited to one of the given conferences is not available.
        /// </summary>
        private static IEnumerable<object> AvailableCodecs(Store store, IEnumerable<Conference> booked, int count)
        {
            IEnumerable<JsonNode> codecs = store.SeedList("codecs");
            if (count > 0)
                codecs = codecs.Take(count);
            return codecs.Select(codec => new
            {
                codecNo = (int)codec["codecNo"],
                codecName = (string)codec["codecName"],
                englishCodecName = (string)codec["englishCodecName"],
                available = !booked.Any(c => c.Participants.Contains((string)codec["email"])),
            }).ToList();
        }
    }
}
