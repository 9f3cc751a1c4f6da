// Stand-in for the conference service: the conference Q&A, questions with their answers and states, from the seed's "qnas".
using System.Globalization;
using System.Text.Json.Nodes;

namespace ConferenceServer
{
    public static class QnaRoutes
    {
        /// <summary>
        /// The PUT /qnas/{id}/... paths that only set a question's state, and the state each sets.
        /// </summary>
        private static readonly Dictionary<string, string> States = new Dictionary<string, string>
        {
            { "complete", "COMPLETED" }, { "lock", "LOCKED" }, { "close", "CLOSED" }, { "cancel", "CANCELED" },
        };

        public static void Map(RouteGroupBuilder api, Store store)
        {
            List<JsonObject> questions = store.SeedList("qnas").Select(q => q.DeepClone().AsObject()).ToList();
            Dictionary<string, int> limits = new Dictionary<string, int>();
            string NameOf(string userId) => (string)store.User(u => (string)u["userId"] == userId)?["name"];

            // Runs act on the question of that id, one request at a time; an unknown id answers 412 QNA412.
            IResult OnQuestion(string id, Func<JsonObject, IResult> act)
            {
                lock (questions)
                {
                    JsonObject question = questions.FirstOrDefault(q => (string)q["qnaId"] == id);
                    return question == null ? Reply.Fail(412, "QNA412", "no question " + id) : act(question);
                }
            }

            api.MapGet("/qnas", (HttpRequest request) =>
            {
                string[] conferences = ((string)request.Query["cnfrNo"] ?? string.Empty).Split(',', StringSplitOptions.RemoveEmptyEntries);
                lock (questions)
                    return Reply.Ok(Page(questions.Where(q => conferences.Length == 0 || conferences.Contains((string)q["cnfrNo"])), request.Query));
            });

            api.MapGet("/qnas/{id}", (string id) => OnQuestion(id, q => Reply.Ok(View(q, a => true))));

            api.MapPost("/qnas/search", (JsonObject body) =>
            {
                if (!TryDates(body, out DateTime from, out DateTime to))
                    return Reply.Fail(400, "RES400", "startDate and endDate must be dates");
                lock (questions)
                    return Reply.Ok(Page(questions.Where(q => Within((string)q["qustModDt"], from, to)), QueryCollection.Empty));
            });

            api.MapPost("/qnas/{id}/answers/search", (string id, JsonObject body) =>
            {
                if (!TryDates(body, out DateTime from, out DateTime to))
                    return Reply.Fail(400, "RES400", "startDate and endDate must be dates");
                return OnQuestion(id, q => Reply.Ok(View(q, a => Within((string)a["rspsModDt"], from, to))));
            });

            api.MapPut("/qnas/{id}/assignee", (string id, JsonObject body) => OnQuestion(id, q =>
            {
                q["rspndMid"] = (string)body["assigneeId"];
                q["rspndFnm"] = NameOf((string)body["assigneeId"]);
                q["qustStatsCd"] = "ASSIGNED";
                return Reply.Ok(Page(new[] { q }, QueryCollection.Empty));
            }));

            api.MapPut("/qnas/{id}/delegate", (string id, JsonObject body) => OnQuestion(id, q =>
            {
                IResult changed = Set(q, "rspndMid", (string)body["assigneeId"]);
                q["rspndFnm"] = NameOf((string)body["assigneeId"]);
                q["qustStatsCd"] = "DELEGATED";
                return changed;
            }));

            api.MapPut("/qnas/{id}/owner", (string id, JsonObject body) => OnQuestion(id, q => Set(q, "ownerId", (string)body["ownerId"])));

            foreach (KeyValuePair<string, string> state in States)
                api.MapPut("/qnas/{id}/" + state.Key, (string id) => OnQuestion(id, q => Set(q, "qustStatsCd", state.Value)));

            // Read marks are kept per question as the ids of the users who read it.
            api.MapPost("/qnas/{id}/read", (string id, HttpContext context) => OnQuestion(id, q => Reply.Ok(Read(q, (string)context.Items["userId"]))));

            api.MapPost("/qnas/read", (JsonObject body, HttpContext context) =>
            {
                List<string> ids = body["qnaIds"]?.AsArray().Select(n => n.ToString()).ToList() ?? new List<string>();
                lock (questions)
                {
                    string unknown = ids.FirstOrDefault(id => !questions.Any(q => (string)q["qnaId"] == id));
                    if (unknown != null)
                        return Reply.Fail(412, "QNA412", "no question " + unknown);
                    return Reply.Ok(questions.Where(q => ids.Contains((string)q["qnaId"])).Select(q => Read(q, (string)context.Items["userId"])).ToList());
                }
            });

            api.MapPut("/qnas/members/{memberId}/limit/{limit:int}", (string memberId, int limit) =>
            {
                lock (limits)
                {
                    string old = limits.TryGetValue(memberId, out int value) ? value.ToString() : null;
                    limits[memberId] = limit;
                    return Reply.Ok(Change("qna limit of " + memberId, old, limit.ToString()));
                }
            });

            api.MapPut("/qnas/members/{memberId}/reset", (string memberId) =>
            {
                lock (limits)
                {
                    string old = limits.Remove(memberId, out int value) ? value.ToString() : null;
                    return Reply.Ok(Change("qna limit of " + memberId, old, null));
                }
            });
        }

        private static string Change(string what, string old, string now)
        {
            return what + ": " + (old ?? "none") + " -> " + (now ?? "none");
        }

        /// <summary>
        /// Sets one field of a question and answers what changed as the data string.
        /// </summary>
        private static IResult Set(JsonObject question, string field, string value)
        {
            string old = (string)question[field];
            question[field] = value;
            return Reply.Ok(Change("qna " + question["qnaId"] + " " + field, old, value));
        }

        private static string Read(JsonObject question, string userId)
        {
            JsonArray readers = question["readers"] as JsonArray ?? (JsonArray)(question["readers"] = new JsonArray());
            if (!readers.Any(r => (string)r == userId))
                readers.Add(userId);
            return (string)question["qnaId"];
        }

        /// <summary>
        /// A question with its counts and the answers keep lets through.
        /// </summary>
        private static JsonObject View(JsonObject question, Func<JsonNode, bool> keep)
        {
            JsonObject view = question.DeepClone().AsObject();
            List<JsonNode> answers = view["qnaRspss"].AsArray().Where(keep).Select(a => a.DeepClone()).ToList();
            view["qnaRspss"] = new JsonArray(answers.ToArray());
            view["answerCompletedCnt"] = answers.Count(a => (string)a["rspsStatsCd"] == "COMPLETED");
            view["answeringCnt"] = answers.Count(a => (string)a["rspsStatsCd"] == "ANSWERING");
            view["rspsYn"] = answers.Count > 0 ? "Y" : "N";
            view["questionReadCnt"] = ((question["readers"] as JsonArray)?.Count ?? 0).ToString();
            return view;
        }

        private static object Page(IEnumerable<JsonObject> questions, IQueryCollection query)
        {
            return Reply.Page(questions.OrderBy(q => (string)q["qnaId"]).Select(q => View(q, a => true)).ToList(), query);
        }

        private static bool TryDates(JsonObject body, out DateTime from, out DateTime to)
        {
            to = default;
            return DateTime.TryParse((string)body["startDate"], CultureInfo.InvariantCulture, DateTimeStyles.None, out from)
                && DateTime.TryParse((string)body["endDate"], CultureInfo.InvariantCulture, DateTimeStyles.None, out to);
        }

        /// <summary>
        /// Whether a "yyyy-MM-dd HH:mm:ss" time falls on a day from from to to.
        /// </summary>
        private static bool Within(string time, DateTime from, DateTime to)
        {
            DateTime day = DateTime.Parse(time, CultureInfo.InvariantCulture).Date;
            return day >= from.Date && day <= to.Date;
        }
    }
}
