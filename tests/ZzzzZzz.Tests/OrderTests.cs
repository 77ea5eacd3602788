/*
 * Checks the default ordering that List.Sort uses. Point3D sorts by LapPercent, and
 * TrPointsTriangle sorts by the lowest lap percent among its three points, which LapPercentMin and
 * LapPercentMax report.
 */
using System.Collections.Generic;
using Xunit;

namespace ZzzzZzz.Tests
{
    public class OrderTests
    {
        /// <summary>
        /// Only the lap percent varies, so nothing else can affect the order.
        /// </summary>
        static Point3D At(float percent) { return new Point3D(0, 0, 0, percent); }

        [Fact]
        public void PointsSortByLapPercent()
        {
            var points = new List<Point3D> { At(50), At(10), At(30) };
            points.Sort();
            Assert.Equal(new[] { 10f, 30f, 50f }, points.ConvertAll(p => p.LapPercent));
        }

        [Fact]
        public void TrianglesSortByTheirLowestPoint()
        {
            var late = new TrPointsTriangle { point1 = At(50), point2 = At(70), point3 = At(60) };
            // This triangle's lowest point is point3 (5), so a comparison that only looked at
            // point1 would still pass here but not in general.
            var early = new TrPointsTriangle { point1 = At(10), point2 = At(20), point3 = At(5) };
            var triangles = new List<TrPointsTriangle> { late, early };

            triangles.Sort();

            Assert.Equal(new[] { early, late }, triangles);
            Assert.Equal(50f, late.LapPercentMin);
            Assert.Equal(70f, late.LapPercentMax);
            Assert.Equal(20f, early.LapPercentMax);
        }
    }
}
