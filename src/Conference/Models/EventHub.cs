/*
 * Singleton hub that holds the survey event fields and owns a CancellationTokenSource whose token
 * is passed to tasks started by RunInBackground. It also builds a service base URL from either an
 * explicit override or the app setting chosen by Environment. The source starts null and is
 * created by SetAuthToken or ResetCancellation, so one of them must run before RunInBackground can
 * start real work; Dispose cancels and releases it. Four more events use the same remove-then-add
 * subscription, so a handler is not registered twice.
 */
using System;
using System.Threading.Tasks;
using System.Net;
using CalleTec.Utility.Log;
using System.Net.Http;
using System.Threading;
using System.Text;
using System.Configuration;

namespace Conference.Models
{
    public partial class EventHub : Singleton<EventHub>, IDisposable
    {
        private ChangeHandler changeHandlers;
        private ResetHandler resetHandlers;
        private EventLog selectHandlers;
        private RequestBuilder updateHandlers;
        private ClosedHandler closedHandlers;
        private CredentialProvider openHandlers;
        private Clock loadHandlers;
        private IdGenerator saveHandlers;
        private DeleteHandler deleteHandlers;
        private RateLimiter refreshHandlers;
        private CircuitBreaker exitHandlers;
        private FallbackPolicy startedHandler;
        private BatchQueue stoppedHandler;
        private ObserverList pausedHandler;
        private ResumedHandler resumedHandler;
        private PendingOps reset2Handler;
        private ActiveJobs failedHandler;
        private CompletedHandler2 completedHandler;
        private SavedHandler savedHandler;
        private LoadedHandler loadedHandler;
        private CancelledHandler cancelledHandler;
        private Formatter updatedHandler;

        private RecordStatus environment = (RecordStatus)ConstantTable.GetInt32(949);
        public string authToken = string.Empty;
        public string overrideValue = string.Empty;

        public string requestPath = StringTable.Get(718);

        private CancellationTokenSource cancelSource = null;

        /// <summary>
        /// The constructor is private, so other code cannot create an EventHub with new.
        /// </summary>
        private EventHub()
        {
            
        }

        /// <summary>
        /// Cancels work still tied to the shared token, then setting the property to null disposes
        /// the source through its setter; any exception is swallowed.
        /// </summary>
        public void Dispose()
        {
            try
            {
                CancellationSource?.Cancel();
                CancellationSource = null;
                GC.SuppressFinalize(this);
            }
            catch (Exception ex) { }
        }
        #region 任务队列

        /// <summary>
        /// When CancellationSource is null, reading Token throws. The exception is logged and a
        /// task running an empty action is returned instead, so callers get a task rather than an
        /// exception.
        /// </summary>
        public static Task
        RunInBackground(Action act,
            TaskCreationOptions creationOpt = TaskCreationOptions.None)
        {
            try
            {
                return Task.Factory.StartNew(act, Singleton<EventHub>.Instance.CancellationSource.Token, creationOpt, TaskScheduler.Default);
            }
            catch (Exception e)
            {
                AppLog.Error(e.ToString());
            }
            return Task.Factory.StartNew(() => { });
        }

        /// <summary>
        /// Same fallback as the non-generic overload; the fallback task's result is default(T),
        /// e.g. null for reference types or 0 for int.
        /// </summary>
        public static Task<T>
        RunInBackground<T>(Func<T> act, TaskCreationOptions creationOpt = TaskCreationOptions.None)
        {
            T ret = default(T);
            try
            {
                return Task.Factory.StartNew(act, Singleton<EventHub>.Instance.CancellationSource.Token, creationOpt, TaskScheduler.Default);
            }
            catch (Exception e)
            {
                AppLog.Error(e.ToString());
            }
            return Task.Factory.StartNew(() => ret);
        }

        #endregion

        /// <summary>
        /// Replacing the source disposes the previous one first, so tokens handed out earlier then
        /// belong to a disposed source.
        /// </summary>
        internal CancellationTokenSource CancellationSource { get { return cancelSource; } set { cancelSource?.Dispose(); cancelSource = value; } }

        public RecordStatus Environment { get { return environment; }
            set { if (environment != value) environment = value; } }
    
        public string OverrideEndpoint {
            get { return overrideValue; }
            set{ if (overrideValue != value) overrideValue = value; } 
        }
        /// <summary>
        /// Example: with OverrideEndpoint empty and Environment Active, the result is the app
        /// setting for the Active case followed by the fixed suffix. An Environment value outside
        /// the four cases leaves the head empty, and a missing app setting returns null, which
        /// StringBuilder.Append adds as nothing, so in those cases the result is only the suffix.
        /// </summary>
        public string BuildUrl()
        {
            StringBuilder sb = new StringBuilder();
            string httpHead = string.Empty;
            if (!string.IsNullOrEmpty(OverrideEndpoint)) 
            {
                httpHead = OverrideEndpoint;
            }
            else
            {
                switch (Environment)
                {
                    case RecordStatus.Pending:
                        httpHead = ConfigurationManager.AppSettings.Get(StringTable.Get(569));
                        break;
                    case RecordStatus.Active:
                        httpHead = ConfigurationManager.AppSettings.Get(StringTable.Get(598));
                        break;
                    case RecordStatus.Completed:
                        httpHead = ConfigurationManager.AppSettings.Get(StringTable.Get(633));
                        break;
                    case RecordStatus.Failed:
                        httpHead = ConfigurationManager.AppSettings.Get(StringTable.Get(662));
                        break;
                }
            }
            sb.Append(httpHead);
            sb.Append(StringTable.Get(699));
            return sb.ToString();
        }

        /// <summary>
        /// Creates a cancellation source only when none exists, so a later token change keeps the
        /// current source and the tasks tied to it.
        /// </summary>
        public void SetAuthToken(string token)
        {
            authToken = token;
            if (CancellationSource == null)
            {
                ResetCancellation();
            }
        }

        /// <summary>
        /// Null or empty names are ignored and the previous path is kept.
        /// </summary>
        public void SetRequestPath(string appName)
        {
            if (!string.IsNullOrEmpty(appName))
            {
                requestPath = appName;
            }
        }

        /// <summary>
        /// The finally assigns a new source even if disposing the old one threw, so later
        /// RunInBackground calls get a fresh, uncancelled token.
        /// </summary>
        public void ResetCancellation()
        {
            try
            {
                if (CancellationSource != null)
                    CancellationSource.Dispose();
            }
            catch
            {

            }
            finally
            {
                CancellationSource = new CancellationTokenSource();
            }
        }

        private event StatusHandler PrivateStatusChanged;

        public event StatusHandler StatusChanged
        {
            add { PrivateStatusChanged -= value; PrivateStatusChanged += value; }
            remove { PrivateStatusChanged -= value; }
        }

        internal void RaiseStatusChanged(HttpStatusCode statusCode, string exceptionContent)
        {
            if (PrivateStatusChanged != null)
                PrivateStatusChanged(statusCode, exceptionContent);
        }

        private event DataHandler PrivateDataReceived;

        public event DataHandler DataReceived
        {
            add { PrivateDataReceived -= value; PrivateDataReceived += value; }
            remove { PrivateDataReceived -= value; }
        }

        internal void RaiseDataReceived(ResponseData response)
        {
            if (PrivateDataReceived != null)
                PrivateDataReceived(response);
        }

        private event ProgressHandler PrivateProgress;

        public event ProgressHandler Progress
        {
            add { PrivateProgress -= value; PrivateProgress += value; }
            remove { PrivateProgress -= value; }
        }

        internal void RaiseProgress(JoinConferenceResponse data)
        {
            if ((PrivateProgress) != null)
                 PrivateProgress(data);
        }

        private event CompletedHandler PrivateCompleted;

        public event CompletedHandler Completed2
        {
            add { PrivateCompleted -= value; PrivateCompleted += value; }
            remove { PrivateCompleted -= value; }
        }

        /// <summary>
        /// Completed2 carries no data; its handlers run synchronously on the caller's thread.
        /// </summary>
        internal void RaiseCompleted()
        {
            if ((PrivateCompleted) != null)
                 PrivateCompleted();
        }

    }
}
