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
        public async void ImportBatch(int conferenceNo,
            List<string> emails,
            List<KeyValuePair<string, int>> approvers,
            string opinion
            )
        {
            await Task.Run(() =>
            {
                try
                {
                    PageLoadRequestHandler handler = new PageLoadRequestHandler(conferenceNo, emails, approvers, opinion);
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
        public async void ValidateJob(int roomNo, String name)
        {
            await Task.Run(() =>
            {
                try
                {
                    KeyedRequestHandler handler = new KeyedRequestHandler(roomNo, name);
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
        public async void SendRequestJob(SyncMode mode,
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
                    UploadRequestHandler handler = new UploadRequestHandler(mode,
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
        public static async void RunExportJob(SyncMode mode,
            int endPage,
            int pageSize,
            String filePath,
            bool forceRefresh,
            bool overwrite,
            bool dryRun)
        {
            ExportContext exportContext = new ExportContext();
            exportContext.source = mode;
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
        public async void ExecuteJob(Visibility visibility)
        {
            await Task.Run(() =>
            {
                try
                {
                    ItemRequest request = new ItemRequest(visibility);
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
                    FlaggedDateRangeRequest request = new FlaggedDateRangeRequest(ConstantTable.GetValue(3681) != 0, string.Empty, startTime, endTime, pageIndex);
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

        /// <summary>
        /// Runs a RangeQueryRequest for a page of the given conferences' Q&A in the background.
        /// </summary>
        public async void SearchQna(IEnumerable<string> conferenceNos, int page, int size)
        {
            await Task.Run(() =>
            {
                try
                {
                    RangeQueryRequest request = new RangeQueryRequest(conferenceNos, page, size);
                    request.Execute();
                }
                catch (Exception ex)
                {
                    AppLog.Error(ex.ToString());
                }
            });
        }

        /// <summary>
        /// Runs a MessageRequest for a question with its answers in the background.
        /// </summary>
        public async void GetQnaDetail(string qnaId)
        {
            await Task.Run(() =>
            {
                try
                {
                    MessageRequest request = new MessageRequest(qnaId);
                    request.Execute();
                }
                catch (Exception ex)
                {
                    AppLog.Error(ex.ToString());
                }
            });
        }

        /// <summary>
        /// Runs a PairStringHandler that searches the questions by date in the background.
        /// </summary>
        public async void SearchQnaByDate(string startDate, string endDate)
        {
            await Task.Run(() =>
            {
                try
                {
                    PairStringHandler handler = new PairStringHandler(startDate, endDate);
                    handler.Execute();
                }
                catch (Exception ex)
                {
                    AppLog.Error(ex.ToString());
                }
            });
        }

        /// <summary>
        /// Runs a PairRequestHandler that assigns a question in the background.
        /// </summary>
        public async void AssignQna(string qnaId, string assigneeId)
        {
            await Task.Run(() =>
            {
                try
                {
                    PairRequestHandler handler = new PairRequestHandler(qnaId, assigneeId);
                    handler.Execute();
                }
                catch (Exception ex)
                {
                    AppLog.Error(ex.ToString());
                }
            });
        }

        /// <summary>
        /// Runs a TripleJsonHandler that searches a question's answers by date in the background.
        /// </summary>
        public async void SearchQnaAnswersByDate(string qnaId, string startDate, string endDate)
        {
            await Task.Run(() =>
            {
                try
                {
                    TripleJsonHandler handler = new TripleJsonHandler(qnaId, startDate, endDate);
                    handler.Execute();
                }
                catch (Exception ex)
                {
                    AppLog.Error(ex.ToString());
                }
            });
        }

        /// <summary>
        /// Runs an ItemJsonHandler that completes a question in the background.
        /// </summary>
        public async void CompleteQna(string qnaId)
        {
            await Task.Run(() =>
            {
                try
                {
                    ItemJsonHandler handler = new ItemJsonHandler(qnaId);
                    handler.Execute();
                }
                catch (Exception ex)
                {
                    AppLog.Error(ex.ToString());
                }
            });
        }

        /// <summary>
        /// Runs a PairJsonHandler that sets a question's owner in the background.
        /// </summary>
        public async void SetQnaOwner(string qnaId, string ownerId)
        {
            await Task.Run(() =>
            {
                try
                {
                    PairJsonHandler handler = new PairJsonHandler(qnaId, ownerId);
                    handler.Execute();
                }
                catch (Exception ex)
                {
                    AppLog.Error(ex.ToString());
                }
            });
        }

        /// <summary>
        /// Runs a PairPlainHandler that delegates a question in the background.
        /// </summary>
        public async void DelegateQna(string qnaId, string assigneeId)
        {
            await Task.Run(() =>
            {
                try
                {
                    PairPlainHandler handler = new PairPlainHandler(qnaId, assigneeId);
                    handler.Execute();
                }
                catch (Exception ex)
                {
                    AppLog.Error(ex.ToString());
                }
            });
        }

        /// <summary>
        /// Runs a RecordJsonHandler that locks a question in the background.
        /// </summary>
        public async void LockQna(string qnaId)
        {
            await Task.Run(() =>
            {
                try
                {
                    RecordJsonHandler handler = new RecordJsonHandler(qnaId);
                    handler.Execute();
                }
                catch (Exception ex)
                {
                    AppLog.Error(ex.ToString());
                }
            });
        }

        /// <summary>
        /// Runs a SingleEntryHandler that closes a question in the background.
        /// </summary>
        public async void CloseQna(string qnaId)
        {
            await Task.Run(() =>
            {
                try
                {
                    SingleEntryHandler handler = new SingleEntryHandler(qnaId);
                    handler.Execute();
                }
                catch (Exception ex)
                {
                    AppLog.Error(ex.ToString());
                }
            });
        }

        /// <summary>
        /// Runs a SingleJsonHandler that cancels a question in the background.
        /// </summary>
        public async void CancelQna(string qnaId)
        {
            await Task.Run(() =>
            {
                try
                {
                    SingleJsonHandler handler = new SingleJsonHandler(qnaId);
                    handler.Execute();
                }
                catch (Exception ex)
                {
                    AppLog.Error(ex.ToString());
                }
            });
        }

        /// <summary>
        /// Runs a CodedTextRequest that limits a member's questions in the background.
        /// </summary>
        public async void LimitQnaMember(int limit, string memberId)
        {
            await Task.Run(() =>
            {
                try
                {
                    CodedTextRequest request = new CodedTextRequest(limit, memberId);
                    request.Execute();
                }
                catch (Exception ex)
                {
                    AppLog.Error(ex.ToString());
                }
            });
        }

        /// <summary>
        /// Runs a TextUpdateRequest that resets a member's question limit in the background.
        /// </summary>
        public async void ResetQnaMember(string memberId)
        {
            await Task.Run(() =>
            {
                try
                {
                    TextUpdateRequest request = new TextUpdateRequest(memberId);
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
