/*
 * Результат stores one race result: the track and track number kept as strings encoded through
 * STAT with the static РандПароль keys, along with times, lap results, statistics and a
 * TememetriaTrack. It also holds process-wide static lists of results. The nested LapResult keeps
 * each lap's values as strings.
 */
using System;
using System.Collections.Generic;

namespace ZzzzZzz
{
    [Serializable()]
    public class Результат
    {
        public enum Тип { Full, Best }

        public string ШТрасса = "";
        /// <summary>
        /// The getter decodes ШТрасса with the keys current at read time and parses the result with
        /// Convert.ToInt32. If РандПароль24 or РандПароль08 change after a value is stored, that
        /// value is read back with other keys. A negative value is not encoded and clears ШТрасса
        /// instead.
        /// </summary>
        public int Трасса {
            get
            {
                return Convert.ToInt32(STAT.DeEnterNonFixed(РандПароль24, РандПароль08, ШТрасса));
            }
            set
            {
                if (value >=0)
                ШТрасса = STAT.EnterNonFixed(РандПароль24, РандПароль08, value.ToString());
                else   ШТрасса =  "";
            }
        }
        public string ИмяТрассы = "";

        public string ШНомерТрассы = "";
      /// <summary>
      /// Same scheme as Трасса. The test value &gt; -1 is equivalent to value &gt;= 0.
      /// </summary>
      public int НомерТрассы {
            get
            {
                return Convert.ToInt32(STAT.DeEnterNonFixed(РандПароль24, РандПароль08, ШНомерТрассы));
            }
            set
            {
                if (value > -1)
               ШНомерТрассы = STAT.EnterNonFixed(РандПароль24, РандПароль08, value.ToString());
                else ШНомерТрассы =  "";
            }
        }
        public int НомерРезультатаВПолномСписке = -1; //устанавливается при загрузке полного файла, если = -1 то не загруженый три загрузки будет очень долгая

        /// <summary>
        /// Starts at 359999.999, as HLz.Tiz does.
        /// </summary>
        public double ОбщееВремя1 = 359999.999;
        public int КоличествоКругов     = -1;

        public int Контроллер;


        public List<LapResult> ВременаПроеханныхКруговz = new List<LapResult>();

        public string ХЕШ = "";

        public Машины Машина;

        public int BestLapNumber; // Круг с лучшим временем

        public DateTime ДатаИВремяМирек = new DateTime();
        public DateTime ДатаИВремяПолн = new DateTime();

        public Тип типРезультата = Тип.Best;
        public bool ОтправлятьМиРек = true;
        public bool ОтправлятьПолн = true;

        public bool Отправлять = true;

        public static List<Результат> СписокТекущихРезультатов = new List<Результат>();

        public static List<Результат> СписокРезультатов_0 = new List<Результат>();
        public static List<Результат> СписокРезультатов_1 = new List<Результат>();
        public static List<Результат> СписокРезультатов_2 = new List<Результат>();

        public static List<Результат> ПолныйСписокРезультатов = new List<Результат>();

        /// <summary>
        /// These keys are static, so every Результат in the process encodes and decodes with the
        /// same ones.
        /// </summary>
        public static string РандПароль08 = "12345678";
        public static string РандПароль24 = "123456789012345678901234";
        public static string РандПароль10 = "1234567890";

        /// <summary>
        /// Shallow copy: the clone shares ВременаПроеханныхКруговz, Машина and tememetriaTrack with
        /// the original.
        /// </summary>
        public Результат Clone { get { return (Результат)this.MemberwiseClone(); } }

        public double МаксСкорость;
        public double ЛучшийКруг;
        public double СреднийКруг;
        public double ПроцСтабильности;
        public double ПроцЛучшийХудшийБыстр;

        public double ХудшийБыстрКруг;
        public double ХудшийКруг;
        public double Худший_Лучший;
        public double ХудшийБыстр_Лучший;

        public int МилиКмч;
        public int PtsZ;
        public TememetriaTrack tememetriaTrack = new TememetriaTrack();



        public bool МожноОтправлятьМиРек;

        public bool МожноОтправлятьПолн;

        [Serializable()]
        public class LapResult
        {
            /// <summary>
            /// Values are stored as strings, so these two flags start as "False".
            /// </summary>
            public string bСрезаноНаПослПовороте = false.ToString();
            public string bСрезано = false.ToString();
            public string fПроцентСрезаКруга = "0";
            public string fВремяКруга = "0";
            public string fВремяСектора1 = "0";
            public string fВремяСектора2 = "0";
            public string fВремяСектора3 = "0";

            public LapResult Clone { get { return (LapResult)this.MemberwiseClone(); } }
        }
    }
}
