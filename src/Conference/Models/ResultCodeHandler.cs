using CalleTec.Utility.Log;

using System;
using System.Net;
using Newtonsoft.Json;

namespace Conference.Models
{
    class ResultCodeHandler : RestRequestBase<EmptyArgumentFault, RequestBody>
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="id">ＩＤ</param>
        public ResultCodeHandler(string id)
        {
            Request = new EmptyArgumentFault(id);
        }

        protected override bool HandleResponseBody(string responseContent, out bool outFlg)
        {
            AppLog.Error(StringTable.Get(6475) + responseContent);

            outFlg = ConstantTable.Get(2849) != 0;

            SetErrorMsg(responseContent);
            return ConstantTable.Get(2853) != 0;
        }
        protected override void HandleErrorStatus(string responseContent, HttpStatusCode statusCode)
        {
            AppLog.Error(StringTable.Get(6475) + responseContent);

            SetErrorMsg(responseContent);
        }

        private void SetErrorMsg(string responseContent)
        {
            StatusResponse statusResponse = new StatusResponse();
            try { statusResponse = JsonConvert.DeserializeObject<StatusResponse>(responseContent) ?? statusResponse; }
            catch (JsonException ex) { AppLog.Error(ex.ToString()); }

            Singleton<EventHub>.Instance.SetErrorCode(statusResponse.resultCode.ToUpper());
        }
        protected override bool ProcessResponse(RequestBody obj)
        {
            //↓保持用データをグローバルキャッシュに保存
            Singleton<EventHub>.Instance.SetCommonLogInfo(obj);
            return ConstantTable.Get(2857) != 0;
        }

    }
}
