using CalleTec.Utility.Log;

using System.Collections.Generic;

namespace Conference.Models
{
    class IdListHandler : RestRequestBase<ApprovalIdListFault, IdListBody>
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public IdListHandler(int id)
        {
            List<int> idList = new List<int>();
            idList.Add(id);
            Request = new ApprovalIdListFault(idList);
        }

        protected override bool HandleResponseBody(string responseContent, out bool outFlg)
        {
            AppLog.Error(StringTable.Get(7228) + responseContent);

            outFlg = ConstantTable.Get(2981) != 0;

            return ConstantTable.Get(2985) != 0;
        }

        protected override bool ProcessResponse(IdListBody obj)
        {
            Singleton<EventHub>.Instance.NotifyIdListProcessed();

            return ConstantTable.Get(2989) != 0;
        }
    }
}
