using CalleTec.Utility.Log;


namespace Conference.Models
{
    class IdHandler : RestRequestBase<ApprovalCountFault, IdBody>
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public IdHandler(int id)
        {
            Request = new ApprovalCountFault(id);
        }

        protected override bool HandleResponseBody(string responseContent, out bool outFlg)
        {
            AppLog.Error(StringTable.Get(7151) + responseContent);

            outFlg = ConstantTable.Get(2969) != 0;

            return ConstantTable.Get(2973) != 0;
        }

        protected override bool ProcessResponse(IdBody obj)
        {
            Singleton<EventHub>.Instance.NotifyIdProcessed();

            return ConstantTable.Get(2977) != 0;
        }
    }
}
