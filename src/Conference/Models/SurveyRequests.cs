using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Runtime.Serialization;

namespace Conference.Models
{
    class DescriptionRequest : RequestBase
    {
        public DescriptionRequest(string id)
        {
            this.Kind = HttpMethod.POST;
            this.Accept = StringTable.Get(990);
            this.ContentType = StringTable.Get(990);
            this.ResourcePath = string.Format(CultureInfo.CurrentCulture, StringTable.Get(4372), id);
        }
    }
}


namespace Conference.Models
{
    class TitleRequest : RequestBase
    {
        public TitleRequest(string id)
        {
            this.Kind = HttpMethod.POST;
            this.Accept = StringTable.Get(990);
            this.ContentType = StringTable.Get(990);
            this.ResourcePath = string.Format(CultureInfo.CurrentCulture, StringTable.Get(4437), id);
        }
    }
}

namespace Conference.Models
{
    class QuestionsModifyRequest : RequestBase
    {
        public QuestionsModifyRequest(string id, string title, string description,
string type
, List<string> questionTexts, List<string> questionTypes, List<List<string>> options
)
        {
            this.Kind = HttpMethod.POST;
            this.Accept = StringTable.Get(990);
            this.ContentType = StringTable.Get(990);
            this.ResourcePath = string.Format(CultureInfo.CurrentCulture, StringTable.Get(4480), id);
            this.Payload[StringTable.Get(4310)] = title;
            this.Payload[StringTable.Get(4323)] = description;

            if (options != null && options.Count() != 0)
            {
                List<QuestionsModifyData> lstQuestions = new List<QuestionsModifyData>();

                int i = 0;

                foreach (var exmpCnLines in options)
                {
                    QuestionsModifyData questions = new QuestionsModifyData();
                    List<LinesModifyData> lstExmp = new List<LinesModifyData>();

                    questions.qustCn = questionTexts[i];
                    questions.qustTypeCd = questionTypes[i];
                  
                    foreach (var item in exmpCnLines)
                    {
                        if (string.IsNullOrEmpty(item)) break;

                        LinesModifyData exmp = new LinesModifyData();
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

public class QuestionsModifyData
{
    [DataMember(Name = "qustCn")]
    public string qustCn = string.Empty;

    [DataMember(Name = "qustTypeCd")]
    public string qustTypeCd = string.Empty;

    [DataMember(Name = "srvyExmps")]
    public IEnumerable<LinesModifyData> srvyExmps = null;
}

public class LinesModifyData
{
    [DataMember(Name = "exmpCn")]
    public string exmpCn = string.Empty;
      
}
