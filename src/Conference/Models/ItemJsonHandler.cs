using CalleTec.Utility.Log;

using Newtonsoft.Json;

namespace Conference.Models
{
    class ItemJsonHandler : RestRequestBase<ApprovalStatusFault, TextDataResponse>
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ItemJsonHandler(string qnaId)
        {
            Request = new ApprovalStatusFault(qnaId);
        }

        protected override bool HandleResponseBody(string responseContent, out bool outFlg)
        {
            AppLog.Error(StringTable.Get(6763) + responseContent);

            TextDataResponse DataObject = JsonConvert.DeserializeObject<TextDataResponse>(responseContent);
            Singleton<EventHub>.Instance.RaiseCompleted(DataObject);

            outFlg = ConstantTable.Get(2897) != 0;

            return ConstantTable.Get(2901) != 0;
        }

        protected override bool ProcessResponse(TextDataResponse obj)
        {
            Singleton<EventHub>.Instance.RaiseCompleted(obj);

            return ConstantTable.Get(2905) != 0;
        }
    }
}
