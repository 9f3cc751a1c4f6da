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
                    return Reply.Fail(404, "CNFR404", "no conference in room " + id);
                return Reply.Ok(new
                {
                    title = conference.Title,
                    agenda = conference.Agenda,
                    conferenceType = conference.ConferenceType,
                    participantCodecs = store.SeedList("codecs").Where(codec => conference.Participants.Contains((string)codec["email"]))
                        .Select(codec => new { codecNo = (int)codec["codecNo"], codecName = (string)codec["codecName"], englishCodecName = (string)codec["englishCodecName"] }),
                });
            });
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
