/*
 * Holds one track's description: names stored through STAT encoding, a track type, numeric
 * settings, coordinate bounds and a list of LinCoz lines, plus a static МассивТрасс list shared
 * across the process. The eight NonSerialized fields are not written when a track is serialized:
 * both encoded names, TiLi and the five flags. Those values only survive within a running process.
 * FullTrackzTriz extends the track with a triangle list, and its constructor copies an existing
 * FullTrackz member by member.
 */
using System;
using System.Collections.Generic;

namespace ZzzzZzz
{
    [Serializable()]
    //Трасса
    public class FullTrackz
    {
        public enum Type { Circuit, Sprint, Drift, Drag };

        /// <summary>
        /// Holds the STAT-encoded form of FName. Because it is NonSerialized, a saved track loses
        /// its name.
        /// </summary>
        [NonSerialized()]
        string pFName = "";
        [NonSerialized()]
        string pXeXe = "";

        [NonSerialized()]
        float _tiLi;
        public float TiLi { get { return _tiLi; } set { _tiLi = value; } }

        public string imaz = "";

        [NonSerialized()]
        bool _canSec;
        public bool CanSec { get { return _canSec; } set { _canSec = value; } }

        public int Nomz = 0;
        public int Krugovz = -1;// если не -1 трасса запоминает поменялась ли принадлежность трасс если да их сортирует
        public float MaxPerSrz = 101;
        public FullTrackz.Type tipz = Type.Circuit;
        public int Idenz = 0;

        [NonSerialized()]
        bool _m3D;

        public bool M3D { get { return _m3D; } set { _m3D = value; } }

        /// <summary>
        /// An empty value is stored as "" without calling STAT. A null value throws at
        /// value.Length.
        /// </summary>
        public string FName { get { return STAT.DeEnterFixed(pFName); } set { if (value.Length > 0) pFName = STAT.EnterFixed(value); else pFName = ""; } }

        public string XeXe { get { return STAT.DeEnterFixed(pXeXe); } set { if (value.Length > 0) pXeXe = STAT.EnterFixed(value); else pXeXe = ""; } }

        [NonSerialized()]
        bool _mark;

        public bool Mark { get { return _mark; } set { _mark = value; } }

        [NonSerialized()]
        bool _grass;

        public bool Grass { get { return _grass; } set { _grass = value; } }

        [NonSerialized()]
        bool _wall;

        public bool CkWall { get { return _wall; } set { _wall = value; } }

        public double MaxX = 0;
        public double MaxY = 0;
        public double MaxZ = 0;
        public double MinX = 0;
        public double MinY = 0;
        public double MinZ = 0;

        public List<LinCoz> MasKoz = new List<LinCoz>();

        /// <summary>
        /// MemberwiseClone is shallow, so the copy shares the MasKoz list and its LinCoz objects
        /// with the original.
        /// </summary>
        public FullTrackz Clone { get { return (FullTrackz)this.MemberwiseClone(); } }


        /// Базовый массив трасс расчетный ////////////////////////////////////////////
        public static List<FullTrackz> МассивТрасс = new List<FullTrackz>();


        public float ДлинаТрассых10=-1;//Длина трассы в 10 раз увелиенная
    }

    [Serializable()]
    //Трасса
    public class FullTrackzTriz : FullTrackz
    {
        public double MaxPercDiff;

        public List<TrPointsTriangle> Triangles = new List<TrPointsTriangle>();//Треугольники для вычисления процента, 0-я точка - базовая, она сравнивается с остальными

        /// <summary>
        /// Starts with an empty Triangles list and a MaxPercDiff of 0.
        /// </summary>
        public FullTrackzTriz(FullTrackz ftz)
        {
            CanSec = ftz.CanSec;
            CkWall = ftz.CkWall;
            // FName and XeXe go through the source's getters and this object's setters, so they
            // are decoded and then encoded again.
            FName = ftz.FName;
            Grass = ftz.Grass;
            Idenz = ftz.Idenz;
            imaz = ftz.imaz;
            Krugovz = ftz.Krugovz;
            M3D = ftz.M3D;
            Mark = ftz.Mark;
            // Only the list reference is copied, so both tracks share the same LinCoz lines.
            MasKoz = ftz.MasKoz;
            MaxPerSrz = ftz.MaxPerSrz;
            MaxX = ftz.MaxX;
            MaxY = ftz.MaxY;
            MaxZ = ftz.MaxZ;
            MinX = ftz.MinX;
            MinY = ftz.MinY;
            MinZ = ftz.MinZ;
            Nomz = ftz.Nomz;
            TiLi = ftz.TiLi;
            tipz = ftz.tipz;
            XeXe = ftz.XeXe;
            ДлинаТрассых10 = ftz.ДлинаТрассых10;
        }
    }
}
