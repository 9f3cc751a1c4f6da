using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Conference.Models
{
    public partial class EventHub : Singleton<EventHub>, IDisposable
    {
        public async void ApplyChanges(int pageIndex)
        {
            var runner = new PreloadRunner { pageIndex = pageIndex };
            await Task.Run(runner.RunPreload);
        }

        public async void Sync()
        {
            await Task.Run(RunCacheCleanup);
        }

        public async void Reload()
        {
            await Task.Run(RunLogRotation);
        }

        public async void DeleteEntry(string name)
        {
            var loader = new LoadRunner { name = name };
            await Task.Run(loader.RunLoad);
        }

        public async void ImportBatch(IEnumerable<string> items, int startIndex, int count)
        {
            var runner = new ProcessRunner { items = items, startIndex = startIndex, count = count };
            await Task.Run(runner.RunProcess);
        }

        public async void SyncSession(int pageIndex, string title, bool isEnabled)
        {
            var holder = new ResultHolder { PageIndex = pageIndex, Title = title, IsEnabled = isEnabled };
            await Task.Run(holder.RunSync);
        }

        public Task<bool> SyncWithFallback(int itemId, string label)
        {
            var runner = new SyncRetryRunner { itemId = itemId, label = label };
            return RunInBackground(runner.RunSyncWithFallback);
        }

        public Task<bool> Retry(int pageIndex, string label, bool isForced)
        {
            var runner = new RetryRunner { pageIndex = pageIndex, label = label, isForced = isForced };
            return RunInBackground(runner.RunRetry);
        }

        public Task<bool> Batch(int pageIndex, bool isForced, List<string> items, bool isDryRun, string label)
        {
            var runner = new BatchRunner { pageIndex = pageIndex, isForced = isForced, items = items, isDryRun = isDryRun, label = label };
            return RunInBackground(runner.RunBatch);
        }

        public Task<bool> CanImportBatch(IEnumerable<string> items, int startIndex, int count)
        {
            var closure = new CanImportBatchClosure { items = items, startIndex = startIndex, count = count };
            return RunInBackground(closure.RunValidate);
        }

        public Task<bool> HasEntry(string name)
        {
            var closure = new HasEntryClosure { name = name };
            return RunInBackground(closure.RunLookup);
        }

        private sealed partial class ResultHolder
        {
            public void RunSync()
            {
                try
                {
                    var handler = new SessionRequestHandler(PageIndex, Title, IsEnabled);
                    handler.Execute();
                }
                catch (Exception ex)
                {
                    CalleTec.Utility.Log.AppLog.Error(ex.ToString());
                }
            }
        }

        private sealed partial class ResultHolder
        {
            public int PageIndex;
            public string Title;
            public bool IsEnabled;
        }

        private sealed class SyncRetryRunner
        {
            public int itemId;
            public string label;

            public bool RunSyncWithFallback()
            {
                bool result = false;
                try
                {
                    var request = new TextRequest(itemId, label);
                    result = request.Execute();
                }
                catch (Exception ex)
                {
                    CalleTec.Utility.Log.AppLog.Error(ex.ToString());
                    return false;
                }
                return result;
            }
        }

        private sealed class PreloadRunner
        {
            public int pageIndex;

            public void RunPreload()
            {
                try
                {
                    var request = new IdRequest2(pageIndex);
                    request.Execute();
                }
                catch (Exception ex)
                {
                    CalleTec.Utility.Log.AppLog.Error(ex.ToString());
                }
            }
        }

        private sealed class RetryRunner
        {
            public int pageIndex;
            public string label;
            public bool isForced;

            public bool RunRetry()
            {
                bool result = false;
                try
                {
                    var request = new ResultResponseRequest(pageIndex, label, isForced);
                    result = request.Execute();
                }
                catch (Exception ex)
                {
                    CalleTec.Utility.Log.AppLog.Error(ex.ToString());
                    return false;
                }
                return result;
            }
        }

        private sealed class BatchRunner
        {
            public int pageIndex;
            public bool isForced;
            public List<string> items;
            public bool isDryRun;
            public string label;

            public bool RunBatch()
            {
                bool result = false;
                try
                {
                    var handler = new AlarmConferenceRequestHandler(pageIndex, isForced, items, isDryRun, label);
                    result = handler.Execute();
                }
                catch (Exception ex)
                {
                    CalleTec.Utility.Log.AppLog.Error(ex.ToString());
                    return false;
                }
                return result;
            }
        }

        private sealed class LoadRunner
        {
            public string name;

            public void RunLoad()
            {
                try
                {
                    var handler = new ResultCodeHandler(name);
                    handler.Execute();
                }
                catch (Exception ex)
                {
                    CalleTec.Utility.Log.AppLog.Error(ex.ToString());
                }
            }
        }

        private sealed class ProcessRunner
        {
            public IEnumerable<string> items;
            public int startIndex;
            public int count;

            public void RunProcess()
            {
                try
                {
                    var request = new RangeListRequest(items, startIndex, count);
                    request.Execute();
                }
                catch (Exception ex)
                {
                    CalleTec.Utility.Log.AppLog.Error(ex.ToString());
                }
            }
        }

        private sealed class CanImportBatchClosure
        {
            public IEnumerable<string> items;
            public int startIndex;
            public int count;

            public bool RunValidate()
            {
                bool result = false;
                try
                {
                    var request = new RangeFeedRequest(items, startIndex, count);
                    result = request.Execute();
                }
                catch (Exception ex)
                {
                    CalleTec.Utility.Log.AppLog.Error(ex.ToString());
                    return false;
                }
                return result;
            }
        }

        private sealed class HasEntryClosure
        {
            public string name;

            public bool RunLookup()
            {
                bool result = false;
                try
                {
                    var request = new TextCommandRequest(name);
                    result = request.Execute();
                }
                catch (Exception ex)
                {
                    CalleTec.Utility.Log.AppLog.Error(ex.ToString());
                    return false;
                }
                return result;
            }
        }
    }
}
