using Newtonsoft.Json;
using CalleTec.Utility.Log;

namespace Conference.Models
{
    internal class MessageRequest : RestRequestBase<ByNameRequest, QnaDetailResponse>
    {
        public MessageRequest(string qnaId)
        {
            this.Request =
                new ByNameRequest(qnaId);
        }

        protected override bool HandleResponseBody(string responseBody, out bool handled)
        {
            AppLog.Error("(RestCall) CallOnsiteProductSearchResult fail - " + responseBody);

            var err = new TextDataResponse();
            try { err = JsonConvert.DeserializeObject<TextDataResponse>(responseBody) ?? err; }
            catch (JsonException ex) { AppLog.Error(ex.ToString()); }

            var info = new QnaDetailResponse();
            info.message = err.message;
            info.statusCode = err.statusCode;
            info.resultCode = err.resultCode;

            Singleton<EventHub>.Instance.RaisePaused(info);
            handled = false;

            return true;
        }

        protected override bool ProcessResponse(QnaDetailResponse response)
        {
            Singleton<EventHub>.Instance.RaisePaused(response);

            return true;
        }
    }
}
