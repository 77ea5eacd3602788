/*
 * Point3D is a serializable 3D point with a lap percentage and a Used flag, and points order by
 * LapPercent. TrPointsTriangle groups three points and orders itself by the lowest lap percentage
 * among them, which it computes once and caches.
 */
using System;

namespace ZzzzZzz
{
    [Serializable()]
    public class Point3D : IComparable<Point3D>
    {
        bool _used = false;
        public bool Used { get { return _used; } set { _used = value; } }
        public double X, Y, Z;
        float _LapPercent;
        public float LapPercent { get { return _LapPercent; } set { _LapPercent = value; } }

        /// <summary>
        /// With this constructor, LapPercent stays 0 and Used stays false.
        /// </summary>
        public Point3D(double X, double Y, double Z)
        {
            this.X = X;
            this.Y = Y;
            this.Z = Z;
        }
        public Point3D(double X, double Y, double Z, float LapPercent)
        {
            this.X = X;
            this.Y = Y;
            this.Z = Z;
            this.LapPercent = LapPercent;
        }
        public Point3D()
        {
            X = 0; Y = 0; Z = 0;
        }
        /// <summary>
        /// Copies all five values, so the new point doesn't change when p3d does.
        /// </summary>
        public Point3D(Point3D p3d)
        {
            X = p3d.X; Y = p3d.Y; Z = p3d.Z; LapPercent = p3d.LapPercent;
            Used = p3d.Used;
        }

        /// <summary>
        /// Sorts ascending by LapPercent, so a point at 30 comes before one at 45. Only LapPercent
        /// is compared, so two points with equal percent but different coordinates compare as 0.
        /// </summary>
        public int CompareTo(Point3D p3d)
        {
            if (p3d.LapPercent < LapPercent)
                return 1;
            else if (p3d.LapPercent == LapPercent)
                return 0;
            else
                return -1;
        }
    }

    [Serializable()]
    public class TrPointsTriangle : IComparable<TrPointsTriangle>
    {
        bool _LapPercentMinSetted = false;

        float _LapPercentMin;
        public float LapPercentMin
        {
            get
            {
                // Computed on the first read from the three points and then kept. Later changes to
                // a point's LapPercent, or replacing point1 to point3, don't update it. Example:
                // percents 10, 4 and 7 give 4.
                if (!_LapPercentMinSetted)
                {
                    _LapPercentMin = Math.Min(Math.Min(point1.LapPercent, point2.LapPercent), point3.LapPercent);
                    _LapPercentMinSetted = true;
                }
                return _LapPercentMin;
            }
            // A value set here replaces the computed minimum and is never recalculated.
            set
            {
                _LapPercentMin = value;
                _LapPercentMinSetted = true;
            }
        }
        bool _LapPercentMaxSetted = false;

        float _LapPercentMax;
        public float LapPercentMax
        {
            get
            {
                if (!_LapPercentMaxSetted)
                {
                    // Same caching as LapPercentMin, so percents 10, 4 and 7 give 10.
                    _LapPercentMax = Math.Max(Math.Max(point1.LapPercent, point2.LapPercent), point3.LapPercent);
                    _LapPercentMaxSetted = true;
                }
                return _LapPercentMax;
            }
            set
            {
                _LapPercentMax = value;
                _LapPercentMaxSetted = true;
            }
        }

        /// <summary>
        /// Each triangle starts with three separate points at the origin with LapPercent 0. Reading
        /// the min or max before the points are filled therefore caches 0.
        /// </summary>
        public Point3D point1 = new Point3D(); //бОЗОБЫЕ ТОЧКИ сначала 3
        public Point3D point2 = new Point3D();
        public Point3D point3 = new Point3D();




        /// <summary>
        /// Orders triangles by LapPercentMin.
        /// </summary>
        public int CompareTo(TrPointsTriangle other)
        {
            // Reading LapPercentMin here fills its cache on both triangles, so a sort fixes the
            // minimum of each triangle it compares.
            if (other.LapPercentMin < LapPercentMin)
                return 1;
            else if (other.LapPercentMin == LapPercentMin)
                return 0;
            else
                return -1;
        }
    }
}
