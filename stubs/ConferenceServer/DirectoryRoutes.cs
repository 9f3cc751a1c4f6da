// Stand-in for the conference service: members, contacts, contact groups, country codes, notices and common log info.
using System.Text.Json.Nodes;

namespace ConferenceServer
{
    public static class DirectoryRoutes
    {
        public static void Map(RouteGroupBuilder api, Store store)
        {
            // Sub-members only with includeSubMembers=True, resigned members unless includeResigned=False; then by user, department or keyword, by name, paged.
            api.MapGet("/members", (HttpRequest request) =>
            {
                IQueryCollection query = request.Query;
                IEnumerable<JsonNode> members = store.SeedList("members").Where(m =>
                    (Flag(query, "includeSubMembers", false) || (string)m["userType"] != "SUB_MEMBER")
                    && (Flag(query, "includeResigned", true) || (string)m["resignedYn"] != "Y"));
                if (query.ContainsKey("userNo"))
                    members = members.Where(m => m["userNo"].ToString() == query["userNo"]);
                if (query.ContainsKey("departmentNo"))
                    members = members.Where(m => (string)m["basic"]["departmentCode"] == query["departmentNo"]);
                if (query.ContainsKey("searchKeyword"))
                    members = members.Where(m => new[] { (string)m["email"], (string)m["basic"]["memberName"], (string)m["basic"]["englishMemberName"] }
                        .Any(text => text.Contains(query["searchKeyword"], StringComparison.OrdinalIgnoreCase)));
                if (query["orderBy"] == "name")
                    members = members.OrderBy(m => (string)m["basic"]["memberName"], StringComparer.Ordinal);
                return Reply.Ok(Reply.Page(members.Select(m => m.DeepClone()).ToList(), query));
            });

            // visible=1 keeps the shown contacts, visible=0 the hidden ones.
            api.MapGet("/contacts", (HttpRequest request) =>
            {
                string visible = request.Query["visible"];
                return Reply.Ok(store.SeedList("contacts").Where(c => visible == null || ((string)c["visibleYn"] == "Y") == (visible == "1")).Select(c => c.DeepClone()));
            });

            api.MapGet("/contactGroups", (HttpContext context) =>
                Reply.Ok(store.SeedList("contactGroups").Where(g => (string)g["ownerUserId"] == (string)context.Items["userId"]).Select(g => g.DeepClone())));

            // importantCountryOnly=True keeps the important countries in their order, else all by English name.
            api.MapPost("/countries", (HttpRequest request) =>
            {
                IEnumerable<JsonNode> countries = store.SeedList("countries");
                countries = Flag(request.Query, "importantCountryOnly", false)
                    ? countries.Where(c => (string)c["importantCountryYn"] == "Y").OrderBy(c => (int)c["importantCountryAlignNo"])
                    : countries.OrderBy(c => (string)c["englishCountryName"], StringComparer.Ordinal);
                return Reply.Ok(Reply.Page(countries.Select(c => c.DeepClone()).ToList(), QueryCollection.Empty));
            });

            api.MapGet("/notices", () =>
            {
                List<JsonNode> notices = store.SeedList("notices").OrderByDescending(n => (int)n["articleNo"]).Select(n => n.DeepClone()).ToList();
                return Reply.Ok(new { total = notices.Count, dataList = notices });
            });

            // The signed-in user's common log info, or the one of the id sent.
            api.MapGet("/logs/common", (HttpContext context) =>
                CommonLog(store, l => (string)l["userId"] == (string)context.Items["userId"], (string)context.Items["userId"]));
            api.MapGet("/logs/common/{id}", (string id) => CommonLog(store, l => (string)l["logId"] == id, id));
        }

        private static bool Flag(IQueryCollection query, string key, bool absent)
        {
            return bool.TryParse(query[key], out bool value) ? value : absent;
        }

        private static IResult CommonLog(Store store, Func<JsonNode, bool> match, string id)
        {
            JsonNode log = store.SeedList("commonLogs").FirstOrDefault(match);
            if (log == null)
                return Reply.Fail(404, "RES404", "no common log info for " + id);
            return Reply.Ok(log.DeepClone());
        }
    }
}
