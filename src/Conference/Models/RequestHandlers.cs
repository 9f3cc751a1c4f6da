namespace Conference.Models
{
    using System.Collections.Generic;
    using global::CalleTec.Utility.Log;

    public class ErrorMessageTable
    {
        internal static Dictionary<Direction, string> Messages = new Dictionary<Direction, string> { { (Direction)ConstantTable.GetValue(3341), StringTable.Get(9403) }, { (Direction)ConstantTable.GetValue(3345), StringTable.Get(9420) } };
    }

    internal class IdRequestHandler : RestRequestBase<IdRequest, JoinConferenceResponse>
    {
        public IdRequestHandler(int id)
        {
            this.Request = new IdRequest(id);
        }

        protected override bool HandleResponseBody(string body, out bool handled)
        {
            AppLog.Error(StringTable.Get(9453) + body);
            handled = ConstantTable.GetValue(3349) != 0;
            return ConstantTable.GetValue(3353) != 0;
        }

        protected override bool ProcessResponse(JoinConferenceResponse response)
        {
            Singleton<EventHub>.Instance.RaiseProgress(response);
            return ConstantTable.GetValue(3357) != 0;
        }
    }

    internal class KeyedRequestHandler : RestRequestBase<NamedIdRequest, EmptyDataResponse>
    {
        public KeyedRequestHandler(int id, string key)
        {
            this.Request = new NamedIdRequest(id, key);
        }

        protected override bool HandleResponseBody(string body, out bool handled)
        {
            AppLog.Error(StringTable.Get(9520) + body);
            handled = ConstantTable.GetValue(3361) != 0;
            return ConstantTable.GetValue(3365) != 0;
        }

        protected override bool ProcessResponse(EmptyDataResponse response)
        {
            return ConstantTable.GetValue(3369) != 0;
        }
    }

    internal class SignInHandler : RestRequestBase<PairRequest, SignInResponse>
    {
        public SignInHandler(string userId, string password)
        {
            this.Request = new PairRequest(userId, password);
        }

        protected override bool HandleResponseBody(string body, out bool handled)
        {
            AppLog.Error(StringTable.Get(9593));
            handled = ConstantTable.GetValue(3373) != 0;
            return ConstantTable.GetValue(3377) != 0;
        }

        protected override bool ProcessResponse(SignInResponse response)
        {
            Singleton<EventHub>.Instance.authToken = response.SignInInfo.accessToken;
            return ConstantTable.GetValue(3381) != 0;
        }
    }

    internal class BatchRequestHandler : RestRequestBase<QuestionsRequest, SurveyCreateResponse>
    {
        public BatchRequestHandler(string title, string description, string type, List<string> questions, List<string> questionTypes, List<List<string>> options)
        {
            this.Request = new QuestionsRequest(title, description, type, questions, questionTypes, options);
        }

        protected override bool HandleResponseBody(string body, out bool handled)
        {
            AppLog.Error(StringTable.Get(6130) + body);
            handled = ConstantTable.GetValue(3385) != 0;
            return ConstantTable.GetValue(3389) != 0;
        }

        protected override bool ProcessResponse(SurveyCreateResponse response)
        {
            Singleton<EventHub>.Instance.RaiseSelected(response);
            return ConstantTable.GetValue(3393) != 0;
        }
    }

    internal class SimpleRequestHandler : RestRequestBase<DescriptionRequest, SurveyEmptyResponse>
    {
        public SimpleRequestHandler(string surveyId)
        {
            this.Request = new DescriptionRequest(surveyId);
        }

        protected override bool HandleResponseBody(string body, out bool handled)
        {
            AppLog.Error(StringTable.Get(6130) + body);
            handled = ConstantTable.GetValue(3397) != 0;
            return ConstantTable.GetValue(3401) != 0;
        }

        protected override bool ProcessResponse(SurveyEmptyResponse response)
        {
            Singleton<EventHub>.Instance.RaiseUpdated(response);
            return ConstantTable.GetValue(3405) != 0;
        }
    }

    internal class NamedRequestHandler : RestRequestBase<TitleRequest, SurveyFinishResponse>
    {
        public NamedRequestHandler(string surveyId)
        {
            this.Request = new TitleRequest(surveyId);
        }

        protected override bool HandleResponseBody(string body, out bool handled)
        {
            AppLog.Error(StringTable.Get(6130) + body);
            handled = ConstantTable.GetValue(3409) != 0;
            return ConstantTable.GetValue(3413) != 0;
        }

        protected override bool ProcessResponse(SurveyFinishResponse response)
        {
            Singleton<EventHub>.Instance.RaiseClosed(response);
            return ConstantTable.GetValue(3417) != 0;
        }
    }

    internal class ListRequestHandler : RestRequestBase<QuestionsModifyRequest, SurveyModifyResponse>
    {
        public ListRequestHandler(string surveyId, string title, string description, string type, List<string> questions, List<string> questionTypes, List<List<string>> options)
        {
            this.Request = new QuestionsModifyRequest(surveyId, title, description, type, questions, questionTypes, options);
        }

        protected override bool HandleResponseBody(string body, out bool handled)
        {
            AppLog.Error(StringTable.Get(6130) + body);
            handled = ConstantTable.GetValue(3421) != 0;
            return ConstantTable.GetValue(3425) != 0;
        }

        protected override bool ProcessResponse(SurveyModifyResponse response)
        {
            Singleton<EventHub>.Instance.RaiseOpened(response);
            return ConstantTable.GetValue(3429) != 0;
        }
    }

    internal class FlaggedRequestHandler : RestRequestBase<MissingParameterException, SurveyRestartResponse>
    {
        public FlaggedRequestHandler(string surveyId, string flag = "N")
        {
            this.Request = new MissingParameterException(surveyId, flag);
        }

        protected override bool HandleResponseBody(string body, out bool handled)
        {
            AppLog.Error(StringTable.Get(6130) + body);
            handled = ConstantTable.GetValue(3433) != 0;
            return ConstantTable.GetValue(3437) != 0;
        }

        protected override bool ProcessResponse(SurveyRestartResponse response)
        {
            Singleton<EventHub>.Instance.RaiseLoaded(response);
            return ConstantTable.GetValue(3441) != 0;
        }
    }

    internal class TokenRequestHandler : RestRequestBase<EmptyInputException, SurveyShareEndResponse>
    {
        public TokenRequestHandler(string surveyId)
        {
            this.Request = new EmptyInputException(surveyId);
        }

        protected override bool HandleResponseBody(string body, out bool handled)
        {
            AppLog.Error(StringTable.Get(6130) + body);
            handled = ConstantTable.GetValue(3445) != 0;
            return ConstantTable.GetValue(3449) != 0;
        }

        protected override bool ProcessResponse(SurveyShareEndResponse response)
        {
            Singleton<EventHub>.Instance.RaiseSaved(response);
            return ConstantTable.GetValue(3453) != 0;
        }
    }

    internal class OptionRequestHandler : RestRequestBase<InvalidParameterException, SurveyShareStartResponse>
    {
        public OptionRequestHandler(string surveyId, string flag = "N")
        {
            this.Request = new InvalidParameterException(surveyId, flag);
        }

        protected override bool HandleResponseBody(string body, out bool handled)
        {
            AppLog.Error(StringTable.Get(6130) + body);
            handled = ConstantTable.GetValue(3457) != 0;
            return ConstantTable.GetValue(3461) != 0;
        }

        protected override bool ProcessResponse(SurveyShareStartResponse response)
        {
            Singleton<EventHub>.Instance.RaiseDeleted(response);
            return ConstantTable.GetValue(3465) != 0;
        }
    }

    internal class ModeRequestHandler : RestRequestBase<OutOfRangeException, SurveyStartResponse>
    {
        public ModeRequestHandler(string surveyId, string flag = "N")
        {
            this.Request = new OutOfRangeException(surveyId, flag);
        }

        protected override bool HandleResponseBody(string body, out bool handled)
        {
            AppLog.Error(StringTable.Get(6130) + body);
            handled = ConstantTable.GetValue(3469) != 0;
            return ConstantTable.GetValue(3473) != 0;
        }

        protected override bool ProcessResponse(SurveyStartResponse response)
        {
            Singleton<EventHub>.Instance.RaiseRefreshed(response);
            return ConstantTable.GetValue(3477) != 0;
        }
    }
}
