/*
 * LinCoz is a serializable line of Point3D points with a color and links to next lines, filled
 * through the DoToz overloads. Журнал holds static log state, Событие holds three string lists,
 * and Слова and Машины have no members of their own.
 */
using System.Collections.Generic;
using System;
using System.Drawing;

namespace ZzzzZzz
{
    [Serializable()]
    public class LinCoz
    {
        public int NubmerFromRicht;

        public bool NoShowLineIn2D = false;

        public void DoToz(Point3D p3d) { MaToz.Add(p3d); }

        public void DoToz(float X, float Y, float Z) { MaToz.Add(new Point3D(X, Y, Z)); }
        /// <summary>
        /// X, Y and Z are cast to float before being stored as double, so 0.1 is kept as
        /// 0.100000001490116.
        /// </summary>
        public void DoToz(double X, double Y, double Z) { MaToz.Add(new Point3D((float)X, (float)Y, (float)Z)); }

        /// <summary>
        /// LapPercent arrives as an int and is stored as a float.
        /// </summary>
        public void DoToz(float X, float Y, float Z, int LapPercent) { MaToz.Add(new Point3D(X, Y, Z, LapPercent)); }

        public List<Point3D> MaToz = new List<Point3D>();

        public Color color = Color.DarkGray;

        public int NextNubmer = -1; //сначала 1
        public int NextNubmerFromRicht = -1;//сначала 3 или 1??

        public bool UseNext = true;
    }

    [Serializable()]
    public class Журнал
    {
        public static System.Drawing.Image Скриншот;

        public Журнал() { }

        public static Событие Се = new Событие();
        /// <summary>
        /// Set once, as a long time string, when Журнал's static fields are initialized, and not
        /// refreshed afterwards.
        /// </summary>
        [NonSerialized()]
        public static string TimeNOWstr = DateTime.Now.ToLongTimeString();

        [NonSerialized()]
        public static bool Debug = false;
    }

    [Serializable()]
    public class Событие
    {
        public List<string> СписокЕвентов = new List<string>();

        public List<string> СписокОшибок = new List<string>();

        public List<string> СписокМоментов = new List<string>();

        public Событие() { }
    }

    [Serializable()]
    public class Слова
    {
        public Слова() { }
    }

    [Serializable()]
    public class Машины
    {
        public Машины() { }
    }
}
