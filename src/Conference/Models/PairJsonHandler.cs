using CalleTec.Utility.Log;

using Newtonsoft.Json;

namespace Conference.Models
{
    class PairJsonHandler : RestRequestBase<ApprovalOwnerFault, TextDataResponse>
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public PairJsonHandler(string qnaId, string ownerId)
        {
            Request = new ApprovalOwnerFault(qnaId, ownerId);
        }

        protected override bool HandleResponseBody(string responseContent, out bool outFlg)
        {
            AppLog.Error(StringTable.Get(6607) + responseContent);

            TextDataResponse DataObject = JsonConvert.DeserializeObject<TextDataResponse>(responseContent);
            Singleton<EventHub>.Instance.RaiseUpdated(DataObject);

            outFlg = ConstantTable.Get(2873) != 0;

            return ConstantTable.Get(2877) != 0;
        }

        protected override bool ProcessResponse(TextDataResponse obj)
        {
            Singleton<EventHub>.Instance.RaiseUpdated(obj);

            return ConstantTable.Get(2881) != 0;
        }
    }
}
