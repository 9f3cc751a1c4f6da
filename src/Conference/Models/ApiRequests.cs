using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Runtime.Serialization;

namespace Conference.Models
{
    class ToggleRequest : RequestBase
    {
        public ToggleRequest(bool enabled)
        {
            this.Kind = HttpMethod.POST;
            this.Accept = StringTable.Get(990);
            this.ContentType = StringTable.Get(990);
            this.ResourcePath = string.Format(StringTable.Get(3526), new object[] { "create_labroom.cgi" });
            this.QueryParameters[StringTable.Get(3547)] = enabled;
        }
    }
}

namespace Conference.Models
{
    class ResetRequest : RequestBase
    {
        public ResetRequest()
        {
            this.Kind = HttpMethod.GET;
            this.Accept = StringTable.Get(990);
            this.ContentType = StringTable.Get(990);
            this.ResourcePath = string.Format(StringTable.Get(3588), new object[] { "delete_labroom.cgi" });
        }
    }
}

namespace Conference.Models
{
    class ResponseRequest : RequestBase
    {
        public ResponseRequest(SyncMode mode, int pageIndex, int pageSize, string keyword, string targetId, bool refresh)
        {
            this.Kind = HttpMethod.GET;
            this.Accept = StringTable.Get(990);
            this.ContentType = StringTable.Get(990);
            this.ResourcePath = string.Format(StringTable.Get(3617), new object[] { "update_device.cgi" });
            if (mode == SyncMode.Full)
            {
                this.QueryParameters[StringTable.Get(3634)] = true;
            }
            else if (mode == SyncMode.Partial)
            {
                this.QueryParameters[StringTable.Get(3669)] = false;
            }
            else if (mode == SyncMode.Delta)
            {
                if (!string.IsNullOrEmpty(targetId)) this.QueryParameters[StringTable.Get(3410)] = targetId;
            }
            else if (mode == SyncMode.Forced)
            {
                if (!string.IsNullOrEmpty(targetId)) this.QueryParameters[StringTable.Get(3700)] = targetId;
            }
            else
            {
                if (!string.IsNullOrEmpty(keyword)) this.QueryParameters[StringTable.Get(3727)] = keyword;
            }
            this.QueryParameters[StringTable.Get(3337)] = StringTable.Get(3758);
            if (pageIndex > 0) this.QueryParameters[StringTable.Get(1322)] = pageIndex;
            if (pageSize > 0) this.QueryParameters[StringTable.Get(1313)] = pageSize;
            if (refresh) this.QueryParameters[StringTable.Get(3769)] = true;
        }
    }
}

namespace Conference.Models
{
    class IdRequest : RequestBase
    {
        public IdRequest(int id)
        {
            this.Kind = HttpMethod.POST;
            this.Accept = StringTable.Get(990);
            this.ContentType = StringTable.Get(990);
            this.ResourcePath = string.Format(StringTable.Get(3810), id);
            this.Payload[StringTable.Get(3869)] = StringTable.Get(3890);
            this.Payload[StringTable.Get(3893)] = StringTable.Get(3910);
            this.Payload[StringTable.Get(3935)] = StringTable.Get(3952);
            this.Payload[StringTable.Get(3967)] = StringTable.Get(3998);
            this.Headers.Add(StringTable.Get(4007), StringTable.Get(4030));
        }
    }
}

namespace Conference.Models
{
    class NamedIdRequest : RequestBase
    {
        public NamedIdRequest(int id, string name)
        {
            this.Kind = HttpMethod.POST;
            this.Accept = StringTable.Get(990);
            this.ContentType = StringTable.Get(990);
            this.ResourcePath = string.Format(StringTable.Get(4043), id, name);
        }
    }
}

namespace Conference.Models
{
    class PairRequest : RequestBase
    {
        public PairRequest(string userId, string password)
        {
            this.Kind = HttpMethod.POST;
            this.Accept = StringTable.Get(990);
            this.ContentType = StringTable.Get(990);
            this.ResourcePath = string.Format(StringTable.Get(4124), new object[] { "upload_file.cgi" });
            this.Payload[StringTable.Get(4157)] = StringTable.Get(4194);
            Dictionary<string, string> keyValue = new Dictionary<string, string>();
            keyValue[StringTable.Get(4205)] = userId;
            keyValue[StringTable.Get(4216)] = password;
            this.Payload[StringTable.Get(4233)] = keyValue;
            this.Payload[StringTable.Get(4256)] = true;
            this.Headers.Add(StringTable.Get(4007), StringTable.Get(4030));
        }
    }
}

namespace Conference.Models
{
    class QuestionsRequest : RequestBase
    {
        public QuestionsRequest(string title, string description,
string type
, List<string> questionTexts, List<string> questionTypes, List<List<string>> options
)
        {
            this.Kind = HttpMethod.POST;
            this.Accept = StringTable.Get(990);
            this.ContentType = StringTable.Get(990);
            this.ResourcePath = string.Format(CultureInfo.CurrentCulture, StringTable.Get(4283), "create_survey.cgi");
            this.Payload[StringTable.Get(4310)] = title;
            this.Payload[StringTable.Get(4323)] = description;

            if (options != null && options.Count() != 0)
            {
                List<QuestionsData> lstQuestions = new List<QuestionsData>();

                int i = 0;

                foreach (var exmpCnLines in options)
                {
                    QuestionsData questions = new QuestionsData();
                    List<LinesData> lstExmp = new List<LinesData>();

                    questions.qustCn = questionTexts[i];
                    questions.qustTypeCd = questionTypes[i];

                    foreach (var item in exmpCnLines)
                    {
                        if (string.IsNullOrEmpty(item)) break;

                        LinesData exmp = new LinesData();
                        exmp.exmpCn = item;
                        lstExmp.Add(exmp);

                    }
                    questions.srvyExmps = lstExmp.ToList();

                    lstQuestions.Add(questions);

                    i += 1;
                }

                this.Payload[StringTable.Get(4338)] = lstQuestions.AsEnumerable();
            }

            this.Payload[StringTable.Get(4357)] = type;
        }
    }
}

public class QuestionsData
{
    [DataMember(Name = "qustCn")]
    public string qustCn = string.Empty;

    [DataMember(Name = "qustTypeCd")]
    public string qustTypeCd = string.Empty;

    [DataMember(Name = "srvyExmps")]
    public IEnumerable<LinesData> srvyExmps = null;
}

public class LinesData
{
    [DataMember(Name = "exmpCn")]
    public string exmpCn = string.Empty;
  
}
