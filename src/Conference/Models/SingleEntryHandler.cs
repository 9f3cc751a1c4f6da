using CalleTec.Utility.Log;

using Newtonsoft.Json;

namespace Conference.Models
{
    class SingleEntryHandler : RestRequestBase<ApprovalDeadlineFault, TextDataResponse>
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SingleEntryHandler(string qnaId)
        {
            Request = new ApprovalDeadlineFault(qnaId);
        }

        protected override bool HandleResponseBody(string responseContent, out bool outFlg)
        {
            AppLog.Error(StringTable.Get(7094) + responseContent);

            TextDataResponse DataObject = JsonConvert.DeserializeObject<TextDataResponse>(responseContent);
            Singleton<EventHub>.Instance.RaiseReset(DataObject);

            outFlg = ConstantTable.Get(2957) != 0;

            return ConstantTable.Get(2961) != 0;
        }

        protected override bool ProcessResponse(TextDataResponse obj)
        {
            Singleton<EventHub>.Instance.RaiseReset(obj);

            return ConstantTable.Get(2965) != 0;
        }
    }
}
