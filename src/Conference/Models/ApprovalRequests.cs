namespace Conference.Models
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Runtime.Serialization;
    using System.Text;
    using CalleTec.Utility.RestAPI;
    using Newtonsoft.Json;

    public class ApprovalRequest : CalleTec.Utility.RestAPI.BaseResponseEntry
    {
        [DataMember(Name = "approvalSelvinixMembers")]
        public IEnumerable<SelvinixMemberApproval> approvalSelvinixMembers = null;
        [DataMember(Name = "approvalOpinion")]
        public string approvalOpinion = string.Empty;
    }

    public class SelvinixMemberApproval
    {
        [DataMember(Name = "approvalRole")]
        public int approvalRole = ConstantTable.GetInt32(1189);
        [DataMember(Name = "selvinixMemberEmail")]
        public string selvinixMemberEmail = string.Empty;
    }
}

namespace CalleTec.Utility.RestAPI
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Text;

    using System.Runtime.Serialization;
    using System.Runtime.Serialization.Json;
    using System.Web;

    using Newtonsoft.Json.Linq;
    using Newtonsoft.Json;

    using Conference.Models;

    [DataContract]
    public class BaseResponseEntry
    {
        public BaseResponseEntry()
        {
        }

        public override string ToString()
        {
            return JsonConvert.SerializeObject(this);
        }
    }
}

namespace Conference.Models
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;

    internal class ApprovalIdListFault : RequestBase
    {
        public ApprovalIdListFault(IEnumerable<int> qnaIds)
        {
            this.Kind = (HttpMethod)ConstantTable.GetInt32(1149);
            this.Accept = StringTable.GetString(990);
            this.ContentType = StringTable.GetString(990);
            this.ResourcePath = String.Format(StringTable.GetString(2426), new object[ConstantTable.GetInt32(1153)]);
            this.Payload[StringTable.GetString(1151)] = qnaIds.ToList(); 
        }
    }

    internal class ApprovalCountFault : RequestBase
    {
        public ApprovalCountFault(int id)
        {
            this.Kind = (HttpMethod)ConstantTable.GetInt32(1145);
            this.Accept = StringTable.GetString(990);
            this.ContentType = StringTable.GetString(990);
            this.ResourcePath = String.Format(StringTable.GetString(2371), id);
        }
    }

    internal class MemberNotFoundFault : RequestBase
    {
        public MemberNotFoundFault(string surveyId)
        {
            this.Kind = (HttpMethod)ConstantTable.GetInt32(1081);
            this.Accept = StringTable.GetString(990);
            this.ContentType = StringTable.GetString(990);
            this.ResourcePath = String.Format(CultureInfo.CurrentCulture, StringTable.GetString(1499), surveyId);
            this.Payload[StringTable.GetString(1538)] = surveyId;
        }
    }

    internal class InvalidRequestFault : RequestBase
    {
        public InvalidRequestFault(string surveyId)
        {
            this.Kind = (HttpMethod)ConstantTable.GetInt32(1085);
            this.Accept = StringTable.GetString(990);
            this.ContentType = StringTable.GetString(990);
            this.ResourcePath = String.Format(CultureInfo.CurrentCulture, StringTable.GetString(1551), surveyId);
        }
    }

    internal class AccessDeniedFault : RequestBase
    {
        public AccessDeniedFault(string memberId)
        {
            this.Kind = (HttpMethod)ConstantTable.GetInt32(1089);
            this.Accept = StringTable.GetString(990);
            this.ContentType = StringTable.GetString(990);
            this.ResourcePath = String.Format(CultureInfo.CurrentCulture, StringTable.GetString(1600), memberId);
        }
    }

    internal class ItemLimitFault : RequestBase
    {
        public ItemLimitFault(int limit, string memberId)
        {
            this.Kind = (HttpMethod)ConstantTable.GetInt32(1093);
            this.Accept = StringTable.GetString(990);
            this.ContentType = StringTable.GetString(990);
            this.ResourcePath = String.Format(CultureInfo.CurrentCulture, StringTable.GetString(1639), memberId, limit);
        }
    }

    internal class EmptyArgumentFault : RequestBase
    {
        public EmptyArgumentFault(string detail)
        {
            this.Kind = (HttpMethod)ConstantTable.GetInt32(1097);
            this.Accept = StringTable.GetString(990);
            this.ContentType = StringTable.GetString(990);
            this.ResourcePath = String.Format(StringTable.GetString(1712), new object[ConstantTable.GetInt32(1101)]);
            if(!string.IsNullOrEmpty(detail))
            {
              this.ResourcePath = string.Format(StringTable.GetString(1735), detail);
            }
        }
    }

    internal class ApprovalAssignmentFault : RequestBase
    {
        public ApprovalAssignmentFault(string qnaId, string assigneeId)
        {
            this.Kind = (HttpMethod)ConstantTable.GetInt32(1105);
            this.Accept = StringTable.GetString(990);
            this.ContentType = StringTable.GetString(990);
            this.ResourcePath = String.Format(CultureInfo.CurrentCulture, StringTable.GetString(1812), qnaId);
            this.Payload[StringTable.GetString(1857)] = assigneeId;
        }
    }

    internal class ApprovalRangeFault : RequestBase
    {
        public ApprovalRangeFault(string startDate, string endDate)
        {
            this.Kind = (HttpMethod)ConstantTable.GetInt32(1109);
            this.Accept = StringTable.GetString(990);
            this.ContentType = StringTable.GetString(990);
            this.ResourcePath = String.Format(CultureInfo.CurrentCulture, StringTable.GetString(1870), new object[ConstantTable.GetInt32(1113)]);
            this.Payload[StringTable.GetString(1895)] = startDate;
            this.Payload[StringTable.GetString(1908)] = endDate;
        }
    }

    internal class ApproverNotFoundFault : RequestBase
    {
        public ApproverNotFoundFault(string qnaId)
        {
            this.Kind = (HttpMethod)ConstantTable.GetInt32(1117);
            this.Accept = StringTable.GetString(990);
            this.ContentType = StringTable.GetString(990);
            this.ResourcePath = String.Format(CultureInfo.CurrentCulture, StringTable.GetString(1935), qnaId);
        }
    }

    internal class ApprovalStatusFault : RequestBase
    {
        public ApprovalStatusFault(string qnaId)
        {
            this.Kind = (HttpMethod)ConstantTable.GetInt32(1121);
            this.Accept = StringTable.GetString(990);
            this.ContentType = StringTable.GetString(990);
            this.ResourcePath = String.Format(CultureInfo.CurrentCulture, StringTable.GetString(2016), qnaId);
        }
    }

    internal class ApprovalOwnerFault : RequestBase
    {
        public ApprovalOwnerFault(string qnaId, string ownerId)
        {
            this.Kind = (HttpMethod)ConstantTable.GetInt32(1125);
            this.Accept = StringTable.GetString(990);
            this.ContentType = StringTable.GetString(990);
            this.ResourcePath = String.Format(CultureInfo.CurrentCulture, StringTable.GetString(2083), qnaId);
            this.Payload[StringTable.GetString(2162)] = ownerId;
        }
    }

    internal class ApprovalDeadlineFault : RequestBase
    {
        public ApprovalDeadlineFault(string qnaId)
        {
            this.Kind = (HttpMethod)ConstantTable.GetInt32(1129);
            this.Accept = StringTable.GetString(990);
            this.ContentType = StringTable.GetString(990);
            this.ResourcePath = String.Format(CultureInfo.CurrentCulture, StringTable.GetString(2191), qnaId);
        }
    }

    internal class ApprovalDelegateFault : RequestBase
    {
        public ApprovalDelegateFault(string qnaId, string assigneeId)
        {
            this.Kind = (HttpMethod)ConstantTable.GetInt32(1133);
            this.Accept = StringTable.GetString(990);
            this.ContentType = StringTable.GetString(990);
            this.ResourcePath = String.Format(CultureInfo.CurrentCulture, StringTable.GetString(2224), qnaId);
            this.Payload[StringTable.GetString(1857)] = assigneeId;
        }
    }

    internal class ApprovalLockedFault : RequestBase
    {
        public ApprovalLockedFault(string qnaId)
        {
            this.Kind = (HttpMethod)ConstantTable.GetInt32(1137);
            this.Accept = StringTable.GetString(990);
            this.ContentType = StringTable.GetString(990);
            this.ResourcePath = String.Format(CultureInfo.CurrentCulture, StringTable.GetString(2269), qnaId);
        }
    }

    internal class ApprovalRoleFault : RequestBase
    {
        public ApprovalRoleFault(string qnaId, string startDate, string endDate)
        {
            this.Kind = (HttpMethod)ConstantTable.GetInt32(1141);
            this.Accept = StringTable.GetString(990);
            this.ContentType = StringTable.GetString(990);
            this.ResourcePath = String.Format(CultureInfo.CurrentCulture, StringTable.GetString(2338), qnaId);
            this.Payload[StringTable.GetString(1895)] = startDate;
            this.Payload[StringTable.GetString(1908)] = endDate;
        }
    }

    internal class ApprovalResponseFault : RequestBase
    {
        public ApprovalResponseFault(int conferenceNo, string opinion, bool accept)
        {
            this.Kind = (HttpMethod)ConstantTable.GetInt32(1193);
            this.Accept = StringTable.GetString(990);
            this.ContentType = StringTable.GetString(990);
            this.ResourcePath = String.Format(StringTable.GetString(2607), conferenceNo);
            this.Payload[StringTable.GetString(2676)] = opinion;
            this.Payload[StringTable.GetString(2687)] = accept;
        }
    }

    internal class ApprovalRequestBuilder : RequestBase
    {
        public ApprovalRequestBuilder(int conferenceNo, IEnumerable<string> emails, IEnumerable<KeyValuePair<string, int>> approvers, string opinion)
        {
            this.Kind = (HttpMethod)ConstantTable.GetInt32(1157);
            this.Accept = StringTable.GetString(990);
            this.ContentType = StringTable.GetString(990);
            this.ResourcePath = String.Format(StringTable.GetString(2467), conferenceNo);
            
            if((approvers == null ? ConstantTable.GetInt32(1169) :
               ((approvers.Count() > ConstantTable.GetInt32(1161) ? 1 : 0) == ConstantTable.GetInt32(1165) ? 1 : 0)) == 0)
            {
              var approvalRequest = new ApprovalRequest();
              List<SelvinixMemberApproval> memberApprovals = new List<SelvinixMemberApproval>();
              SelvinixMemberApproval 
              memberApproval;
              foreach (var member in approvers)
              {  memberApproval = new SelvinixMemberApproval();
                 memberApproval.selvinixMemberEmail = member.Key;
                 memberApproval.approvalRole = member.Value;
                 memberApprovals.Add(memberApproval);
              }
              approvalRequest.approvalSelvinixMembers = memberApprovals.AsEnumerable(); 
              if(!string.IsNullOrEmpty(opinion))
                 approvalRequest.approvalOpinion = opinion;
              this.Payload[StringTable.GetString(2534)] = approvalRequest;
            }

            if((emails == null ? ConstantTable.GetInt32(1181) :
               ((emails.Count() > ConstantTable.GetInt32(1173) ? 1 : 0) == ConstantTable.GetInt32(1177) ? 1 : 0)) == 0)
            this.Payload[StringTable.GetString(2551)] = emails.ToList();

            this.Payload[StringTable.GetString(2586)] = (ConstantTable.GetInt32(1185) != 0);
        }
    }
}
