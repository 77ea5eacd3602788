/*
 * Checks that LinCoz.DoToz takes a Point3D, three floats, three doubles, or three floats with a
 * lap percent. It also checks that FullTrackzTriz copies a track's fields while sharing its line
 * list, and that a saved track loads with an empty FName.
 */
using System.Collections.Generic;
using Xunit;

namespace ZzzzZzz.Tests
{
    public class TrackTests
    {
        static FullTrackz Track()
        {
            var line = new LinCoz();
            line.DoToz(new Point3D(1, 2, 3));
            line.DoToz(4f, 5f, 6f);
            // The double overload keeps only float precision, so the test expects 1.1f widened to
            // double rather than 1.1.
            line.DoToz(1.1, 2.2, 3.3);
            line.DoToz(7f, 8f, 9f, 40);
            var track = new FullTrackz { FName = "Ring", XeXe = "x", Nomz = 3, tipz = FullTrackz.Type.Drift, CkWall = true, Grass = true };
            track.MasKoz.Add(line);
            return track;
        }

        [Fact]
        public void LinesTakeEachOverload()
        {
            List<Point3D> points = Track().MasKoz[0].MaToz;

            Assert.Equal(4, points.Count);
            Assert.Equal(3, points[0].Z);
            Assert.Equal(5, points[1].Y);
            Assert.Equal((double)1.1f, points[2].X);
            Assert.Equal(40f, points[3].LapPercent);
        }

        [Fact]
        public void TriangleTrackKeepsTheTrack()
        {
            FullTrackz track = Track();
            Assert.Equal("Ring", track.FName);

            var triz = new FullTrackzTriz(track);

            Assert.Equal("Ring", triz.FName);
            Assert.Equal("x", triz.XeXe);
            Assert.Equal(3, triz.Nomz);
            Assert.Equal(FullTrackz.Type.Drift, triz.tipz);
            Assert.True(triz.CkWall);
            Assert.True(triz.Grass);
            // Assert.Same shows both objects hold one list object, so a line added through either
            // one shows in both.
            Assert.Same(track.MasKoz, triz.MasKoz);
        }

        [Fact]
        public void LoadedTrackHasNoName()
        {
            FullTrackz loaded = Saved.AndLoaded(Track());

            Assert.Equal(4, loaded.MasKoz[0].MaToz.Count);
            // The name is expected to come back as "", and a triangle track built from the loaded
            // track carries that "" too.
            Assert.Equal("", loaded.FName);
            Assert.Equal("", new FullTrackzTriz(loaded).FName);
        }
    }
}
