using CalleTec.Utility.Log;


namespace Conference.Models
{
    class PairRequestHandler : RestRequestBase<ApprovalAssignmentFault, ConferenceQnAResponse>
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public PairRequestHandler(string qnaId, string assigneeId)
        {
            Request = new ApprovalAssignmentFault(qnaId, assigneeId);
        }

        protected override bool HandleResponseBody(string responseContent, out bool outFlg)
        {
            AppLog.Error(StringTable.Get(6538) + responseContent);

            outFlg = ConstantTable.Get(2861) != 0;

            return ConstantTable.Get(2865) != 0;
        }

        protected override bool ProcessResponse(ConferenceQnAResponse obj)
        {
            Singleton<EventHub>.Instance.RaiseResumed(obj);

            return ConstantTable.Get(2869) != 0;
        }
    }
}
