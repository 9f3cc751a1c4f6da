using System;
using System.Collections.Generic;
using System.Net;
using CalleTec.Utility.Log;
using Newtonsoft.Json;

namespace Conference.Models
{
    internal class ContactRequestHandler : RestRequestBase<ParticipantsRequestContext, ContactResponse>
    {
        public ContactRequestHandler(int roomNo, IEnumerable<string> participants) : base()
{Request = new ParticipantsRequestContext(roomNo, participants);}

        protected override bool HandleResponseBody(string responseBody, out bool retry)
{AppLog.Error(StringTable.Get(7431)+ responseBody );
PublishContactResult(responseBody);
retry = ConstantTable.Get(3045) != 0;
return ConstantTable.Get(3049) != 0;}

        protected override bool ProcessResponse(ContactResponse response)
{Singleton<EventHub>.Instance.RaiseContactsReceived(response);
return ConstantTable.Get(3053) != 0;}

        protected override void HandleErrorStatus(string body, HttpStatusCode statusCode)
{PublishContactResult(body);base.HandleErrorStatus(body, statusCode);}

        private void PublishContactResult(string responseBody)
{ContactResponse contactResponse = new ContactResponse(); 
try { StatusResponse statusResponse = JsonConvert.DeserializeObject<StatusResponse>(responseBody);
contactResponse.resultCode = statusResponse.resultCode; contactResponse.statusCode = statusResponse.statusCode; contactResponse.message = statusResponse.message; }
catch (Exception ex) { AppLog.Error(ex.ToString()); }
Singleton<EventHub>.Instance.RaiseContactsReceived(contactResponse);}
    }
}
