// Stand-in for the conference service: its seed data and in-memory state.
using System.Text.Json.Nodes;

namespace ConferenceServer
{
    public class Conference
    {
        public int No;
        public string Title;
        public string Agenda;
        public string ConferenceType;
        public string HostUserId;
        public List<string> Participants;
        public DateTime Start;
        public bool IsUsePassword;
        public string Password;
        public int MaxParticipants;
        public bool Ended;
        public readonly Dictionary<string, bool> Settings = new Dictionary<string, bool>();
        public readonly List<string> Joined = new List<string>();
        public readonly List<string> Notified = new List<string>();
        public readonly Dictionary<string, int> Approvers = new Dictionary<string, int>();
        public readonly List<string> Answered = new List<string>();
        public string ApprovalState;
    }

    public class Store
    {
        public JsonObject Seed;
        public readonly List<Conference> Conferences = new List<Conference>();
        private readonly Dictionary<string, string> tokens = new Dictionary<string, string>();
        private int nextConferenceNo = 1001;

        public static Store Load()
        {
            using Stream stream = typeof(Store).Assembly.GetManifestResourceStream("seed.json");
            return new Store { Seed = JsonNode.Parse(stream).AsObject() };
        }

        public IEnumerable<JsonNode> SeedList(string name)
        {
            return Seed[name].AsArray();
        }

        public JsonNode User(Func<JsonNode, bool> match)
        {
            return SeedList("users").FirstOrDefault(match);
        }

        /// <summary>
        /// A new token for a seed user whose password matches, else null.
        /// </summary>
        public string SignIn(string userId, string password)
        {
            JsonNode user = User(u => (string)u["userId"] == userId && (string)u["password"] == password);
            if (user == null)
                return null;
            string token = Guid.NewGuid().ToString("N");
            lock (tokens)
                tokens[token] = userId;
            return token;
        }

        public string UserOf(string token)
        {
            lock (tokens)
                return token != null && tokens.TryGetValue(token, out string userId) ? userId : null;
        }

        public Conference AddConference(Conference conference)
        {
            lock (Conferences)
            {
                conference.No = nextConferenceNo++;
                Conferences.Add(conference);
            }
            return conference;
        }

        public Conference FindConference(int no)
        {
            lock (Conferences)
                return Conferences.FirstOrDefault(c => c.No == no);
        }

        public List<Conference> ConferencesBetween(DateTime from, DateTime to)
        {
            lock (Conferences)
                return Conferences.Where(c => c.Start >= from && c.Start <= to).ToList();
        }
    }
}
