using CalleTec.Utility.Log;


namespace Conference.Models
{
    class PairPlainHandler : RestRequestBase<ApprovalDelegateFault, TextDataResponse>
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public PairPlainHandler(string qnaId, string assigneeId)
        {
            Request = new ApprovalDelegateFault(qnaId, assigneeId);
        }

        protected override bool HandleResponseBody(string responseContent, out bool outFlg)
        {
            AppLog.Error(StringTable.Get(6968) + responseContent);

            outFlg = ConstantTable.Get(2933) != 0;

            return ConstantTable.Get(2937) != 0;
        }

        protected override bool ProcessResponse(TextDataResponse obj)
        {
            Singleton<EventHub>.Instance.RaiseLoaded(obj);

            return ConstantTable.Get(2941) != 0;
        }
    }
}
