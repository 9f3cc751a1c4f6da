/*
 * Wraps two REST calls that send survey answers, each storing as its request a builder made from a
 * survey id and two answer lists. Both log a raw body as an error and take its handled flag and
 * result from ConstantTable lookups; a parsed submit response goes to EventHub through
 * RaiseExited, a temp-save response through RaiseStarted.
 */
using System.Collections.Generic;

using CalleTec.Utility.Log;

namespace Conference.Models
{
    internal class PrimaryReader : RestRequestBase<AnswerAlignmentBuilder, SurveySubmitResponse>
    {
        public PrimaryReader(string surveyId, List<string> answerTypes, List<string> answerValues)
        {
            Request = new AnswerAlignmentBuilder(surveyId, answerTypes, answerValues);
        }

        protected override bool HandleResponseBody(string body, out bool handled)
        {
            AppLog.Error("" + body);
            // Each flag is true when its lookup is nonzero, so both depend only on table contents
            // and never on the body.
            handled = ConstantTable.GetValue(3481) != 0;
            return ConstantTable.GetValue(3485) != 0;
        }

        protected override bool ProcessResponse(SurveySubmitResponse response)
        {
            Singleton<EventHub>.Instance.RaiseExited(response);
            // The return value likewise comes from a table lookup, not from the response.
            return ConstantTable.GetValue(3489) != 0;
        }
    }

    internal class SecondaryReader : RestRequestBase<SelectedAnswerBuilder, SurveyTempSaveResponse>
    {
        public SecondaryReader(string surveyId, List<string> answerKeys, List<string> answerValues)
        {
            Request = new SelectedAnswerBuilder(surveyId, answerKeys, answerValues);
        }

        protected override bool HandleResponseBody(string body, out bool handled)
        {
            AppLog.Error("" + body);
            handled = ConstantTable.GetValue(3493) != 0;
            return ConstantTable.GetValue(3497) != 0;
        }

        protected override bool ProcessResponse(SurveyTempSaveResponse response)
        {
            Singleton<EventHub>.Instance.RaiseStarted(response);
            return ConstantTable.GetValue(3501) != 0;
        }
    }
}
