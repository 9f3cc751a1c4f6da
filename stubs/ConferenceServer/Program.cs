// Stand-in for the conference service: a small local server for the client's tests and example, not the real service.
namespace ConferenceServer
{
    public static class Program
    {
        public const string ApiBase = "/api/v1.0";

        public static void Main(string[] args)
        {
            Build(args).Run();
        }

        /// <summary>
        /// The server on the address of --urls (127.0.0.1:5080 without it), with fresh state from the seed.
        /// </summary>
        public static WebApplication Build(string[] args)
        {
            WebApplicationBuilder builder = WebApplication.CreateBuilder(args);
            if (string.IsNullOrEmpty(builder.Configuration["urls"]))
                builder.WebHost.UseUrls("http://127.0.0.1:5080");
            builder.Logging.SetMinimumLevel(LogLevel.Warning);
            WebApplication app = builder.Build();
            Store store = Store.Load();

            // Every route but sign-in and client update needs the token that sign-in issued.
            app.Use(async (context, next) =>
            {
                string path = context.Request.Path.Value ?? string.Empty;
                bool open = path == ApiBase + "/users/signin" || (path.StartsWith(ApiBase + "/clients/") && path.EndsWith("/update"));
                if (!open)
                {
                    string userId = store.UserOf(context.Request.Headers["token"]);
                    if (userId == null)
                    {
                        await Reply.Fail(401, "RES401", "a valid token is needed").ExecuteAsync(context);
                        return;
                    }
                    context.Items["userId"] = userId;
                }
                await next();
            });

            RouteGroupBuilder api = app.MapGroup(ApiBase);
            ConferenceRoutes.Map(api, store);
            DirectoryRoutes.Map(api, store);
            QnaRoutes.Map(api, store);
            SurveyRoutes.Map(api, store);
            return app;
        }
    }

    /// <summary>
    /// The answer shape the client reads: statusCode, resultCode, message and data.
    /// </summary>
    public static class Reply
    {
        public static IResult Ok(object data, string message = "OK")
        {
            return Results.Json(new { statusCode = 200, resultCode = "RES200", message, data });
        }

        public static IResult Fail(int status, string resultCode, string message)
        {
            return Results.Json(new { statusCode = status, resultCode, message }, statusCode: status);
        }

        /// <summary>
        /// The page of found that the query's page and size ask for (all of it without them), with its counts.
        /// </summary>
        public static object Page<T>(List<T> found, IQueryCollection query)
        {
            int page = int.TryParse(query["page"], out int p) && p > 0 ? p : 1;
            int size = int.TryParse(query["size"], out int s) && s > 0 ? s : Math.Max(found.Count, 1);
            return new { dataList = found.Skip((page - 1) * size).Take(size).ToList(), total = found.Count, page, totalPage = (found.Count + size - 1) / size };
        }
    }
}
