using System.Linq.Expressions;
using System.Reflection;
using Conference.Models;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting.Server;
using Microsoft.AspNetCore.Hosting.Server.Features;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.DependencyInjection;
using Xunit;

namespace CalleTec.Tests
{
    /// <summary>
    /// The stand-in server, started once in this process on a free loopback port; it keeps the last request it was sent.
    /// </summary>
    public static class StandIn
    {
        public const string UserId = "minsu.kim@calletec.test";
        public const string Password = "minsu-1234";

        private static readonly Lazy<string> address = new Lazy<string>(Start);

        public static string LastPath;
        public static string LastQuery;
        public static string LastBody;
        public static Dictionary<string, string> LastHeaders;

        /// <summary>
        /// When set, the next request is answered with this status and body in place of the stand-in's own answer.
        /// </summary>
        public static (int Status, string Body)? NextAnswer;

        public static EventHub Hub => Singleton<EventHub>.Instance;

        public static string Url => address.Value;

        private static string Start()
        {
            WebApplication app = ConferenceServer.Program.Build(new[] { "--urls", "http://127.0.0.1:0" });
            app.Use(async (context, next) =>
            {
                context.Request.EnableBuffering();
                LastBody = await new StreamReader(context.Request.Body).ReadToEndAsync();
                context.Request.Body.Position = 0;
                LastPath = context.Request.Path;
                LastQuery = context.Request.QueryString.Value;
                LastHeaders = context.Request.Headers.ToDictionary(header => header.Key, header => (string)header.Value);
                if (NextAnswer is (int status, string body))
                {
                    NextAnswer = null;
                    context.Response.StatusCode = status;
                    await context.Response.WriteAsync(body);
                    return;
                }
                await next();
            });
            app.StartAsync().GetAwaiter().GetResult();
            return app.Services.GetRequiredService<IServer>().Features.Get<IServerAddressesFeature>().Addresses.First();
        }

        /// <summary>
        /// Points the hub at the stand-in and signs in the seed user.
        /// </summary>
        public static async Task<EventHub> SignedIn()
        {
            Hub.OverrideEndpoint = Url;
            Hub.ResetCancellation();
            Assert.True(await Hub.SignIn(UserId, Password));
            return Hub;
        }

        /// <summary>
        /// Runs start and returns the arguments of the hub's named event, raised within ten seconds.
        /// </summary>
        public static async Task<object[]> Raised(string eventName, Action start)
        {
            EventInfo info = typeof(EventHub).GetEvent(eventName);
            TaskCompletionSource<object[]> answer = new TaskCompletionSource<object[]>(TaskCreationOptions.RunContinuationsAsynchronously);
            Action<object[]> capture = args => answer.TrySetResult(args);
            ParameterExpression[] parameters = info.EventHandlerType.GetMethod("Invoke").GetParameters().Select(p => Expression.Parameter(p.ParameterType)).ToArray();
            Delegate handler = Expression.Lambda(info.EventHandlerType,
                Expression.Invoke(Expression.Constant(capture), Expression.NewArrayInit(typeof(object), parameters.Select(p => Expression.Convert(p, typeof(object))))),
                parameters).Compile();
            info.AddEventHandler(Hub, handler);
            try
            {
                start();
                return await answer.Task.WaitAsync(TimeSpan.FromSeconds(10));
            }
            finally
            {
                info.RemoveEventHandler(Hub, handler);
            }
        }
    }
}
