using CalleTec.Utility.Log;

using Newtonsoft.Json;

namespace Conference.Models
{
    class SingleJsonHandler : RestRequestBase<ApproverNotFoundFault, TextDataResponse>
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SingleJsonHandler(string qnaId)
        {
            Request = new ApproverNotFoundFault(qnaId);
        }

        protected override bool HandleResponseBody(string responseContent, out bool outFlg)
        {
            AppLog.Error(StringTable.Get(6688) + responseContent);

            TextDataResponse DataObject = JsonConvert.DeserializeObject<TextDataResponse>(responseContent);
            Singleton<EventHub>.Instance.RaiseCancelled(DataObject);

            outFlg = ConstantTable.Get(2885) != 0;

            return ConstantTable.Get(2889) != 0;
        }

        protected override bool ProcessResponse(TextDataResponse obj)
        {
            Singleton<EventHub>.Instance.RaiseCancelled(obj);

            return ConstantTable.Get(2893) != 0;
        }
    }
}
