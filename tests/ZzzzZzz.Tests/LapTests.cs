/*
 * Saves HLz laps and MTz samples through Saved.AndLoaded and checks the precision each field
 * keeps. It checks that turning off the static ParMaz.bSaveCamera writes fewer members while the
 * camera values still come back. It also checks that ParMaz's serialization constructor can build
 * a point from a record holding only two older-named values.
 */
using System;
using System.Reflection;
using System.Runtime.Serialization;
using Xunit;

namespace ZzzzZzz.Tests
{
    public class LapTests
    {
        /// <summary>
        /// Each field gets more decimals than it keeps, so every assertion below shows that field's
        /// precision.
        /// </summary>
        static MTz Sample(float speed, double time, float center)
        {
            var sample = new MTz { Sz = speed, Tiz = time };
            sample.Parz.X_Center = center;
            sample.Parz.Y_Center = 2.345f;
            sample.Parz.Z_Center = 3.45678f;
            sample.Parz.A_zx = 0.26f;
            sample.Parz.X_CameraLocation = 4.56789f;
            sample.Parz.Z_CameraLoockPoint = 7.123456f;
            return sample;
        }

        [Fact]
        public void LapComesBackRoundedAsItsSamplesWriteIt()
        {
            var lap = new HLz { Comment = "lap", Tiz = 61.5, Caz = new Машины() };
            lap.MMTz.Add(Sample(12.3456f, 1.234567, 1.234f));
            lap.MMTz.Add(Sample(80.004f, 2.5, 9.876f));

            HLz back = Saved.AndLoaded(lap);

            Assert.Equal(61.5, back.Tiz);
            Assert.NotNull(back.Caz);
            Assert.Equal(2, back.MMTz.Count);
            // Expected precision: speed keeps two places (12.3456→12.35, 80.004→80), time four
            // (1.234567→1.2346), X and Y centers two, Z center four, A_zx one (0.26→0.3), camera
            // location three (4.56789→4.568) and look point four.
            Assert.Equal(12.35f, back.MMTz[0].Sz);
            Assert.Equal(1.2346, back.MMTz[0].Tiz);
            Assert.Equal(80f, back.MMTz[1].Sz);
            ParMaz p = back.MMTz[0].Parz;
            Assert.Equal(1.23f, p.X_Center);
            Assert.Equal(2.35f, p.Y_Center);
            Assert.Equal(3.4568f, p.Z_Center);
            Assert.Equal(0.3f, p.A_zx);
            Assert.Equal(4.568f, p.X_CameraLocation);
            Assert.Equal(7.1235f, p.Z_CameraLoockPoint);
            Assert.Equal(9.88f, back.MMTz[1].Parz.X_Center);
        }

        /// <summary>
        /// Calls GetObjectData straight into a fresh SerializationInfo, with no stream, and counts
        /// the named values ParMaz writes.
        /// </summary>
        static int MemberCount(ParMaz p)
        {
            var info = new SerializationInfo(typeof(ParMaz), new FormatterConverter());
            p.GetObjectData(info, new StreamingContext());
            return info.MemberCount;
        }

        [Fact]
        public void WithoutCameraNamesTheCameraComesBackThroughTheOlderNames()
        {
            MTz sample = Sample(10f, 1, 1.5f);
            int full = MemberCount(sample.Parz);
            // bSaveCamera is static, so it affects every ParMaz in the process. The finally block
            // restores it, and the assembly attribute in Saved.cs stops other tests running in
            // parallel with it set to false.
            ParMaz.bSaveCamera = false;
            try
            {
                Assert.True(MemberCount(sample.Parz) < full);
                ParMaz p = Saved.AndLoaded(sample).Parz;
                Assert.Equal(1.5f, p.X_Center);
                Assert.Equal(0.3f, p.A_zx);
                // The camera values expected here match the full-record test, even though fewer
                // members were written.
                Assert.Equal(4.568f, p.X_CameraLocation);
                Assert.Equal(7.1235f, p.Z_CameraLoockPoint);
            }
            finally
            {
                ParMaz.bSaveCamera = true;
            }
        }

        [Fact]
        public void TwoFieldRecordGivesTheCenter()
        {
            // A hand-built record holding only the two older names, as a minimal record would
            // carry them.
            var info = new SerializationInfo(typeof(ParMaz), new FormatterConverter());
            info.AddValue("X_Pra_ZAD_Nis", 5.5f);
            info.AddValue("Y_Pra_ZAD_Nis", 6.25f);

            // The (SerializationInfo, StreamingContext) constructor is non-public, so Activator
            // needs NonPublic flags to call it the way the formatter does.
            var p = (ParMaz)Activator.CreateInstance(typeof(ParMaz), BindingFlags.Instance | BindingFlags.NonPublic,
                null, new object[] { info, new StreamingContext() }, null);

            Assert.Equal(5.5f, p.X_Center);
            Assert.Equal(6.25f, p.Y_Center);
        }
    }
}
