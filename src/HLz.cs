/*
 * Defines the serializable records behind lap telemetry. HLz holds per-lap settings and two lists
 * of MTz samples, and each MTz carries one sample plus its own ParMaz. MTz rounds its values in
 * place just before it is written. ParMaz writes and reads its own record through ISerializable
 * and picks what to read from the record's member count, so GetObjectData and ReadByMemberCount
 * must agree on member order. The ParMaz center getters fall back to the X/Y/Z_Pra_ZAD_Nis values
 * when the center and both matching Lev fields are zero, which covers the short records read by
 * the constructor.
 */
using System;
using System.Collections.Generic;

namespace ZzzzZzz
{
    [Serializable()]
    public class HLz
    {
        bool _NoCutNoWallRideRules = false;
        public bool NoCutNoWallRideRules
        {
            get { return _NoCutNoWallRideRules; }
            set { _NoCutNoWallRideRules = value; }
        }


        /// <summary>
        /// MemberwiseClone is shallow. The copy shares the MMTz and MMTz0 lists, the Casz array and
        /// the Caz reference, so a change made to one of them through either object shows in both.
        /// </summary>
        public HLz Clone { get { return (HLz)this.MemberwiseClone(); } }


        public string Comment = "";
        public string AddInfo = "";

        public List<MTz> MMTz = new List<MTz>();
        public List<MTz> MMTz0 = new List<MTz>();

        /// <summary>
        /// Starts at 359999.999, the same start value used by TememetriaTrack.BestTime,
        /// TememetriaTrack.TotalTime and Результат.ОбщееВремя1.
        /// </summary>
        public double Tiz = 359999.999;
        /// <summary>
        /// Each new HLz allocates its own 184-byte array filled with zeros.
        /// </summary>
        public Byte[] Casz = new Byte[184];

        public int Коробка = 0;

        /// <summary>
        /// Backing field for iCarUpgLvl. The property adds no checks, so any int is accepted.
        /// </summary>
        int iCarUpgLvl1 = 0;
        public int iCarUpgLvl { get { return iCarUpgLvl1; } set { iCarUpgLvl1 = value; } }

        public int iHandlingModel = 0;

        /// <summary>
        /// These seven properties read and write the private fields declared below them. C# allows
        /// a member to be used before it is declared in a class, and none of the properties checks
        /// its range.
        /// </summary>
        public int iHelpHandling { get { return iHelpHandling1; } set { iHelpHandling1 = value; } }
        public int iHelpBraking { get { return iHelpBraking1; } set { iHelpBraking1 = value; } }
        public int iHelpStabil { get { return iHelpStabil1; } set { iHelpStabil1 = value; } }
        public int iHelpABS { get { return iHelpABS1; } set { iHelpABS1 = value; } }
        public int iHelpTrackControl { get { return iHelpTrackControl1; } set { iHelpTrackControl1 = value; } }
        public int iHelpTraektory { get { return iHelpTraektory1; } set { iHelpTraektory1 = value; } }
        public int iHelpAutoClutch { get { return iHelpAutoClutch1; } set { iHelpAutoClutch1 = value; } }

        int iHelpHandling1 = 0;
        int iHelpBraking1 = 0;
        int iHelpStabil1 = 0;
        int iHelpABS1 = 0;
        int iHelpTrackControl1 = 0;
        int iHelpTraektory1 = 0;
        int iHelpAutoClutch1 = 0;

        public int iWheelDeathSpace = 0;

        public int iWheelAngle = 0;
        public int iWheelAngleDrift = 0;
        public int iDamages = 0;

        public int iWheelSensiv = 100;
        public int iWheelSensivOnSpeed = 1;
        public int iWheelSensivOnSpeedDrift = 1;

        public bool КругОкончен = false;
        /// <summary>
        /// Stays null until something assigns it.
        /// </summary>
        public Машины Caz;

        //[OpponentSetup]
        public double MaSz = 0; //скорость
        public double MaOz = 0; //прогресс
        public int MaPz = 0; //позиция
        public int LNz = 0; //ОбщееКолКругов


        public double MaxX = 0;
        public double MaxY = 0;
        public double MaxZ = 0;
        public double MinX = 0;
        public double MinY = 0;
        public double MinZ = 0;


        public double StPLz = 0;
        public double TiStaLz = 0;
    }

    /// <summary>
    /// Holds one telemetry sample. Float and double fields are written after the rounding done in
    /// OnSerializing, int fields are written as they are, and Parz is written by ParMaz's own
    /// ISerializable code.
    /// </summary>
    [Serializable()]
    public class MTz
    {
        public float MLz = 0;
        public float PrLz = 0;
        public float Sz = 0;
        public float Oz = 0;
        public float OKz = 0;
        public int PTSz = 0;

        public int Pez = 0; //педаль
        public int Pus = 0;
        public int HPz = 0; //Ручник

        public int Spinz = 0;

        public float Niz = 0;
        public float Spiz = 0;
        public double TiPstz = 0;
        public double Tiz = 0;
        public double TiRz = 0;

        //Доп инфо для работы апгрейда///////////////////////////////////////////
        public float UprThrz = 0;//ПРЫДКОСТЬ
        public float UprBraz = 0;//ТОРМОЗА
        public float UprHBrz = 0;  //ТОРМОЗА
        public float UprWhez = 0;//УПРАВЛЕНИЕ
        public float UprScez = 0;//СЦЕПЛЕНИЕ
        public float UprNitz = 0;//НИТРО


        /// <summary>
        /// The formatter calls this before writing the object, and it rounds the fields in place.
        /// After a save, the live sample therefore also holds the rounded values. Example: Sz =
        /// 123.4567f becomes 123.46f, and Tiz = 1.234567 becomes 1.2346. MLz, PrLz, OKz and TiPstz
        /// are left unrounded.
        /// </summary>
        [System.Runtime.Serialization.OnSerializing]
        private void OnSerializing(System.Runtime.Serialization.StreamingContext context)
        {
            Sz = (float)Math.Round(Sz, 2);
            Oz = (float)Math.Round(Oz, 2);
            Niz = (float)Math.Round(Niz, 2);
            Spiz = (float)Math.Round(Spiz, 2);
            // The two time fields keep four decimals instead of two.
            Tiz = Math.Round(Tiz, 4);
            TiRz = Math.Round(TiRz, 4);

            UprThrz = (float)Math.Round(UprThrz, 2);
            UprBraz = (float)Math.Round(UprBraz, 2);
            UprHBrz = (float)Math.Round(UprHBrz, 2);
            UprWhez = (float)Math.Round(UprWhez, 2);
            UprScez = (float)Math.Round(UprScez, 2);
            UprNitz = (float)Math.Round(UprNitz, 2);
        }



        /// <summary>
        /// Each MTz creates its own ParMaz, so each sample carries its own center, angle and camera
        /// values.
        /// </summary>
        public ParMaz Parz = new ParMaz();
    }

    /// <summary>
    /// Because ParMaz implements ISerializable, the formatter uses GetObjectData and the private
    /// SerializationInfo constructor below instead of reading fields by reflection. The
    /// NonSerialized and OptionalField marks on the fields therefore don't decide what is written.
    /// </summary>
    [Serializable()]
    public class ParMaz : System.Runtime.Serialization.ISerializable
    {
        //Центр оббьема честъм

        [System.Runtime.Serialization.OptionalField()]
        public float X_Pra_ZAD_Nis = 0;
        [System.Runtime.Serialization.OptionalField()]
        public float Y_Pra_ZAD_Nis = 0;
        /// <summary>
        /// Neither deserialization path sets Z_Pra_ZAD_Nis or any Lev/Per/Ver field below, so after
        /// a load they hold 0 unless code assigns them.
        /// </summary>
        [NonSerialized()]
        public float Z_Pra_ZAD_Nis = 0;

        [NonSerialized()]
        public float X_Lev_ZAD_Nis = 0;
        [NonSerialized()]
        public float Y_Lev_ZAD_Nis = 0;
        [NonSerialized()]
        public float Z_Lev_ZAD_Nis = 0;

        [NonSerialized()]
        public float X_Pra_Per_Nis = 0;
        [NonSerialized()]
        public float Y_Pra_Per_Nis = 0;
        [NonSerialized()]
        public float Z_Pra_Per_Nis = 0;

        [NonSerialized()]
        public float X_Lev_Per_Nis = 0;
        [NonSerialized()]
        public float Y_Lev_Per_Nis = 0;
        [NonSerialized()]
        public float Z_Lev_Per_Nis = 0;

        //Центр машины

        [NonSerialized()]
        public float X_Pra_ZAD_Ver = 0;
        [NonSerialized()]
        public float Y_Pra_ZAD_Ver = 0;
        [NonSerialized()]
        public float Z_Pra_ZAD_Ver = 0;

        [NonSerialized()]
        public float X_Lev_ZAD_Ver = 0;
        [NonSerialized()]
        public float Y_Lev_ZAD_Ver = 0;
        [NonSerialized()]
        public float Z_Lev_ZAD_Ver = 0;

        [NonSerialized()]
        public float X_Pra_Per_Ver = 0;
        [NonSerialized()]
        public float Y_Pra_Per_Ver = 0;
        [NonSerialized()]
        public float Z_Pra_Per_Ver = 0;

        [NonSerialized()]
        public float X_Lev_Per_Ver = 0;
        [NonSerialized()]
        public float Y_Lev_Per_Ver = 0;
        [NonSerialized()]
        public float Z_Lev_Per_Ver = 0;





        /// <summary>
        /// ReadByMemberCount fills these three from records of five or more members. The public
        /// getters may still replace a zero with the matching Pra_ZAD_Nis value.
        /// </summary>
        [System.Runtime.Serialization.OptionalField()]
        float _X_Center = 0;
        [System.Runtime.Serialization.OptionalField()]
        float _Y_Center = 0;
        [System.Runtime.Serialization.OptionalField()]
        float _Z_Center = 0;

        /// <summary>
        /// These fields are never read back into themselves. GetObjectData writes camera values
        /// under the Cen_Nis names, and ReadByMemberCount loads those names into the camera fields.
        /// </summary>
        [System.Runtime.Serialization.OptionalField()]
        public float X_Pra_Cen_Nis = 0;
        [System.Runtime.Serialization.OptionalField()]
        public float Y_Pra_Cen_Nis = 0;
        [System.Runtime.Serialization.OptionalField()]
        public float Z_Pra_Cen_Nis = 0;

        [System.Runtime.Serialization.OptionalField()]
        public float X_Lev_Cen_Nis = 0;
        [System.Runtime.Serialization.OptionalField()]
        public float Y_Lev_Cen_Nis = 0;
        [System.Runtime.Serialization.OptionalField()]
        public float Z_Lev_Cen_Nis = 0;


        [System.Runtime.Serialization.OptionalField()]
        float _A_zx = 0;
        [System.Runtime.Serialization.OptionalField()]
        float _A_zy = 0;
        [System.Runtime.Serialization.OptionalField()]
        float _A_ro = 0;

        /// <summary>
        /// Whether the camera fields travel is decided by GetObjectData and bSaveCamera, not by
        /// attributes.
        /// </summary>
        float _X_CameraLocation = 0;
        float _Y_CameraLocation = 0;
        float _Z_CameraLocation = 0;
        float _X_CameraLoockPoint = 0;
        float _Y_CameraLoockPoint = 0;
        float _Z_CameraLoockPoint = 0;

        public float X_Center
        {
            get
            {
                // The fallback fires only when all three values are exactly 0, and it caches the
                // result in _X_Center. Example: a short record sets X_Pra_ZAD_Nis = 1.5 and leaves
                // the rest at 0, so the first read returns 1.5 and stores it. A center set to
                // exactly 0 while both Lev fields are 0 is replaced the same way.
                if (_X_Center == 0 && X_Lev_ZAD_Nis == 0 && X_Lev_Per_Nis == 0) _X_Center = X_Pra_ZAD_Nis;
                return _X_Center;
            }
            set
            {
                _X_Center = value;
            }
        }

        public float Y_Center
        {
            get
            {
                // Same fallback and caching as X_Center, for Y.
                if (_Y_Center == 0 && Y_Lev_ZAD_Nis == 0 && Y_Lev_Per_Nis == 0) _Y_Center = Y_Pra_ZAD_Nis;
                return _Y_Center;
            }
            set
            {
                _Y_Center = value;
            }
        }

        public float Z_Center
        {
            get
            {
                // Same fallback as X_Center. Z_Pra_ZAD_Nis is not set by either deserialization
                // path, though, so after a load it supplies 0 unless code assigned it.
                if (_Z_Center == 0 && Z_Lev_ZAD_Nis == 0 && Z_Lev_Per_Nis == 0) _Z_Center = Z_Pra_ZAD_Nis;
                return _Z_Center;
            }
            set
            {
                _Z_Center = value;
            }
        }

        public float A_zx
        {
            get { return _A_zx; }
            set { _A_zx = value; }
        }

        public float A_zy
        {
            get { return _A_zy; }
            set { _A_zy = value; }
        }

        public float A_ro
        {
            get { return _A_ro; }
            set { _A_ro = value; }
        }


        public float X_CameraLocation
       {
            get { return _X_CameraLocation; }
            set { _X_CameraLocation = value; }
        }

        public float Y_CameraLocation
        {
            get { return _Y_CameraLocation; }
            set { _Y_CameraLocation = value; }
        }

        public float Z_CameraLocation
        {
            get { return _Z_CameraLocation; }
            set { _Z_CameraLocation = value; }
        }

        public float X_CameraLoockPoint
        {
            get { return _X_CameraLoockPoint; }
            set { _X_CameraLoockPoint = value; }
        }

        public float Y_CameraLoockPoint
        {
            get { return _Y_CameraLoockPoint; }
            set { _Y_CameraLoockPoint = value; }
        }

        public float Z_CameraLoockPoint
        {
            get { return _Z_CameraLoockPoint; }
            set { _Z_CameraLoockPoint = value; }
        }

        /// <summary>
        /// ReadByMemberCount shifts every position by this value, because GetObjectData writes two
        /// members (X_Pra_ZAD_Nis, Y_Pra_ZAD_Nis) before _X_Center. Field initializers also run in
        /// the deserialization constructor, so the value is 2 when ReadByMemberCount uses it.
        /// </summary>
        private int possibleAddCount = 2; // количество возможных оптимальных полей

        /// <summary>
        /// Used for plain creation. Deserialization goes through the private SerializationInfo
        /// constructor instead.
        /// </summary>
        public ParMaz() { }

        /// <summary>
        /// Static, so it applies to every ParMaz serialized in the process. Switching it off writes
        /// 14 members instead of 20.
        /// </summary>
        [NonSerialized()]
        public static bool bSaveCamera = true;
        //отправляем в пакет
        public void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            // The first two members repeat the rounded centers under the names that the
            // constructor reads from records with fewer than 5 members. They are read through the
            // X_Center and Y_Center getters, so the zero fallback may fire here.
            info.AddValue("X_Pra_ZAD_Nis", (float)Math.Round(X_Center, 2));
            info.AddValue("Y_Pra_ZAD_Nis", (float)Math.Round(Y_Center, 2));


            // X and Y centers are rounded to 2 decimals and Z to 4. Example: an X_Center of
            // 0.123456 is written as 0.12.
            info.AddValue("_X_Center", (float)Math.Round(X_Center, 2));
            info.AddValue("_Y_Center", (float)Math.Round(Y_Center, 2));
            info.AddValue("_Z_Center", (float)Math.Round(Z_Center, 4));


            // Angles are rounded to one decimal, so 12.345 is written as 12.3.
            info.AddValue("_A_zx", (float)Math.Round(_A_zx, 1));
            info.AddValue("_A_zy", (float)Math.Round(_A_zy, 1));
            info.AddValue("_A_ro", (float)Math.Round(_A_ro, 1));

            // Camera location is written under the Pra_Cen_Nis names at zero-based positions 8 to
            // 10, with X and Y rounded to 3 decimals and Z to 4. ReadByMemberCount loads these
            // into the camera location.
            info.AddValue("X_Pra_Cen_Nis", (float)Math.Round(_X_CameraLocation, 3));
            info.AddValue("Y_Pra_Cen_Nis", (float)Math.Round(_Y_CameraLocation, 3));
            info.AddValue("Z_Pra_Cen_Nis", (float)Math.Round(_Z_CameraLocation, 4));

            // The look point goes under the Lev_Cen_Nis names at positions 11 to 13, which makes
            // 14 members in all.
            info.AddValue("X_Lev_Cen_Nis", (float)Math.Round(_X_CameraLoockPoint, 3));
            info.AddValue("Y_Lev_Cen_Nis", (float)Math.Round(_Y_CameraLoockPoint, 3));
            info.AddValue("Z_Lev_Cen_Nis", (float)Math.Round(_Z_CameraLoockPoint, 4));

            // Writes the same six camera values again under their own names, rounded the same way,
            // which brings the record to 20 members. Reading them back overwrites what the Cen_Nis
            // names gave with identical values.
            if (bSaveCamera)
            {
                info.AddValue("_X_CameraLocation", (float)Math.Round(_X_CameraLocation, 3));
                info.AddValue("_Y_CameraLocation", (float)Math.Round(_Y_CameraLocation, 3));
                info.AddValue("_Z_CameraLocation", (float)Math.Round(_Z_CameraLocation, 4));

                info.AddValue("_X_CameraLoockPoint", (float)Math.Round(_X_CameraLoockPoint, 3));
                info.AddValue("_Y_CameraLoockPoint", (float)Math.Round(_Y_CameraLoockPoint, 3));
                info.AddValue("_Z_CameraLoockPoint", (float)Math.Round(_Z_CameraLoockPoint, 4));
            }
        }
        //принемаем из пакета
        ParMaz(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            // A record with fewer than 5 members is read as holding only the two Pra_ZAD_Nis
            // values, and GetSingle throws SerializationException if either name is missing. All
            // other fields keep their initial values, so the center getters later fall back to
            // these two.
            if (info.MemberCount < 5)
            {
                X_Pra_ZAD_Nis = info.GetSingle("X_Pra_ZAD_Nis");
                Y_Pra_ZAD_Nis = info.GetSingle("Y_Pra_ZAD_Nis");
                return;
            }

            // Records of 5 or more members, including the 14 and 20 written by GetObjectData, are
            // read by position.
            ReadByMemberCount(info, context);
        }

        /// <summary>
        /// Each value is read only when MemberCount is above its position plus possibleAddCount
        /// minus isSaveCamera. Example: a full 20-member record passes every check. A 12-member
        /// record sets isSaveCamera to 2, so the first check becomes "&gt; 0". The last check that
        /// passes is "&gt; 11", which reads Z_Lev_Cen_Nis and stops before the _Camera* names. The
        /// conditions must stay in step with the AddValue order in GetObjectData.
        /// </summary>
        private void ReadByMemberCount(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            // Stays 0 for 14- and 20-member records. Example with 14 members: each check becomes
            // MemberCount > n + 2, so positions n = 0 to 11 are read, ending at Z_Lev_Cen_Nis. The
            // six _Camera* names, which such a record lacks, are never requested.
            int isSaveCamera = 0;

            // 6 and 12 are counts that GetObjectData itself never produces (it writes 14 or 20).
            // Any new layout must keep this test in mind.
            if (info.MemberCount == 6 || info.MemberCount == 12)
                isSaveCamera = 2;

            // A record with c members reads exactly the first c - 2 + isSaveCamera names in this
            // order, up to 18. Its members must therefore follow the GetObjectData order without
            // gaps, or GetSingle throws on a name it cannot find.
            if (info.MemberCount > possibleAddCount - isSaveCamera)
            {
                _X_Center = info.GetSingle("_X_Center");

            }
            if (info.MemberCount > 1 + possibleAddCount - isSaveCamera)
            {
                _Y_Center = info.GetSingle("_Y_Center");
            }
            if (info.MemberCount > 2 + possibleAddCount - isSaveCamera) _Z_Center = info.GetSingle("_Z_Center");


            if (info.MemberCount > 3 + possibleAddCount - isSaveCamera) _A_zx = info.GetSingle("_A_zx");
            if (info.MemberCount > 4 + possibleAddCount - isSaveCamera) _A_zy = info.GetSingle("_A_zy");
            if (info.MemberCount > 5 + possibleAddCount - isSaveCamera) _A_ro = info.GetSingle("_A_ro");


            // Camera location first comes from the Cen_Nis names. With 20 members, the
            // _CameraLocation names below read the same values again.
            if (info.MemberCount > 6 + possibleAddCount - isSaveCamera) _X_CameraLocation = info.GetSingle("X_Pra_Cen_Nis");
            if (info.MemberCount > 7 + possibleAddCount - isSaveCamera) _Y_CameraLocation = info.GetSingle("Y_Pra_Cen_Nis");
            if (info.MemberCount > 8 + possibleAddCount - isSaveCamera) _Z_CameraLocation = info.GetSingle("Z_Pra_Cen_Nis");


            if (info.MemberCount > 9 + possibleAddCount - isSaveCamera) _X_CameraLoockPoint = info.GetSingle("X_Lev_Cen_Nis");
            if (info.MemberCount > 10 + possibleAddCount - isSaveCamera) _Y_CameraLoockPoint = info.GetSingle("Y_Lev_Cen_Nis");
            if (info.MemberCount > 11 + possibleAddCount - isSaveCamera) _Z_CameraLoockPoint = info.GetSingle("Z_Lev_Cen_Nis");

            // Reached only when the record has at least 15 members and isSaveCamera is 0.
            // GetObjectData produces that only as a 20-member record.
            if (info.MemberCount > 12 + possibleAddCount - isSaveCamera) _X_CameraLocation = info.GetSingle("_X_CameraLocation");
            if (info.MemberCount > 13 + possibleAddCount - isSaveCamera) _Y_CameraLocation = info.GetSingle("_Y_CameraLocation");
            if (info.MemberCount > 14 + possibleAddCount - isSaveCamera) _Z_CameraLocation = info.GetSingle("_Z_CameraLocation");

            if (info.MemberCount > 15 + possibleAddCount - isSaveCamera) _X_CameraLoockPoint = info.GetSingle("_X_CameraLoockPoint");
            if (info.MemberCount > 16 + possibleAddCount - isSaveCamera) _Y_CameraLoockPoint = info.GetSingle("_Y_CameraLoockPoint");
            if (info.MemberCount > 17 + possibleAddCount - isSaveCamera) _Z_CameraLoockPoint = info.GetSingle("_Z_CameraLoockPoint");

        }
    }
}
