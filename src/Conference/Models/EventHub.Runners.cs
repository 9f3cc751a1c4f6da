using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Conference.Models
{
    public partial class EventHub : Singleton<EventHub>, IDisposable
    {
        public async void ApplyChanges(int roomNo)
        {
            var runner = new PreloadRunner { roomNo = roomNo };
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

        public async void DeleteEntry(string id)
        {
            var loader = new LoadRunner { id = id };
            await Task.Run(loader.RunLoad);
        }

        public async void ImportBatch(IEnumerable<string> conferenceNos, int page, int size)
        {
            var runner = new ProcessRunner { conferenceNos = conferenceNos, page = page, size = size };
            await Task.Run(runner.RunProcess);
        }

        public async void SyncSession(int conferenceNo, string opinion, bool accept)
        {
            var holder = new ResultHolder { ConferenceNo = conferenceNo, Opinion = opinion, Accept = accept };
            await Task.Run(holder.RunSync);
        }

        public Task<bool> SyncWithFallback(int roomNo, string name)
        {
            var runner = new SyncRetryRunner { roomNo = roomNo, name = name };
            return RunInBackground(runner.RunSyncWithFallback);
        }

        public Task<bool> Retry(int roomNo, string setting, bool enabled)
        {
            var runner = new RetryRunner { roomNo = roomNo, setting = setting, enabled = enabled };
            return RunInBackground(runner.RunRetry);
        }

        public Task<bool> Batch(int roomNo, bool pushAlarm, List<string> participantEmails, bool sendToAll, string alarmReason)
        {
            var runner = new BatchRunner { roomNo = roomNo, pushAlarm = pushAlarm, participantEmails = participantEmails, sendToAll = sendToAll, alarmReason = alarmReason };
            return RunInBackground(runner.RunBatch);
        }

        public Task<bool> CanImportBatch(IEnumerable<string> surveyStates, int page, int size)
        {
            var closure = new CanImportBatchClosure { surveyStates = surveyStates, page = page, size = size };
            return RunInBackground(closure.RunValidate);
        }

        public Task<bool> HasEntry(string surveyId)
        {
            var closure = new HasEntryClosure { surveyId = surveyId };
            return RunInBackground(closure.RunLookup);
        }

        private sealed partial class ResultHolder
        {
            public void RunSync()
            {
                try
                {
                    var handler = new SessionRequestHandler(ConferenceNo, Opinion, Accept);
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
            public int ConferenceNo;
            public string Opinion;
            public bool Accept;
        }

        private sealed class SyncRetryRunner
        {
            public int roomNo;
            public string name;

            public bool RunSyncWithFallback()
            {
                bool result = false;
                try
                {
                    var request = new TextRequest(roomNo, name);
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
            public int roomNo;

            public void RunPreload()
            {
                try
                {
                    var request = new IdRequest2(roomNo);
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
            public int roomNo;
            public string setting;
            public bool enabled;

            public bool RunRetry()
            {
                bool result = false;
                try
                {
                    var request = new ResultResponseRequest(roomNo, setting, enabled);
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
            public int roomNo;
            public bool pushAlarm;
            public List<string> participantEmails;
            public bool sendToAll;
            public string alarmReason;

            public bool RunBatch()
            {
                bool result = false;
                try
                {
                    var handler = new AlarmConferenceRequestHandler(roomNo, pushAlarm, participantEmails, sendToAll, alarmReason);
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
            public string id;

            public void RunLoad()
            {
                try
                {
                    var handler = new ResultCodeHandler(id);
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
            public IEnumerable<string> conferenceNos;
            public int page;
            public int size;

            public void RunProcess()
            {
                try
                {
                    var request = new RangeListRequest(conferenceNos, page, size);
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
            public IEnumerable<string> surveyStates;
            public int page;
            public int size;

            public bool RunValidate()
            {
                bool result = false;
                try
                {
                    var request = new RangeFeedRequest(surveyStates, page, size);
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
            public string surveyId;

            public bool RunLookup()
            {
                bool result = false;
                try
                {
                    var request = new TextCommandRequest(surveyId);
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
