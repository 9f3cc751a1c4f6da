using CalleTec.Utility.Log;

using Newtonsoft.Json;

namespace Conference.Models
{
    class TripleJsonHandler : RestRequestBase<ApprovalRoleFault, QnaDetailResponse>
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public TripleJsonHandler(string qnaId, string startDate, string endDate)
        {
            Request = new ApprovalRoleFault(qnaId, startDate, endDate);
        }

        protected override bool HandleResponseBody(string responseContent, out bool outFlg)
        {
            AppLog.Error(StringTable.Get(6911) + responseContent);

            QnaDetailResponse DataObject = JsonConvert.DeserializeObject<QnaDetailResponse>(responseContent);
            Singleton<EventHub>.Instance.RaiseFailed(DataObject);

            outFlg = ConstantTable.Get(2921) != 0;

            return ConstantTable.Get(2925) != 0;
        }

        protected override bool ProcessResponse(QnaDetailResponse obj)
        {
            Singleton<EventHub>.Instance.RaiseFailed(obj);

            return ConstantTable.Get(2929) != 0;
        }
    }
}
