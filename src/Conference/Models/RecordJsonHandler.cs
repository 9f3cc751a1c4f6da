using CalleTec.Utility.Log;

using Newtonsoft.Json;

namespace Conference.Models
{
    class RecordJsonHandler : RestRequestBase<ApprovalLockedFault, TextDataResponse>
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public RecordJsonHandler(string qnaId)
        {
            Request = new ApprovalLockedFault(qnaId);
        }

        protected override bool HandleResponseBody(string responseContent, out bool outFlg)
        {
            AppLog.Error(StringTable.Get(6832) + responseContent);

            TextDataResponse DataObject = JsonConvert.DeserializeObject<TextDataResponse>(responseContent);
            Singleton<EventHub>.Instance.RaiseReceived(DataObject);

            outFlg = ConstantTable.Get(2909) != 0;

            return ConstantTable.Get(2913) != 0;
        }

        protected override bool ProcessResponse(TextDataResponse obj)
        {
            Singleton<EventHub>.Instance.RaiseReceived(obj);

            return ConstantTable.Get(2917) != 0;
        }
    }
}
