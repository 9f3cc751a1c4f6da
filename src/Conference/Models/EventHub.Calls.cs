using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using CalleTec.Utility.Log;

namespace Conference.Models
{
    public partial class EventHub : Singleton<EventHub>, IDisposable
    {
        /// <summary>
        /// 后台发送带标记的时间段请求
        /// </summary>
        /// <param name="password">密码</param>
        /// <param name="startTime">开始时间</param>
        /// <param name="endTime">结束时间</param>
        /// <param name="maxUser">最大用户数</param>
        public async void LoadPage(string password, DateTime startTime, DateTime endTime, int maxUser)
        {
            await Task.Run(() =>
            {
                try
                {
                    FlaggedDateRangeRequest request = new FlaggedDateRangeRequest(false, password, startTime, endTime, maxUser);
                    request.Execute();
                }
                catch (Exception ex)
                {
                    AppLog.Error(ex.ToString());
                }
            });
        }

        /// <summary>
        /// 后台发送文本时间段请求
        /// </summary>
        /// <param name="keyword">关键字</param>
        /// <param name="startTime">开始时间</param>
        /// <param name="endTime">结束时间</param>
        /// <param name="maxUser">最大用户数</param>
        public async void Save(string keyword, DateTime startTime, DateTime endTime, int maxUser)
        {
            await Task.Run(() =>
            {
                try
                {
                    TextDateRangeRequest request = new TextDateRangeRequest(keyword, startTime, endTime, maxUser);
                    request.Execute();
                }
                catch (Exception ex)
                {
                    AppLog.Error(ex.ToString());
                }
            });
        }

        /// <summary>
        /// 后台开始发送报告
        /// </summary>
        public async void Initialize()
        {
            await Task.Run(() => RunReportSend());
        }

        /// <summary>
        /// 发送ID批量请求，出错时返回false
        /// </summary>
        private static bool TryLoadRange(int customerNo, IEnumerable<int> customerNos)
        {
            bool result = false;
            try
            {
                IdBatchRequest request = new IdBatchRequest(customerNo, customerNos);
                result = request.Execute();
            }
            catch (Exception ex)
            {
                AppLog.Error(ex.ToString());
                return false;
            }
            return result;
        }

        /// <summary>
        /// 发送会议状态请求，出错时返回false
        /// </summary>
        private static bool TryProcessRange(int roomNo, int userNo)
        {
            bool result = false;
            try
            {
                ConferenceStatusRequestHandler request = new ConferenceStatusRequestHandler(roomNo, userNo);
                result = request.Execute();
            }
            catch (Exception ex)
            {
                AppLog.Error(ex.ToString());
                return false;
            }
            return result;
        }

        /// <summary>
        /// 发送入会请求，出错时返回false
        /// </summary>
        private static bool TryRemoveRange(int roomNo, int userNo)
        {
            bool result = false;
            try
            {
                ConferenceJoinRequestHandler request = new ConferenceJoinRequestHandler(roomNo, userNo);
                result = request.Execute();
            }
            catch (Exception ex)
            {
                AppLog.Error(ex.ToString());
                return false;
            }
            return result;
        }

        /// <summary>
        /// 发送ID列表时间段请求，出错时返回false
        /// </summary>
        private static bool TryLoadList(List<int> roomNos, DateTime startTime, DateTime endTime)
        {
            bool result = false;
            try
            {
                IdListDateRangeRequest request = new IdListDateRangeRequest(roomNos, startTime, endTime);
                result = request.Execute();
            }
            catch (Exception ex)
            {
                AppLog.Error(ex.ToString());
                return false;
            }
            return result;
        }

        /// <summary>
        /// 发送可用项目请求，出错时返回false
        /// </summary>
        private static bool TryLoadListCount(List<int> roomNos, DateTime startTime, DateTime endTime, int limit)
        {
            bool result = false;
            try
            {
                AvailableItemsRequest request = new AvailableItemsRequest(roomNos, startTime, endTime, limit);
                result = request.Execute();
            }
            catch (Exception ex)
            {
                AppLog.Error(ex.ToString());
                return false;
            }
            return result;
        }

        /// <summary>
        /// 发送带名称的时间段请求
        /// </summary>
        private static void RunNamedItem(int userNo, string userName, DateTime startTime, DateTime endTime, int maxUser)
        {
            try
            {
                NamedDateRangeRequest request = new NamedDateRangeRequest(userNo, userName, startTime, endTime, maxUser);
                request.Execute();
            }
            catch (Exception ex)
            {
                AppLog.Error(ex.ToString());
            }
        }

        /// <summary>
        /// 后台发送ID列表时间段请求
        /// </summary>
        public Task<bool> LoadList(List<int> roomNos, DateTime startTime, DateTime endTime)
        {
            return RunInBackground(() => TryLoadList(roomNos, startTime, endTime));
        }

        /// <summary>
        /// 后台发送可用项目请求
        /// </summary>
        public Task<bool> LoadListCount(List<int> roomNos, DateTime startTime, DateTime endTime, int limit)
        {
            return RunInBackground(() => TryLoadListCount(roomNos, startTime, endTime, limit));
        }

        /// <summary>
        /// 后台发送带名称的时间段请求
        /// </summary>
        public async void LoadNamedItem(int userNo, string userName, DateTime startTime, DateTime endTime, int maxUser)
        {
            await Task.Run(() => RunNamedItem(userNo, userName, startTime, endTime, maxUser));
        }

        /// <summary>
        /// 后台发送ID批量请求
        /// </summary>
        public Task<bool> LoadRange(int customerNo, IEnumerable<int> customerNos)
        {
            return RunInBackground(() => TryLoadRange(customerNo, customerNos));
        }

        /// <summary>
        /// 后台发送会议状态请求
        /// </summary>
        public Task<bool> ProcessRange(int roomNo, int userNo)
        {
            return RunInBackground(() => TryProcessRange(roomNo, userNo));
        }

        /// <summary>
        /// 后台发送入会请求
        /// </summary>
        public Task<bool> RemoveRange(int roomNo, int userNo)
        {
            return RunInBackground(() => TryRemoveRange(roomNo, userNo));
        }

        /// <summary>
        /// 后台发送ID列表请求
        /// </summary>
        public async void LoadSingleId(int id)
        {
            await Task.Run(() => RunSingleId(id));
        }

        /// <summary>
        /// 后台发送ID请求
        /// </summary>
        public async void LoadSingleIdAlt(int id)
        {
            await Task.Run(() => RunSingleIdAlt(id));
        }

        /// <summary>
        /// 后台发送联系人请求
        /// </summary>
        public async void LoadStringList(int roomNo, IEnumerable<string> participants)
        {
            await Task.Run(() => RunStringList(roomNo, participants));
        }

        /// <summary>
        /// 发送ID列表请求
        /// </summary>
        private static void RunSingleId(int id)
        {
            try
            {
                IdListHandler request = new IdListHandler(id);
                request.Execute();
            }
            catch (Exception ex)
            {
                AppLog.Error(ex.ToString());
            }
        }

        /// <summary>
        /// 发送ID请求
        /// </summary>
        private static void RunSingleIdAlt(int id)
        {
            try
            {
                IdHandler request = new IdHandler(id);
                request.Execute();
            }
            catch (Exception ex)
            {
                AppLog.Error(ex.ToString());
            }
        }

        /// <summary>
        /// 发送联系人请求
        /// </summary>
        private static void RunStringList(int roomNo, IEnumerable<string> participants)
        {
            try
            {
                ContactRequestHandler request = new ContactRequestHandler(roomNo, participants);
                request.Execute();
            }
            catch (Exception ex)
            {
                AppLog.Error(ex.ToString());
            }
        }

        /// <summary>
        /// 后台发送创建问卷请求
        /// </summary>
        public async void CreateSurvey(string title, string description, string type, List<string> questions, List<string> questionTypes, List<List<string>> options)
        {
            await Task.Run(() =>
            {
                try
                {
                    new BatchRequestHandler(title, description, type, questions, questionTypes, options).Execute();
                }
                catch (Exception ex)
                {
                    AppLog.Error(ex.ToString());
                }
            });
        }

        /// <summary>
        /// 后台发送修改问卷请求
        /// </summary>
        public async void ModifySurvey(string surveyId, string title, string description, string type, List<string> questions, List<string> questionTypes, List<List<string>> options)
        {
            await Task.Run(() =>
            {
                try
                {
                    new ListRequestHandler(surveyId, title, description, type, questions, questionTypes, options).Execute();
                }
                catch (Exception ex)
                {
                    AppLog.Error(ex.ToString());
                }
            });
        }

        /// <summary>
        /// 后台发送删除问卷请求
        /// </summary>
        public async void DeleteSurvey(string surveyId)
        {
            await Task.Run(() =>
            {
                try
                {
                    new SimpleRequestHandler(surveyId).Execute();
                }
                catch (Exception ex)
                {
                    AppLog.Error(ex.ToString());
                }
            });
        }

        /// <summary>
        /// 后台发送开始问卷请求
        /// </summary>
        public async void StartSurvey(string surveyId, string flag)
        {
            await Task.Run(() =>
            {
                try
                {
                    new ModeRequestHandler(surveyId, flag).Execute();
                }
                catch (Exception ex)
                {
                    AppLog.Error(ex.ToString());
                }
            });
        }

        /// <summary>
        /// 后台发送结束问卷请求
        /// </summary>
        public async void FinishSurvey(string surveyId)
        {
            await Task.Run(() =>
            {
                try
                {
                    new NamedRequestHandler(surveyId).Execute();
                }
                catch (Exception ex)
                {
                    AppLog.Error(ex.ToString());
                }
            });
        }

        /// <summary>
        /// 后台发送重新开始问卷请求
        /// </summary>
        public async void RestartSurvey(string surveyId, string flag)
        {
            await Task.Run(() =>
            {
                try
                {
                    new FlaggedRequestHandler(surveyId, flag).Execute();
                }
                catch (Exception ex)
                {
                    AppLog.Error(ex.ToString());
                }
            });
        }

        /// <summary>
        /// 后台发送共享问卷结果请求
        /// </summary>
        public async void ShareSurvey(string surveyId, string flag)
        {
            await Task.Run(() =>
            {
                try
                {
                    new OptionRequestHandler(surveyId, flag).Execute();
                }
                catch (Exception ex)
                {
                    AppLog.Error(ex.ToString());
                }
            });
        }

        /// <summary>
        /// 后台发送结束共享请求
        /// </summary>
        public async void EndSurveyShare(string surveyId)
        {
            await Task.Run(() =>
            {
                try
                {
                    new TokenRequestHandler(surveyId).Execute();
                }
                catch (Exception ex)
                {
                    AppLog.Error(ex.ToString());
                }
            });
        }

        /// <summary>
        /// 后台发送提交答案请求
        /// </summary>
        public async void SubmitSurvey(string surveyId, List<string> answerTypes, List<string> answerValues)
        {
            await Task.Run(() =>
            {
                try
                {
                    new PrimaryReader(surveyId, answerTypes, answerValues).Execute();
                }
                catch (Exception ex)
                {
                    AppLog.Error(ex.ToString());
                }
            });
        }

        /// <summary>
        /// 后台发送暂存答案请求
        /// </summary>
        public async void SaveSurveyAnswers(string surveyId, List<string> answerKeys, List<string> answerValues)
        {
            await Task.Run(() =>
            {
                try
                {
                    new SecondaryReader(surveyId, answerKeys, answerValues).Execute();
                }
                catch (Exception ex)
                {
                    AppLog.Error(ex.ToString());
                }
            });
        }

        /// <summary>
        /// 后台发送问卷参与情况请求
        /// </summary>
        public async void GetSurveyAttendance(string surveyId)
        {
            await Task.Run(() =>
            {
                try
                {
                    new TextQueryRequest(surveyId).Execute();
                }
                catch (Exception ex)
                {
                    AppLog.Error(ex.ToString());
                }
            });
        }

        /// <summary>
        /// 后台发送问卷结果请求
        /// </summary>
        public async void GetSurveyResult(string surveyId)
        {
            await Task.Run(() =>
            {
                try
                {
                    new TextLookupRequest(surveyId).Execute();
                }
                catch (Exception ex)
                {
                    AppLog.Error(ex.ToString());
                }
            });
        }

        /// <summary>
        /// 后台发送问卷状态请求
        /// </summary>
        public async void GetSurveyStatus(string surveyId)
        {
            await Task.Run(() =>
            {
                try
                {
                    new TextSearchRequest(surveyId).Execute();
                }
                catch (Exception ex)
                {
                    AppLog.Error(ex.ToString());
                }
            });
        }
    }
}
