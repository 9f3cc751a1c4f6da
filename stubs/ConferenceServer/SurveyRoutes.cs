// Stand-in for the conference service: the survey routes and their in-memory surveys.
using System.Text.Json.Nodes;

namespace ConferenceServer
{
    public class Survey
    {
        public string Id;
        public string Owner;
        public Conference Conference;
        public JsonObject Body;
        public string State = SurveyRoutes.Ready;
        public string Shared = "NONE";
        public string Anonymous = "N";
        public string Registered = SurveyRoutes.Now();
        public string Started;
        public string Ended;
        public readonly Dictionary<string, List<JsonObject>> Submitted = new Dictionary<string, List<JsonObject>>();
        public readonly Dictionary<string, List<JsonObject>> Saved = new Dictionary<string, List<JsonObject>>();

        public List<JsonObject> Questions => Body["srvyQusts"]?.AsArray().Select(q => q.AsObject()).ToList() ?? new List<JsonObject>();
    }

    /// <summary>
    /// A survey belongs to its owner (the signed-in user who made it) and to the owner's latest conference.
    /// READY -> START (start) -> FINISH (finish) -> START (restart); a finished survey's result can be shared.
    /// </summary>
    public class SurveyRoutes
    {
        public const string Ready = "READY", Start = "START", Finish = "FINISH";
        private readonly List<Survey> surveys = new List<Survey>();
        private Store store;
        private int nextId = 1;

        public static string Now() => DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");

        public static void Map(RouteGroupBuilder api, Store store)
        {
            new SurveyRoutes { store = store }.Map(api);
        }

        private void Map(RouteGroupBuilder api)
        {
            api.MapPost("/surveys", (JsonObject body, HttpContext context) =>
            {
                string user = (string)context.Items["userId"];
                Survey survey = new Survey { Owner = user, Body = Numbered(body) };
                lock (surveys)
                {
                    survey.Id = "SV" + nextId++;
                    lock (store.Conferences)
                        survey.Conference = store.Conferences.Where(c => c.HostUserId == user || c.Participants.Contains(user)).MaxBy(c => c.No);
                    surveys.Add(survey);
                    return Reply.Ok(View(survey, user), "survey " + survey.Id + " created");
                }
            });
            api.MapPost("/surveys/{id}/modify", (string id, JsonObject body, HttpContext context) =>
                Move(context, id, s => s.State == Ready, s => s.Body = Numbered(body)));
            api.MapPost("/surveys/{id}/delete", (string id, HttpContext context) =>
                Move(context, id, s => s.State != Start, s => surveys.Remove(s)));
            api.MapPost("/surveys/{id}/start", (string id, JsonObject body, HttpContext context) =>
                Move(context, id, s => s.State == Ready, s => (s.State, s.Anonymous, s.Started) = (Start, (string)body["anmsYn"] ?? "N", Now())));
            api.MapPost("/surveys/{id}/finish", (string id, HttpContext context) =>
                Move(context, id, s => s.State == Start, s => (s.State, s.Ended) = (Finish, Now())));
            api.MapGet("/surveys/{id}/restart", (string id, HttpContext context) =>
                Move(context, id, s => s.State == Finish, s => (s.State, s.Ended, s.Anonymous) = (Start, null, (string)context.Request.Query["anmsYn"] ?? s.Anonymous)));
            api.MapPost("/surveys/{id}/share/start", (string id, JsonObject body, HttpContext context) =>
                Move(context, id, s => s.State == Finish && s.Shared == "NONE", s => (s.Shared, s.Anonymous) = ("SHARE", (string)body["anmsYn"] ?? s.Anonymous)));
            api.MapGet("/surveys/{id}/share/end", (string id, HttpContext context) =>
                Move(context, id, s => s.Shared == "SHARE", s => s.Shared = "NONE"));
            api.MapPost("/surveys/{id}/answers", (string id, JsonObject body, HttpContext context) => Answer(context, id, body, false));
            api.MapPost("/surveys/{id}/answers/temp", (string id, JsonObject body, HttpContext context) => Answer(context, id, body, true));

            api.MapGet("/surveys/{id}", (string id, HttpContext context) => Read(context, id));
            api.MapGet("/surveys/{id}/attendance", (string id, HttpContext context) => Read(context, id));
            api.MapGet("/surveys/{id}/result", (string id, HttpContext context) => Read(context, id));
            api.MapGet("/surveys/{id}/status", (string id, HttpContext context) => Read(context, id));
            api.MapGet("/my/surveys", (HttpRequest request, HttpContext context) =>
            {
                string[] states = ((string)request.Query["srvyStatsCd"] ?? string.Empty).Split(',', StringSplitOptions.RemoveEmptyEntries);
                string user = (string)context.Items["userId"];
                return Page(user, request, s => s.Owner == user && (states.Length == 0 || states.Contains(s.State)));
            });
            api.MapGet("/surveys", (HttpRequest request, HttpContext context) =>
            {
                string[] conferences = ((string)request.Query["cnfrNo"] ?? string.Empty).Split(',', StringSplitOptions.RemoveEmptyEntries);
                return Page((string)context.Items["userId"], request, s => conferences.Length == 0 || conferences.Contains(s.Conference?.No.ToString()));
            });
        }

        /// <summary>
        /// The sent survey body with its questions and their options numbered from 1.
        /// </summary>
        private static JsonObject Numbered(JsonObject body)
        {
            JsonObject numbered = (JsonObject)body.DeepClone();
            int q = 0;
            foreach (JsonNode question in numbered["srvyQusts"]?.AsArray() ?? new JsonArray())
            {
                question["qustAlignNo"] = ++q;
                int e = 0;
                foreach (JsonNode option in question["srvyExmps"]?.AsArray() ?? new JsonArray())
                    option["exmpAlignNo"] = ++e;
            }
            return numbered;
        }

        /// <summary>
        /// An owner's call that moves the survey, if it finds the survey in a state that allows the move.
        /// </summary>
        private IResult Move(HttpContext context, string id, Func<Survey, bool> allowed, Action<Survey> move)
        {
            string user = (string)context.Items["userId"];
            string path = context.Request.Path.Value, call = path.Substring(path.IndexOf("/" + id + "/") + id.Length + 2);
            lock (surveys)
            {
                Survey survey = surveys.FirstOrDefault(s => s.Id == id);
                if (survey == null)
                    return Reply.Fail(404, "SRVY404", "no survey " + id);
                if (survey.Owner != user)
                    return Reply.Fail(403, "FORBIDDEN", "survey " + id + " belongs to " + survey.Owner);
                if (!allowed(survey))
                    return Reply.Fail(412, "SRVY412", "survey " + id + " is " + survey.State + " (result " + survey.Shared + "): " + call + " is not allowed");
                move(survey);
                return Reply.Ok(View(survey, user), "survey " + id + " " + call + ": " + survey.State + " (result " + survey.Shared + ")");
            }
        }

        /// <summary>
        /// Keeps the signed-in user's answers (for later when temp) while the survey is started; submitted answers count.
        /// </summary>
        private IResult Answer(HttpContext context, string id, JsonObject body, bool temp)
        {
            string user = (string)context.Items["userId"];
            List<JsonObject> answers = body["srvyRspsList"]?.AsArray().Select(a => (JsonObject)a.DeepClone()).ToList() ?? new List<JsonObject>();
            lock (surveys)
            {
                Survey survey = surveys.FirstOrDefault(s => s.Id == id);
                if (survey == null)
                    return Reply.Fail(404, "SRVY404", "no survey " + id);
                if (survey.State != Start)
                    return Reply.Fail(412, "SRVY412", "survey " + id + " is " + survey.State + ": answers are taken while it is " + Start);
                List<JsonObject> questions = survey.Questions;
                JsonObject wrong = answers.FirstOrDefault(a =>
                {
                    JsonObject question = questions.ElementAtOrDefault(((int?)a["qustAlignNo"] ?? 0) - 1);
                    int options = question?["srvyExmps"]?.AsArray().Count ?? 0, option = (int?)a["exmpAlignNo"] ?? 0;
                    return question == null || (options > 0 && (option < 1 || option > options));
                });
                if (wrong != null)
                    return Reply.Fail(400, "RES400", "no such question or option: " + wrong.ToJsonString());
                survey.Saved.Remove(user);
                (temp ? survey.Saved : survey.Submitted)[user] = answers;
                return Reply.Ok(new { rspndMid = user, rspsTs = Now(), srvyRspsDtls = answers, srvyRspsPrgsCd = temp ? "TEMP" : "SUBMIT" }, "survey " + id + " answers kept");
            }
        }

        private IResult Read(HttpContext context, string id)
        {
            lock (surveys)
            {
                Survey survey = surveys.FirstOrDefault(s => s.Id == id);
                return survey == null ? Reply.Fail(404, "SRVY404", "no survey " + id) : Reply.Ok(View(survey, (string)context.Items["userId"]));
            }
        }

        private IResult Page(string user, HttpRequest request, Func<Survey, bool> match)
        {
            lock (surveys)
            {
                return Reply.Ok(Reply.Page(surveys.Where(match).Select(s => View(s, user)).ToList(), request.Query));
            }
        }

        private static double Rate(int part, int whole) => whole == 0 ? 0 : Math.Round(part * 100.0 / whole, 1);

        /// <summary>
        /// The survey as every survey answer reads it: its questions and options with the counts and rates of the submitted answers,
        /// and the caller's own progress.
        /// </summary>
        private object View(Survey survey, string user)
        {
            JsonNode owner = store.User(u => (string)u["userId"] == survey.Owner);
            Conference conference = survey.Conference;
            int joined = conference == null ? 0 : conference.Participants.Append(conference.HostUserId).Distinct().Count();
            List<JsonObject> answers = survey.Submitted.Values.SelectMany(a => a).ToList();
            var questions = survey.Questions.Select(question =>
            {
                int number = (int)question["qustAlignNo"];
                int answered = survey.Submitted.Values.Count(a => a.Any(x => (int?)x["qustAlignNo"] == number));
                var options = (question["srvyExmps"]?.AsArray() ?? new JsonArray()).Select(option =>
                {
                    int count = answers.Count(a => (int?)a["qustAlignNo"] == number && (int?)a["exmpAlignNo"] == (int)option["exmpAlignNo"]);
                    return new { exmpAlignNo = (int)option["exmpAlignNo"], exmpCn = (string)option["exmpCn"], exmpRspndNum = count, exmpRspsRt = Rate(count, answered), qustRspndNum = answered };
                }).ToList();
                return new
                {
                    qustAlignNo = number, qustCn = (string)question["qustCn"], qustTypeCd = (string)question["qustTypeCd"],
                    atndRspndNum = survey.Submitted.Count, qustRspndNum = answered, srvyRspsRt = Rate(answered, joined),
                    srvyExmps = options, srvyExmpRslts = options, srvyExmpStatss = options,
                };
            }).ToList();
            return new
            {
                srvyId = survey.Id, srvyTtl = (string)survey.Body["srvyTtl"], srvyDtl = (string)survey.Body["srvyDtl"], srvyTypeCd = (string)survey.Body["srvyTypeCd"],
                srvyStatsCd = survey.State, srvyRsltShrStatsCd = survey.Shared, anmsYn = survey.Anonymous,
                srvyRegDt = survey.Registered, srvyStrtDt = survey.Started, srvyEndDt = survey.Ended,
                cnfrNo = conference?.No ?? 0, cnfrTtl = conference?.Title,
                ownEmail = survey.Owner, ownEpid = owner?["userNo"]?.ToString(), ownFnm = (string)owner?["name"],
                srvyQustCnt = questions.Count, srvyQusts = questions, srvyQustRslts = questions,
                joinrNum = joined, atndRspndNum = survey.Submitted.Count, srvyRspsRt = Rate(survey.Submitted.Count, joined),
                srvyRspsPrgsCd = survey.Submitted.ContainsKey(user) ? "SUBMIT" : survey.Saved.ContainsKey(user) ? "TEMP" : null,
                tmpSaveEon = survey.Saved.ContainsKey(user) ? "Y" : "N",
            };
        }
    }
}
