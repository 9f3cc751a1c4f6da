using System;
using System.Collections.Generic;
using System.Linq;
using CalleTec.Utility.Log;
using Newtonsoft.Json;

namespace Conference.Models
{
    internal class PageLoadRequestHandler : RestRequestBase<ApprovalRequestBuilder, PageLoadResponse>
    {
        private bool hasApprovers;
        public PageLoadRequestHandler(int conferenceNo, IEnumerable<string> emails, IEnumerable<KeyValuePair<string, int>> approvers, string opinion) : base()
{hasApprovers = ConstantTable.Get(3013) != 0;
base.Request = new ApprovalRequestBuilder(conferenceNo, emails, approvers, opinion);
if((approvers == null ? ConstantTable.Get(3025):((approvers.Count() > ConstantTable.Get(3017) ? 1 : 0) == ConstantTable.Get(3021) ? 1 : 0)) == 0)hasApprovers = ConstantTable.Get(3029) != 0;}
        protected override bool HandleResponseBody(string responseBody, out bool retry)
{AppLog.Error(StringTable.Get(7299)+ responseBody );
retry = ConstantTable.Get(2993) != 0;
PageLoadResponse response = JsonConvert.DeserializeObject<PageLoadResponse>(responseBody); if(!((hasApprovers ? 1 : 0) == ConstantTable.Get(2997)))Singleton<EventHub>.Instance.RaisePageLoaded(response); else Singleton<EventHub>.Instance.RaiseSortedPageLoaded(response);
return ConstantTable.Get(3001) != 0;}
        protected override bool ProcessResponse(PageLoadResponse response)
{ if(!((hasApprovers ? 1 : 0) == ConstantTable.Get(3005)))Singleton<EventHub>.Instance.RaisePageLoaded(response); else Singleton<EventHub>.Instance.RaiseSortedPageLoaded(response);
return ConstantTable.Get(3009) != 0;}
    }
}
