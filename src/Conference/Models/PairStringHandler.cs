using CalleTec.Utility.Log;


namespace Conference.Models
{
    class PairStringHandler : RestRequestBase<ApprovalRangeFault, ConferenceQnAResponse>
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public PairStringHandler(string startDate, string endDate)
        {
            Request = new ApprovalRangeFault(startDate, endDate);
        }

        protected override bool HandleResponseBody(string responseContent, out bool outFlg)
        {
            AppLog.Error(StringTable.Get(7037) + responseContent);

            outFlg = ConstantTable.Get(2945) != 0;

            return ConstantTable.Get(2949) != 0;
        }

        protected override bool ProcessResponse(ConferenceQnAResponse obj)
        {
            Singleton<EventHub>.Instance.RaiseResumed(obj);

            return ConstantTable.Get(2953) != 0;
        }
    }
}
