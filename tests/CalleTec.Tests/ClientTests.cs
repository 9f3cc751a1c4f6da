using System.Globalization;
using CalleTec.Utility.Time;
using Conference.Models;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CalleTec.Tests
{
    public class ClientTests
    {
        [Fact]
        public void TimeStampCountsMillisecondsFromItsEpochs()
        {
            Assert.Equal(90061001L, TimeStamp.GetTimeStamp(new DateTime(2019, 6, 11, 1, 1, 1, 1)));
            long expected = (long)(DateTime.UtcNow - new DateTime(2019, 7, 5)).TotalMilliseconds;
            Assert.InRange(TimeStamp.GetTimeStamp(), expected - 1000, expected + 1000);
        }

        [Fact]
        public void ConferenceInfoFillsTheDefaultBodyForTheHost()
        {
            DateTime start = new DateTime(2026, 12, 24, 9, 30, 0);
            List<ParticipantInfo> participants = new List<ParticipantInfo> { new ParticipantInfo("host@calletec.test"), new ParticipantInfo("guest@calletec.test") };

            ConferenceInfo info = new ConferenceInfo(start, participants);

            Assert.Equal("host@calletec.test", info.hostUserId);
            Assert.Contains("host@calletec.test", info.title);
            Assert.Equal(("P", "Y", "0"), (info.conferenceType, info.invitationAuthority, info.joinPolicy));
            DateTime begins = DateTime.ParseExact(info.startTime, "yyyy-MM-dd HH:mm:ss.fff", CultureInfo.InvariantCulture);
            DateTime ends = DateTime.ParseExact(info.endTime, "yyyy-MM-dd HH:mm:ss.fff", CultureInfo.InvariantCulture);
            Assert.Equal(start, begins);
            Assert.Equal(TimeSpan.FromHours(1), ends - begins);
            Assert.Equal("홍길동", info.participantsList[1].userName);
        }

        public class WithPublicConstructor
        {
        }

        [Fact]
        public void SingletonRefusesATypeWithAPublicConstructor()
        {
            TypeInitializationException error = Assert.Throws<TypeInitializationException>(() => Singleton<WithPublicConstructor>.Instance);
            Assert.IsType<InvalidOperationException>(error.InnerException);
        }
    }
}
