/*
 * Checks TememetriaTrack in three ways. Setting Tipz picks the ranking TipRz. The user id and nick
 * read back as given but are kept encoded in their Ш counterparts. A saved session keeps its
 * ranking, nick, best lap and car but not its list of lap telemetries.
 */
using Xunit;

namespace ZzzzZzz.Tests
{
    public class SessionTests
    {
        [Theory]
        [InlineData(TememetriaTrack.TmType.Race, TememetriaTrack.TmTypeR.ByTime)]
        [InlineData(TememetriaTrack.TmType.TimeAttack, TememetriaTrack.TmTypeR.ByTime)]
        [InlineData(TememetriaTrack.TmType.Drag, TememetriaTrack.TmTypeR.ByTime)]
        [InlineData(TememetriaTrack.TmType.Drift, TememetriaTrack.TmTypeR.ByPts)]
        [InlineData(TememetriaTrack.TmType.Unknown, TememetriaTrack.TmTypeR.Unknown)]
        public void TypeSetsRanking(TememetriaTrack.TmType type, TememetriaTrack.TmTypeR ranking)
        {
            // Starting from Drift, which ranks ByPts, makes each other case show that setting Tipz
            // overwrites an earlier ranking.
            var session = new TememetriaTrack { Tipz = TememetriaTrack.TmType.Drift };
            session.Tipz = type;
            Assert.Equal(ranking, session.TipRz);
        }

        [Fact]
        public void UserIsStoredEncoded()
        {
            var session = new TememetriaTrack { userid = "42", userNick = "Гонщик" };

            Assert.Equal("42", session.userid);
            Assert.Equal("Гонщик", session.userNick);
            Assert.NotEqual("42", session.Шuserid);
            Assert.NotEqual("Гонщик", session.ШuserNick);

            // The test expects a value that does not decode to read back as an empty nick rather
            // than throw.
            session.ШuserNick = "not an encoded nick";
            Assert.Equal("", session.userNick);
        }

        [Fact]
        public void SessionComesBackWithItsLaps()
        {
            var session = new TememetriaTrack { Tipz = TememetriaTrack.TmType.Drift, userNick = "Nick", Машина = new Машины() };
            session.ЛучшийКруг.Tiz = 60.25;
            // The best lap is also added to the list, yet the list is expected to load as null
            // while ЛучшийКруг keeps its time.
            session.МассивТелеметрийКругов.Add(session.ЛучшийКруг);

            TememetriaTrack back = Saved.AndLoaded(session);

            Assert.Equal(TememetriaTrack.TmTypeR.ByPts, back.TipRz);
            Assert.Equal("Nick", back.userNick);
            Assert.Equal(60.25, back.ЛучшийКруг.Tiz);
            Assert.NotNull(back.Машина);
            Assert.Null(back.МассивТелеметрийКругов);
        }
    }
}
