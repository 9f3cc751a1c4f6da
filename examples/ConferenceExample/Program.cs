// The library's one short example: sign in, create a conference, find it again by schedule search and by room info.
// Run it while the stand-in server runs (see README); App.config points every environment at it.
using Conference.Models;

EventHub hub = Singleton<EventHub>.Instance;
hub.StatusChanged += (status, body) => Console.WriteLine($"server answered {(int)status}: {body}");
hub.ResetCancellation();

if (!await hub.SignIn("minsu.kim@calletec.test", "minsu-1234"))
{
    Console.WriteLine("sign-in failed");
    return;
}
Console.WriteLine($"signed in to {hub.BuildUrl()}");

DateTime start = DateTime.Today.AddDays(1).AddHours(10);
TaskCompletionSource<ResponseData> created = new TaskCompletionSource<ResponseData>();
hub.DataReceived += response => created.TrySetResult(response);
hub.CreateConference(start, new List<string> { "minsu.kim@calletec.test", "room501@calletec.test" });
Console.WriteLine($"created a conference at {start:yyyy-MM-dd HH:mm}: {(await created.Task.WaitAsync(TimeSpan.FromSeconds(10))).resultCode}");

TaskCompletionSource<DataListResponse> found = new TaskCompletionSource<DataListResponse>();
hub.ScheduleSearchReceived += (response, isFlagged) => found.TrySetResult(response);
hub.LoadPage(start, start, 0);
CodecInfo conference = (await found.Task.WaitAsync(TimeSpan.FromSeconds(10))).dataList.codecDataList.Last();
Console.WriteLine($"schedule search found room {conference.codecNo}: {conference.codecName}");

TaskCompletionSource<ConferenceInfoResponse> room = new TaskCompletionSource<ConferenceInfoResponse>();
hub.RoomInfoReceived += response => room.TrySetResult(response);
hub.ApplyChanges(conference.codecNo);
ConferenceInfo2 info = (await room.Task.WaitAsync(TimeSpan.FromSeconds(10))).ConferenceInfo;
Console.WriteLine($"room info of room {conference.codecNo}: {info.title}, agenda {info.agenda}, codecs {string.Join(", ", info.codecDataList.Select(codec => codec.codecName))}");
