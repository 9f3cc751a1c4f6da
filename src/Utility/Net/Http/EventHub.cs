using CalleTec.Utility.Log;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Conference.Models
{
    /// <summary>
    /// Starts server requests in the background.
    /// </summary>
    public partial class EventHub : Singleton<EventHub>, IDisposable
    {
        /// <summary>
        /// Runs a PageLoadRequestHandler for a batch in the background.
        /// </summary>
        public async void ImportBatch(int batchId,
            List<string> names,
            List<KeyValuePair<string, int>> entries,
            string sourceName
            )
        {
            await Task.Run(() =>
            {
                try
                {
                    PageLoadRequestHandler handler = new PageLoadRequestHandler(batchId, names, entries, sourceName);
                    handler.Execute();
                }
                catch (Exception ex)
                {
                    AppLog.Error(ex.ToString());
                }
            });
        }

        /// <summary>
        /// Runs a KeyedRequestHandler in the background.
        /// </summary>
        public async void ValidateJob(int batchId, String text)
        {
            await Task.Run(() =>
            {
                try
                {
                    KeyedRequestHandler handler = new KeyedRequestHandler(batchId, text);
                    handler.Execute();
                }
                catch (Exception ex)
                {
                    AppLog.Error(ex.ToString());
                }
            });
        }

        /// <summary>
        /// Runs an UploadRequestHandler in the background.
        /// </summary>
        public async void SendRequestJob(SyncMode context,
            int pageIndex,
            int pageSize,
            String sourcePath,
            String targetPath,
            bool useCache,
            bool forceRefresh,
            bool skipValidation)
        {
            await Task.Run(() =>
            {
                try
                {
                    UploadRequestHandler handler = new UploadRequestHandler(context,
                        pageIndex,
                        pageSize,
                        string.Empty,
                        sourcePath,
                        targetPath,
                        useCache,
                        forceRefresh,
                        skipValidation
                        );
                    handler.Execute();
                }
                catch (Exception ex)
                {
                    AppLog.Error(ex.ToString());
                }
            });
        }

        /// <summary>
        /// Runs an export in the background.
        /// </summary>
        public static async void RunExportJob(SyncMode context,
            int endPage,
            int pageSize,
            String filePath,
            bool forceRefresh,
            bool overwrite,
            bool dryRun)
        {
            ExportContext exportContext = new ExportContext();
            exportContext.source = context;
            exportContext.endPage = endPage;
            exportContext.startPage = pageSize;
            exportContext.filter = filePath;
            exportContext.skipEmpty = forceRefresh;
            exportContext.overwrite = overwrite;
            exportContext.verbose = dryRun;
            await Task.Run(new Action(exportContext.RunExport));
        }

        /// <summary>
        /// Runs an ItemRequest in the background.
        /// </summary>
        public async void ExecuteJob(Visibility context)
        {
            await Task.Run(() =>
            {
                try
                {
                    ItemRequest request = new ItemRequest(context);
                    request.Execute();
                }
                catch (Exception ex)
                {
                    AppLog.Error(ex.ToString());
                }
            });
        }

        /// <summary>
        /// Runs the policy upload in the background.
        /// </summary>
        public async void UploadPolicy()
        {
            await Task.Run(new Action(RunPolicyUpload));
        }

        /// <summary>
        /// Runs a FlaggedDateRangeRequest for a time range in the background.
        /// </summary>
        public async void LoadPage(DateTime startTime, DateTime endTime, int pageIndex)
        {
            await Task.Run(() =>
            {
                try
                {
                    FlaggedDateRangeRequest request = new FlaggedDateRangeRequest(ConstantTable.ca0f19d08a5f34f01f190014d92574fb6(3681) != 0, string.Empty, startTime, endTime, pageIndex);
                    request.Execute();
                }
                catch (Exception ex)
                {
                    AppLog.Error(ex.ToString());
                }
            });
        }

        /// <summary>
        /// Signs in; the handler keeps the token the server issues.
        /// </summary>
        public Task<bool> SignIn(string userId, string password)
        {
            return RunInBackground(() =>
            {
                try
                {
                    SignInHandler handler = new SignInHandler(userId, password);
                    return handler.Execute();
                }
                catch (Exception ex)
                {
                    AppLog.Error(ex.ToString());
                    return false;
                }
            });
        }

        /// <summary>
        /// Runs an IdRequestHandler for a client's update info in the background.
        /// </summary>
        public async void CheckClientUpdate(int id)
        {
            await Task.Run(() =>
            {
                try
                {
                    IdRequestHandler handler = new IdRequestHandler(id);
                    handler.Execute();
                }
                catch (Exception ex)
                {
                    AppLog.Error(ex.ToString());
                }
            });
        }

        /// <summary>
        /// Runs a StringListRequest that creates a conference in the background.
        /// </summary>
        public async void CreateConference(DateTime startTime, List<string> participants)
        {
            await Task.Run(() =>
            {
                try
                {
                    StringListRequest request = new StringListRequest(startTime, participants);
                    request.Execute();
                }
                catch (Exception ex)
                {
                    AppLog.Error(ex.ToString());
                }
            });
        }

        /// <summary>
        /// Ends a conference; the handler logs the result code.
        /// </summary>
        public Task<bool> Logout(int conferenceId)
        {
            return RunInBackground(() =>
            {
                try
                {
                    LogoutRequestHandler handler = new LogoutRequestHandler(conferenceId);
                    return handler.Execute();
                }
                catch (Exception ex)
                {
                    AppLog.Error(ex.ToString());
                    return false;
                }
            });
        }

        /// <summary>
        /// Runs a DefaultRequest for the contact groups in the background.
        /// </summary>
        public async void LoadContactGroups()
        {
            await Task.Run(() =>
            {
                try
                {
                    DefaultRequest request = new DefaultRequest();
                    request.Execute();
                }
                catch (Exception ex)
                {
                    AppLog.Error(ex.ToString());
                }
            });
        }

        private sealed class ExportContext
        {
            public SyncMode source;
            public int endPage;
            public int startPage;
            public String filter;
            public bool skipEmpty;
            public bool overwrite;
            public bool verbose;

            public void RunExport()
            {
                try
                {
                    UploadRequestHandler handler = new UploadRequestHandler(source, endPage, startPage, filter, string.Empty, string.Empty, skipEmpty, overwrite, verbose);
                    handler.Execute();
                }
                catch (Exception ex)
                {
                    AppLog.Error(ex.ToString());
                }
            }
        }
    }
}
