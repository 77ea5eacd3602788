/*
 * TememetriaTrack holds telemetry for one track run: three HLz laps, a list of lap telemetries,
 * STAT-encoded user strings and the run type. Setting the run type also sets whether the run is
 * judged by time or by points. Static lists and ТекущаяТелеметрия hold telemetry shared across the
 * process.
 */
using System;
using System.Collections.Generic;

namespace ZzzzZzz
{
    [Serializable()]
    public class TememetriaTrack
    {
        public enum TmType { Unknown, Race, TimeAttack, Drift, Drag }
        public enum TmTypeR { Unknown, ByTime, ByPts }

        TmType _tipz;
        TmTypeR _tipRz;

        public string Comment = "";
        public int Трасса = -1; //Трасса
        public Машины Машина;

        public double  BestTime = 359999.999;
        public double TotalTime = 359999.999;

        public bool БезРучника;

        public string Шuserid = "";
        public string ШuserNick = "";

        public HLz ЛучшийКруг = new HLz(); //Если пустое при сохранении заменяет все на текущий круг
        public HLz ТекущийКруг = new HLz();//Обновляется в начале круга, последние записи (текущего честного круга(Времени не может не быть и телеметрия не пустая))

        public HLz ПервыйКруг = new HLz();

        public int Круг;

        /// <summary>
        /// Setting Tipz is the only way to change TipRz. Race, TimeAttack and Drag give ByTime,
        /// Drift gives ByPts, and any other value gives Unknown. Both start as Unknown.
        /// </summary>
        public TmType Tipz { get { return _tipz; } set { _tipz = value; switch (value) { case TmType.Race: case TmType.TimeAttack: case TmType.Drag: TipRz = TmTypeR.ByTime; break; case TmType.Drift: TipRz = TmTypeR.ByPts; break; default: TipRz = TmTypeR.Unknown; break; } } }
        public TmTypeR TipRz { get { return _tipRz; } private set { _tipRz = value; } }

        /// <summary>
        /// Exceptions from STAT, or from a null value at value.Length, are caught. In that case the
        /// getter returns "" and the setter stores "".
        /// </summary>
        public string userid { get { try { return STAT.DeEnterFixed(Шuserid); } catch { return ""; } } set { try { if (value.Length > 0)Шuserid = STAT.EnterFixed(value); else Шuserid = ""; } catch { Шuserid = ""; } } }
        public string userNick { get { try { return STAT.DeEnterFixed(ШuserNick); } catch { return ""; } } set { try { if (value.Length > 0)ШuserNick = STAT.EnterFixed(value); else ШuserNick = ""; } catch { ШuserNick = ""; } } }

        /// <summary>
        /// Not written when the object is serialized.
        /// </summary>
        [NonSerialized()]
        public List<HLz> МассивТелеметрийКругов = new List<HLz>();

        /// <summary>
        /// Shallow copy: the clone shares the three HLz laps, Машина and МассивТелеметрийКругов
        /// with the original.
        /// </summary>
        public  TememetriaTrack Clone { get { return (TememetriaTrack)this.MemberwiseClone(); } }


        //буфферные телеметрии только для записи
        public static List<TememetriaTrack> МассивТелеметрийТрасс = new List<TememetriaTrack>();

        public static List<TememetriaTrack> МассивТелеметрийТрасс_1 = new List<TememetriaTrack>();


        //Только для чтения !
        public static List<TememetriaTrack> МассивТелеметрийТрасс_2 = new List<TememetriaTrack>();


        //Инфа вообще ни разу не перемеренная
         public static TememetriaTrack ТекущаяТелеметрия = new TememetriaTrack();
    }
}
