/*
 * Checks that Результат reads its track numbers back as plain ints, and that ШТрасса holds "7"
 * encoded with the class's own 24- and 8-character keys. It also checks that a result with two
 * laps survives a save and load.
 */
using Xunit;

namespace ZzzzZzz.Tests
{
    public class ResultTests
    {
        [Fact]
        public void TrackNumbersAreStoredEncodedWithTheResultKeys()
        {
            var result = new Результат { Трасса = 7, НомерТрассы = 12 };

            Assert.Equal(7, result.Трасса);
            Assert.Equal(12, result.НомерТрассы);
            // Encoding is deterministic with a fixed IV, so re-encoding "7" with the same keys
            // must match exactly, while a different 24-character key must not.
            Assert.Equal(STAT.EnterNonFixed(Результат.РандПароль24, Результат.РандПароль08, "7"), result.ШТрасса);
            Assert.NotEqual(STAT.EnterNonFixed("abcdefghijklmnopqrstuvwx", Результат.РандПароль08, "7"), result.ШТрасса);

            // The test expects negative numbers to give "" for both encoded forms.
            result.Трасса = -3;
            result.НомерТрассы = -1;
            Assert.Equal("", result.ШТрасса);
            Assert.Equal("", result.ШНомерТрассы);
        }

        [Fact]
        public void ResultComesBackWithItsLaps()
        {
            var result = new Результат { НомерТрассы = 12, Машина = new Машины() };
            result.ВременаПроеханныхКруговz.Add(new Результат.LapResult { fВремяКруга = "61.5" });
            // Lap fields are strings, so the flag is kept as true.ToString(), which is "True".
            result.ВременаПроеханныхКруговz.Add(new Результат.LapResult { fВремяКруга = "60.75", bСрезано = true.ToString() });

            Результат back = Saved.AndLoaded(result);

            Assert.Equal(12, back.НомерТрассы);
            Assert.Equal(2, back.ВременаПроеханныхКруговz.Count);
            Assert.Equal("61.5", back.ВременаПроеханныхКруговz[0].fВремяКруга);
            Assert.Equal("True", back.ВременаПроеханныхКруговz[1].bСрезано);
        }
    }
}
