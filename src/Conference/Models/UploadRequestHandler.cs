namespace Conference.Models
{
    using global::CalleTec.Utility.Log;
    using Newtonsoft.Json;

    internal class UploadRequestHandler : RestRequestBase<ResponseRequest, MemberListResponse>
    {
        private SyncMode syncMode;
        private string targetId;
        private string targetName;
        private bool firstFlag;
        private bool secondFlag;

        public UploadRequestHandler(SyncMode mode, int pageIndex, int pageSize, string keyword, string targetId, string targetName, bool firstFlag, bool secondFlag, bool refresh)
        {
            this.targetId = string.Empty;
            this.targetName = string.Empty;
            this.firstFlag = ConstantTable.GetValue(3333) != 0;
            this.secondFlag = ConstantTable.GetValue(3337) != 0;
            this.Request = new ResponseRequest(mode, pageIndex, pageSize, keyword, targetId, refresh);
            this.syncMode = mode;
            this.targetId = targetId;
            this.targetName = targetName;
            this.firstFlag = firstFlag;
            this.secondFlag = secondFlag;
        }

        protected override bool HandleResponseBody(string body, out bool handled)
        {
            AppLog.Error(StringTable.Get(9344) + body);
            handled = ConstantTable.GetValue(3321) != 0;
            var response = JsonConvert.DeserializeObject<MemberListResponse>(body);
            Singleton<EventHub>.Instance.HandleMemberList(this.syncMode, response, this.targetId, this.targetName, this.firstFlag, this.secondFlag);
            return ConstantTable.GetValue(3325) != 0;
        }

        protected override bool ProcessResponse(MemberListResponse response)
        {
            Singleton<EventHub>.Instance.HandleMemberList(this.syncMode, response, this.targetId, this.targetName, this.firstFlag, this.secondFlag);
            return ConstantTable.GetValue(3329) != 0;
        }
    }
}
