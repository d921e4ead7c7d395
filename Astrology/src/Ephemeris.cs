/*
 * Computes, for one moment and place, a set of localized display strings and four boolean flags.
 * The strings cover sidereal longitudes, lunar-day quantities, the times at which signs and stars
 * change, and divisions of the day and night counted from sunrise and sunset. The constructor does
 * all the work in one pass: it builds a Planets calculator with the Lahiri ayanamsa, takes the
 * main longitudes once, reads label text through SqlData with the language code appended to "HED"
 * or "NAK", and fills the public fields. The private helpers share the Plan, DataConnString,
 * Language and RasiStr fields, so the constructor sets these before calling any helper. In the
 * text, '?' separates a label from its value and '|' separates rows.
 */
using System;
using System.Collections.Generic;

namespace Astrology
{
    /// <summary>
    /// Every public field is written once by the constructor and nothing recomputes it later, so a
    /// different moment, place or language needs a new instance.
    /// </summary>
    public class Ephemeris
    {
        /// <summary>
        /// Each of these strings holds a label, a '?' and then the value text. Several of them hold
        /// more than one such pair, separated by '|'.
        /// </summary>
        public string Star, Thithi, Karanam, nYoga;
        /// <summary>
        /// Planet rows from Sun0 to sKethu are built the same way: label, sign and degree, star
        /// name, then '?' and the start and end times of the current sign.
        /// </summary>
        public string Day, ReportHead, Lagnam, Sun0, Sun1, Moon, Moon1, Mars, Mercury, Jupitar, Venus, Saturn, sRahu, sKethu;
        /// <summary>
        /// Day-division tables and satellite rows. KalaHora starts with the SnakeHead result, and
        /// the hora list is appended to it later in the constructor.
        /// </summary>
        public string PlanetRiseTimes, KalaHora, GulikanSat, YamaSukranSat, YamakandanSat, ArdhaPraharaSat, MrithuSat, PridhiSat, KalanSat;
        public string RahuKal, DayLengthStr, MidNoonStr, AbhigithMuhoortam, VishaTime, AmruthaTime, UshnaShikaTime, DethDefects;
        public string MuhoorthaTime, Dhuma, Vyathipataha, Pariveksha, Indhrachapa, Upakethu, Agadithyan, BhodhodhayaTime, RithuKalodhyam;
        /// <summary>
        /// The Spudam fields and Ekargalam show derived points as sign and degree. TamilKarinalStr
        /// and VaastuGodStr depend on the converted calendar date.
        /// </summary>
        public string BhaghyatharaSpudam, BheejaSpudam, ShethraSpudam, SanthanSpudam, KunnaSpudam, Ekargalam, TamilKarinalStr, VaastuGodStr;
        /// <summary>
        /// Each flag starts false and is set true when its check in the constructor matches.
        /// KariNall can be raised by either of two separate checks.
        /// </summary>
        public bool SnakeHead = false, KariNall = false, PindaNool = false, VasuPanchakam = false;
        /// <summary>
        /// Both are read by every lookup. The language code is appended to "HED" or "NAK" so that
        /// the same keys return text in the chosen language.
        /// </summary>
        string DataConnString, Language;

        /// <summary>
        /// Holds the twelve sign names in order, loaded in the constructor through the "RASI" group
        /// lookup. A sign number n from 1 to 12 is read as RasiStr[n - 1]. ThithiDagdhaSoonyaRasi
        /// and GetSunRiseSet index this list directly, so it must be filled before they run.
        /// </summary>
        List<string> RasiStr = new List<string>();

        /// <summary>
        /// Ephemeris calculator shared by the constructor and every search helper. It is built with
        /// the given location and the Lahiri ayanamsa, so every longitude in this class is in that
        /// frame.
        /// </summary>
        Planets Plan;

        /// <summary>
        /// BirTime is the moment examined, Location feeds the Planets calculator and Lan is the
        /// language code. The body runs top to bottom in this order: longitudes, lunar-day flags
        /// and rows, day divisions from sunrise and sunset, derived points, then one row per
        /// planet. Later rows reuse mTh, sTh, lagnaLon, marsLon, j and v instead of recomputing
        /// them.
        /// </summary>
        public Ephemeris(DateTime BirTime, LatLonLoc Location, string Lan)
        {
            // Read before anything else, because every SqlData call below and in the helpers
            // passes it.
            DataConnString = Miscellaneous.GetSQLiteProphetURI();


            // Stored before the first lookup, because the helpers read this field rather than Lan.
            Language = Lan;
            double mTh, rahuLon, sTh, kethuLon, lagnaLon, marsLon, j, v;
            DateTime sr;
            int PSnum;
            string str;
            // Created before any longitude is taken. The search helpers call this same instance
            // many times in their stepping loops.
            Plan = new Planets(Location, Ayanamsa.Lahiri);
            // The return value is the Moon.
            mTh = Plan.MoonRahuKethu(BirTime, out rahuLon, out kethuLon);
            sTh = Plan.Sun(BirTime);

            // Longitudes for Lagnam, Mars, Jupitar and Venus are taken once here. Mercury and
            // Saturn are computed later, where their rows are built.
            lagnaLon = Plan.Lagnam(BirTime);
            marsLon = Plan.Mars(BirTime);
            j = Plan.Jupitar(BirTime);
            v = Plan.Venus(BirTime);
            // x carries the numeric indices (star, pada, thithi, yoga and their nazika parts) that
            // drive the checks below. s carries the matching localized names that go into the
            // text.
            Panchaga x = Plan.Panchanga(sTh, mTh);
            PanchagaString s = Horoscope.PanchangaStr(x, Language);
            RasiStr = SqlData.GetSqlDataGroupLite(DataConnString, "HeadStrings", "HED" + Language, "IdStr", "RASI", 1, 12);
            // Two section headings: entry 0 opens the satellite block in KalanSat, and entry 1
            // opens the Lagnam row.
            List<string> PlnPosStr = SqlData.GetSqlDataGroupLite(DataConnString, "HeadStrings", "HED" + Language, "IdStr", "Ephe", 11, 12);
            // Unit label printed after every nazika:vinazika pair in the Star, Thithi, Karanam and
            // nYoga rows.
            string NazikaStr = SqlData.GetSqlDataLite(DataConnString, "HeadStrings", "HED" + Language, "IdStr", "T1");

            // Every day division below uses this sunrise and sunset. When BirTime falls before
            // sunrise, the helpers move it one day forward so that it lands inside the night that
            // starts at this sunset.
            sr = Plan.SunRise(BirTime);
            DateTime DaySet = Plan.SunSet(BirTime);


            // The SnakeHead text splits on '?' into a label, a positive text and a negative text.
            // The positive text is chosen only when the yoga index and the star index are both 16
            // and the pada is 3 or more.
            string[] s1 = SqlData.GetSqlDataLite(DataConnString, "HeadStrings", "HED" + Language, "IdStr", "SnakeHead").Split('?');
            if (x.NithayYoga == 16 && x.Star == 16 && x.StarPada > 2)
            {
                SnakeHead = true;
                KalaHora = s1[0] + "?" + s1[1];
            }
            else
                KalaHora = s1[0] + "?" + s1[2];
            // The yoga name, star name and pada follow as the values the check used. The closing
            // '|' ends the row so that more text can be appended later.
            KalaHora = KalaHora + ". " + s.NithayYoga + ". " + s.Star + ";";
            KalaHora = KalaHora + " " + s.StarPada + "|";

            // DethDefects gathers several rows, each ending in '|'. It is reset here because the
            // rows below are appended to it in a fixed order.
            DethDefects = "";
            s1[0] = SqlData.GetSqlDataLite(DataConnString, "HeadStrings", "HED" + Language, "IdStr", "PindaNool");
            // PindaNool is raised when the moon's star index is one of nine values: 1, 2, 5, 8,
            // 10, 17, 18, 19 or 24.
            if (x.Star == 1 || x.Star == 2 || x.Star == 5 || x.Star == 8 || x.Star == 10 || x.Star == 17 || x.Star == 18 || x.Star == 19 || x.Star == 24)
            {
                PindaNool = true;
                DethDefects = s1[0] + "?" + s1[1];
            }
            else
                DethDefects = s1[0] + "?" + s1[2];
            DethDefects = DethDefects + ". " + s.Star + "|";

            s1[0] = SqlData.GetSqlDataLite(DataConnString, "HeadStrings", "HED" + Language, "IdStr", "VasuPanchakam");
            // VasuPanchakam covers star 22 from pada 3 onward and every star index above 22. For
            // example, star 22 pada 2 takes the negative text, while star 23 pada 1 takes the
            // positive text.
            if (x.Star == 22 && x.StarPada > 2)
            {
                VasuPanchakam = true;
                DethDefects = DethDefects + s1[0] + "?" + s1[1];
            }
            else if (x.Star > 22)
            {
                VasuPanchakam = true;
                DethDefects = DethDefects + s1[0] + "?" + s1[1];
            }
            else
                DethDefects = DethDefects + s1[0] + "?" + s1[2];
            // Unlike the earlier rows, this one also prints the pada number after the star name.
            DethDefects = DethDefects + ". " + s.Star + " - " + x.StarPada.ToString() + "|";

            // Sign number 1..12 of the ascendant. For example, 95 degrees gives (int)(95/30)+1 =
            // 4. This value feeds the fixed-sign tests below and indexes RasiStr as PSnum - 1.
            PSnum = (int)(lagnaLon / 30) + 1;

            s1[0] = SqlData.GetSqlDataLite(DataConnString, "HeadStrings", "HED" + Language, "IdStr", "KariNall");
            // KariNall needs all three conditions: RasiType.IsSthiraRasi accepts the ascendant
            // sign, the star index is in the listed set, and the thithi index is in the listed
            // set.
            if (RasiType.IsSthiraRasi(PSnum) == true
                && (x.Star == 6 || x.Star == 15 || x.Star == 11 || x.Star == 20 || x.Star == 25 || x.Star == 26 || x.Star == 3)
                && (x.Thithi == 3 || x.Thithi == 7 || x.Thithi == 8 || x.Thithi == 13 || x.Thithi == 14 || x.Thithi == 18 || x.Thithi == 22 || x.Thithi == 23 || x.Thithi == 28 || x.Thithi == 29))
            {
                KariNall = true;
                DethDefects = DethDefects + s1[0] + "?" + s1[1];
            }
            else
                DethDefects = DethDefects + s1[0] + "?" + s1[2];
            // The row shows the ascendant sign, star and thithi names that the test used.
            DethDefects = DethDefects + ". " + RasiStr[PSnum - 1] + "," + s.Star + "," + s.Thithi + "|";

            s1[0] = SqlData.GetSqlDataLite(DataConnString, "HeadStrings", "HED" + Language, "IdStr", "BaliStar");
            // Same three-part test as above, under the BaliStar key, with a different star list
            // and thithi list. Its row is appended right after the KariNall row.
            if (RasiType.IsSthiraRasi(PSnum) == true
                && (x.Star == 3 || x.Star == 6 || x.Star == 11 || x.Star == 13 || x.Star == 15 || x.Star == 17 || x.Star == 21 || x.Star == 22 || x.Star == 26 || x.Star == 26)
                && (x.Thithi == 3 || x.Thithi == 7 || x.Thithi == 8 || x.Thithi == 13 || x.Thithi == 18 || x.Thithi == 22 || x.Thithi == 23 || x.Thithi == 28 || x.Thithi == 29))
            {
                KariNall = true;
                DethDefects = DethDefects + s1[0] + "?" + s1[1];
            }
            else
                DethDefects = DethDefects + s1[0] + "?" + s1[2];
            DethDefects = DethDefects + ". " + RasiStr[PSnum - 1] + "," + s.Star + "," + s.Thithi + "|";

            // The sun's star index is (int)(3*sTh/40), in the range 0..26. For example, sTh = 100
            // gives 300/40 = 7.5, so index 7. Planets.IsAkamNaal receives it together with the
            // moon's star index.
            s1 = SqlData.GetSqlDataLite(DataConnString, "HeadStrings", "HED" + Language, "IdStr", "AkaNalPuraNal").Split('?');
            if (Planets.IsAkamNaal(x.Star, (int)(((3 * sTh) / 40))) == true)
                DethDefects = DethDefects + s1[0] + "?" + s1[1];
            else
                DethDefects = DethDefects + s1[0] + "?" + s1[2];

            // Star names are looked up by the key "S" plus the 0-based index. So this row prints
            // the name for the same sun index passed to IsAkamNaal, followed by the moon's star
            // name.
            DethDefects = DethDefects + ". " + SqlData.GetSqlDataLite(DataConnString, "NAKSHATRA", "NAK" + Language, "IdStr", "S" + ((int)((3 * sTh) / 40)).ToString()) + " : " + s.Star + "|";

            // The Day row is the PG16 label followed by the week day, date, time and other
            // calendar parts of the converted date.
            Day = SqlData.GetSqlDataLite(DataConnString, "HeadStrings", "HED" + Language, "IdStr", "PG16") + "?";
            // The converted month and date drive IsTamilKariNal and GetVaasthuGodStatusStr, so md
            // must exist before those calls.
            MalDateTime md = Plan.EngDateToMalayalam(BirTime);
            MalDateTimeString mt = Horoscope.MalDateTimeStr(md, Language);
            Day = Day + mt.Week + ", " + mt.Date + ", " + mt.Time + ", " + mt.Rethu + ", " + mt.Ayanam + ", " + mt.Kalidhinam;
            DateTime dts, dte;

            // Dir 1 steps backward to the start of the moon's current star, and Dir -1 steps
            // forward to its end. The DateTime values are kept because GetVishaAmrthaUshnaTime
            // measures its windows from them.
            dts = GetStarRiseSet(BirTime, 1);
            dte = GetStarRiseSet(BirTime, -1);
            // The Star row prints the start and end as full date and time, then the star name,
            // pada and nazika parts.
            Star = s.StarHD + "?" + dts.ToString("dd-MM-yyyy hh:mm:ss tt") + " To " + dte.ToString("dd-MM-yyyy hh:mm:ss tt") + ", " + s.Star;
            Star = Star + ", " + s.StarPada + ", " + x.StarNazika + ":" + x.StarVnazika + " " + NazikaStr + ", ";
            // This text splits into at least four parts: label, positive text, negative text, and
            // an extra note that is printed only in the negative case.
            s1 = SqlData.GetSqlDataLite(DataConnString, "HeadStrings", "HED" + Language, "IdStr", "TmlKariNal").Split('?');
            if (IsTamilKariNal(md) == true)
                TamilKarinalStr = s1[0] + "?" + s1[1] + "(" + mt.Date + ")";
            else
                TamilKarinalStr = s1[0] + "?" + s1[2] + "(" + mt.Date + ") - " + s1[3];
            VaastuGodStr = GetVaasthuGodStatusStr(sr, md, mt);

            // Elongation of the moon from the sun. PSnum then gives its sign; for example, 200
            // degrees is sign 7, with 20 degrees printed as the remainder.
            double mnu = Planets.NormalizeDegree(mTh - sTh);
            PSnum = (int)(mnu / 30) + 1;

            // Thithi start and end times come from GetThithiRiseSet, searching backward with Dir 1
            // and forward with Dir -1.
            Thithi = s.ThithiHD + "?" + GetThithiRiseSet(BirTime, 1) + " To " + GetThithiRiseSet(BirTime, -1) + ", ";
            Thithi = Thithi + s.Thithi + ", " + x.ThithiNazika + ":" + x.ThithiVnazika + " " + NazikaStr + ", ";
            Thithi = Thithi + RasiStr[PSnum - 1] + " " + Planets.DegreeToString(mnu - ((PSnum - 1) * 30), true) + ", ";
            Thithi = Thithi + "|" + SqlData.GetSqlDataLite(DataConnString, "HeadStrings", "HED" + Language, "IdStr", "Bhoo5") + "?";
            // Adds, under the Bhoo5 label, the sign names that ThithiDagdhaSoonyaRasi ties to the
            // numeric thithi index.
            Thithi = Thithi + ThithiDagdhaSoonyaRasi(x.Thithi);

            Karanam = s.KaranamHD + "?" + GetKaranamRiseSet(BirTime, 1) + " To " + GetKaranamRiseSet(BirTime, -1) + ", ";
            Karanam = Karanam + s.Karanam + ", " + x.KaranamNazika + ":" + x.KaranamVnazika + " " + NazikaStr + ", ";

            // Sum of the moon and sun longitudes, printed as a sign and degree in the nYoga row.
            double mao = Planets.NormalizeDegree(mTh + sTh);
            PSnum = (int)(mao / 30) + 1;

            nYoga = s.NithayYogaHD + "?" + GetYogaRiseSet(BirTime, 1) + " To " + GetYogaRiseSet(BirTime, -1) + ", ";
            nYoga = nYoga + s.NithayYoga + ", " + x.NithyaYogaNazika + ":" + x.NithyaYogaVnazika + " " + NazikaStr + ", ";
            nYoga = nYoga + RasiStr[PSnum - 1] + " " + Planets.DegreeToString(mao - ((PSnum - 1) * 30), true) + ", ";

            // Labels from the Ephe group. Entry 0 is the report head, entry 1 prefixes RahuKal,
            // entry 10 heads the hora list, and entries 13 to 18 head the day-length, noon,
            // Abhigith and three window rows.
            List<string> DayPlnPosStr = SqlData.GetSqlDataGroupLite(DataConnString, "HeadStrings", "HED" + Language, "IdStr", "Ephe", 0, 18);

            ReportHead = DayPlnPosStr[0];
            RahuKal = DayPlnPosStr[1] + Planets.GetRahuKalam(BirTime, sr, DaySet);
            // Each of these helpers builds a '|'-separated table of day or night divisions. In the
            // division containing BirTime, an arrow and the time are appended.
            PlanetRiseTimes = GetPlanetRiseTime(BirTime, sr, DaySet);
            MuhoorthaTime = GetMuhoortaTime(BirTime, sr, DaySet);
            // GetAgadithyan depends only on the sun and moon longitudes, not on sunrise or sunset.
            Agadithyan = GetAgadithyan(sTh, mTh);
            BhodhodhayaTime = GetBhodhodhaya(BirTime, sr, DaySet);

            RithuKalodhyam = RithuKalodhyaTime(BirTime, sr);

            // Daylight length. The night is taken as 24 hours minus this value, not measured to
            // the next sunrise.
            TimeSpan sDiff = DaySet.Subtract(sr);
            // prahMid is halfway between sunrise and sunset, and praTmN is sunset plus half the
            // night. For example, sunrise 06:00 and sunset 18:30 give a 12.5 h day and prahMid
            // 12:15, then an 11.5 h night and praTmN 00:15.
            DateTime prahMid = sr.AddSeconds(sDiff.TotalSeconds / 2), praTmN = DaySet.AddSeconds((86400 - sDiff.TotalSeconds) / 2);
            // 864000000000 ticks is 24 hours, so the second value is the night length. Both values
            // print in TimeSpan's default format.
            DayLengthStr = DayPlnPosStr[13] + "?" + sDiff.ToString() + ", " + new TimeSpan(864000000000 - sDiff.Ticks).ToString();
            // MidNoonStr lists sunrise, midday, sunset and midnight, in that order.
            MidNoonStr = DayPlnPosStr[14] + "?" + sr.ToString("hh:mm:ss tt") + " - " + prahMid.ToString("hh:mm:ss tt") + " - " + DaySet.ToString("hh:mm:ss tt") + " - " + praTmN.ToString("hh:mm:ss tt");
            // The window runs from 7/15 to 8/15 of daylight. It is printed as two pieces that
            // leave out two minutes on either side of prahMid. For example, a 12 h day from 06:00
            // gives 11:36 To 11:58 and 12:02 To 12:24.
            AbhigithMuhoortam = DayPlnPosStr[15] + "?" + sr.AddSeconds(sDiff.TotalSeconds / 15 * 7).ToString("hh:mm:ss tt") + " To " + prahMid.AddMinutes(-2).ToString("hh:mm:ss tt");
            AbhigithMuhoortam = AbhigithMuhoortam + " and " + prahMid.AddMinutes(2).ToString("hh:mm:ss tt") + " To " + sr.AddSeconds(sDiff.TotalSeconds / 15 * 8).ToString("hh:mm:ss tt");
            // The result holds three pieces, each ending in '|'. The split therefore yields the
            // visha, amrutha and ushna texts at 0, 1 and 2, plus an empty trailing item.
            string[] s9 = GetVishaAmrthaUshnaTime(BirTime, x.Star, dts, dte).Split('|');
            VishaTime = DayPlnPosStr[16] + s9[0];
            AmruthaTime = DayPlnPosStr[17] + s9[1];
            UshnaShikaTime = DayPlnPosStr[18] + s9[2];


            // The hora table is appended to the SnakeHead text already stored in KalaHora.
            KalaHora = KalaHora + "|" + DayPlnPosStr[10] + "|" + GatKalaHoraX(BirTime, sr, DaySet);

            // Seven labels, one for each Plan.Satellites call below, in the same order.
            List<string> DayPlnPosStr2 = SqlData.GetSqlDataGroupLite(DataConnString, "HeadStrings", "HED" + Language, "IdStr", "PLNPOS", 50, 56);

            DateTime dsd;
            int du = 0;

            // Plan.Satellites returns a longitude, and also reports a time in dsd and a number in
            // du. Both are printed in the row before the sign and degree.
            double ST = Plan.Satellites(BirTime, (int)Satellite.Kalan, out dsd, out du);
            str = GetRasiDegree(ST);
            // KalanSat opens the block with a '|' and the first PlnPosStr heading. The other six
            // rows carry only their own label.
            KalanSat = "|" + PlnPosStr[0] + "|" + DayPlnPosStr2[0] + "(" + du.ToString() + ")?" + dsd.ToString("dd-MM-yyyy hh:mm:ss tt") + ", " + str;

            ST = Plan.Satellites(BirTime, (int)Satellite.Pridhi, out dsd, out du);
            str = GetRasiDegree(ST);
            PridhiSat = DayPlnPosStr2[1] + "(" + du.ToString() + ")?" + dsd.ToString("dd-MM-yyyy hh:mm:ss tt") + ", " + str;

            ST = Plan.Satellites(BirTime, (int)Satellite.Maranam, out dsd, out du);
            str = GetRasiDegree(ST);
            MrithuSat = DayPlnPosStr2[2] + "(" + du.ToString() + ")?" + dsd.ToString("dd-MM-yyyy hh:mm:ss tt") + ", " + str;

            ST = Plan.Satellites(BirTime, (int)Satellite.ArdhaPraharam, out dsd, out du);
            str = GetRasiDegree(ST);
            ArdhaPraharaSat = DayPlnPosStr2[3] + "(" + du.ToString() + ")?" + dsd.ToString("dd-MM-yyyy hh:mm:ss tt") + ", " + str;

            ST = Plan.Satellites(BirTime, (int)Satellite.YamaKandakam, out dsd, out du);
            str = GetRasiDegree(ST);
            YamakandanSat = DayPlnPosStr2[4] + "(" + du.ToString() + ")?" + dsd.ToString("dd-MM-yyyy hh:mm:ss tt") + ", " + str;

            ST = Plan.Satellites(BirTime, (int)Satellite.Mandi, out dsd, out du);
            str = GetRasiDegree(ST);
            YamaSukranSat = DayPlnPosStr2[5] + "(" + du.ToString() + ")?" + dsd.ToString("dd-MM-yyyy hh:mm:ss tt") + ", " + str;

            ST = Plan.Satellites(BirTime, (int)Satellite.Gulika, out dsd, out du);
            str = GetRasiDegree(ST);
            GulikanSat = DayPlnPosStr2[6] + "(" + du.ToString() + ")?" + dsd.ToString("dd-MM-yyyy hh:mm:ss tt") + ", " + str;

            // Five labels for the chained points Dhuma, Vyathipataha, Pariveksha, Indhrachapa and
            // Upakethu.
            DayPlnPosStr2 = SqlData.GetSqlDataGroupLite(DataConnString, "HeadStrings", "HED" + Language, "IdStr", "PLNPOS", 19, 23);

            // Each point is derived from the one before, so the order matters. The chain is sun +
            // 133.3333, then 360 minus that, then +180, then 360 minus that, then +16.6667. For
            // example, sun 10 gives 143.3333, 216.6667, 36.6667, 323.3333 and 340.
            mao = Planets.NormalizeDegree(sTh + 133.3333);
            PSnum = (int)(mao / 30) + 1;
            Dhuma = "|" + DayPlnPosStr2[0] + "?" + RasiStr[PSnum - 1] + " " + Planets.DegreeToString(mao - ((PSnum - 1) * 30), true);
            mao = Planets.NormalizeDegree(360 - mao);
            PSnum = (int)(mao / 30) + 1;
            Vyathipataha = DayPlnPosStr2[1] + "?" + RasiStr[PSnum - 1] + " " + Planets.DegreeToString(mao - ((PSnum - 1) * 30), true);
            mao = Planets.NormalizeDegree(mao + 180);
            PSnum = (int)(mao / 30) + 1;
            Pariveksha = DayPlnPosStr2[2] + "?" + RasiStr[PSnum - 1] + " " + Planets.DegreeToString(mao - ((PSnum - 1) * 30), true);
            mao = Planets.NormalizeDegree(360 - mao);
            PSnum = (int)(mao / 30) + 1;
            Indhrachapa = DayPlnPosStr2[3] + "?" + RasiStr[PSnum - 1] + " " + Planets.DegreeToString(mao - ((PSnum - 1) * 30), true);
            mao = Planets.NormalizeDegree(mao + 16.6667);
            PSnum = (int)(mao / 30) + 1;
            Upakethu = DayPlnPosStr2[4] + "?" + RasiStr[PSnum - 1] + " " + Planets.DegreeToString(mao - ((PSnum - 1) * 30), true);


            // Ten labels from the PL group: entry 0 is the ascendant, and entries 1 to 9 are Sun,
            // Moon, Mars, Mercury, Jupitar, Venus, Saturn, Rahu and Kethu, matching the rows built
            // below.
            DayPlnPosStr2 = SqlData.GetSqlDataGroupLite(DataConnString, "HeadStrings", "HED" + Language, "IdStr", "PL", 0, 9);

            // Ascendant row: sign and degree, the star name for (int)(3*lagnaLon/40), then the
            // sign's start and end times from GetLagnamRiseSet.
            string s5 = " - " + SqlData.GetSqlDataLite(DataConnString, "NAKSHATRA", "NAK" + Language, "IdStr", "S" + ((int)((3 * lagnaLon) / 40)).ToString());
            PSnum = (int)(lagnaLon / 30) + 1;
            Lagnam = "|" + PlnPosStr[1] + "|" + DayPlnPosStr2[0] + " - " + RasiStr[PSnum - 1] + " " + Planets.DegreeToString(lagnaLon - ((PSnum - 1) * 30), true) + s5;
            Lagnam = Lagnam + "?" + GetLagnamRiseSet(BirTime, 1) + " To " + GetLagnamRiseSet(BirTime, -1);

            s5 = " - " + SqlData.GetSqlDataLite(DataConnString, "NAKSHATRA", "NAK" + Language, "IdStr", "S" + ((int)((3 * sTh) / 40)).ToString());
            PSnum = (int)(sTh / 30) + 1;
            Sun0 = DayPlnPosStr2[1] + " - " + RasiStr[PSnum - 1] + " " + Planets.DegreeToString(sTh - ((PSnum - 1) * 30), true) + s5;
            // GetSunRiseSet returns the time plus a note naming the sign entered at that boundary,
            // so the two results are joined with a comma instead of "To".
            Sun0 = Sun0 + "?" + GetSunRiseSet(BirTime, 1) + ", " + GetSunRiseSet(BirTime, -1);

            // Second Sun row: a blank label followed by the star-change times that GetNjattuvela
            // finds around BirTime.
            Sun1 = "          --?" + GetNjattuvela(BirTime);


            s5 = "";
            // '@' is added when Planets.Distance between the sun and the body is within a per-body
            // limit. The limits are 12 for the moon here, then 17 for Mars, 13 for Mercury, 11 for
            // Jupitar, 9 for Venus and 15 for Saturn.
            if (Planets.Distance(sTh, mTh) <= 12.0)
                s5 = s5 + "@";
            s5 = s5 + " - " + SqlData.GetSqlDataLite(DataConnString, "NAKSHATRA", "NAK" + Language, "IdStr", "S" + ((int)((3 * mTh) / 40)).ToString());
            PSnum = (int)(mTh / 30) + 1;
            Moon = DayPlnPosStr2[2] + " - " + RasiStr[PSnum - 1] + " " + Planets.DegreeToString(mTh - ((PSnum - 1) * 30), true) + s5;
            Moon = Moon + "?" + GetMoonRiseSet(BirTime, 1) + " To " + GetMoonRiseSet(BirTime, -1);

            // Moon1 holds the four subdivisions of the moon's current star, computed by
            // ChandraVelaEtc.
            Moon1 = ChandraVelaEtc(mTh);


            // One day ahead is compared with now to pick the '>' or '<' direction mark.
            double mno = Plan.Mars(BirTime.AddDays(1));
            // The mark is '>' when the longitude a day later is larger and '<' otherwise. The same
            // test is repeated for Mercury, Jupitar, Venus and Saturn.
            if (marsLon < mno)
                s5 = ">";
            else
                s5 = "<";
            if (Planets.Distance(sTh, marsLon) <= 17.0)
                s5 = s5 + "@";
            s5 = s5 + " - " + SqlData.GetSqlDataLite(DataConnString, "NAKSHATRA", "NAK" + Language, "IdStr", "S" + ((int)((3 * marsLon) / 40)).ToString());
            PSnum = (int)(marsLon / 30) + 1;
            Mars = DayPlnPosStr2[3] + " - " + RasiStr[PSnum - 1] + " " + Planets.DegreeToString(marsLon - ((PSnum - 1) * 30), true) + s5;
            Mars = Mars + "?" + GetMarsRiseSet(BirTime, 1) + " To " + GetMarsRiseSet(BirTime, -1);


            // Mercury was not taken earlier, so both today's and tomorrow's longitudes are
            // computed here, with mao reused as a scratch value.
            mao = Plan.Mercury(BirTime);
            mno = Plan.Mercury(BirTime.AddDays(1));
            if (mao < mno)
                s5 = ">";
            else
                s5 = "<";
            if (Planets.Distance(sTh, mao) <= 13.0)
                s5 = s5 + "@";
            s5 = s5 + " - " + SqlData.GetSqlDataLite(DataConnString, "NAKSHATRA", "NAK" + Language, "IdStr", "S" + ((int)((3 * mao) / 40)).ToString());
            PSnum = (int)(mao / 30) + 1;
            Mercury = DayPlnPosStr2[4] + " - " + RasiStr[PSnum - 1] + " " + Planets.DegreeToString(mao - ((PSnum - 1) * 30), true) + s5;
            Mercury = Mercury + "?" + GetMercuryRiseSet(BirTime, 1) + " To " + GetMercuryRiseSet(BirTime, -1);

            // Jupitar reuses j, taken at the start of the constructor.
            mno = Plan.Jupitar(BirTime.AddDays(1));
            if (j < mno)
                s5 = ">";
            else
                s5 = "<";
            if (Planets.Distance(sTh, j) <= 11.0)
                s5 = s5 + "@";
            PSnum = (int)(j / 30) + 1;
            s5 = s5 + " - " + SqlData.GetSqlDataLite(DataConnString, "NAKSHATRA", "NAK" + Language, "IdStr", "S" + ((int)((3 * j) / 40)).ToString());
            Jupitar = DayPlnPosStr2[5] + " - " + RasiStr[PSnum - 1] + " " + Planets.DegreeToString(j - ((PSnum - 1) * 30), true) + s5;
            Jupitar = Jupitar + "?" + GetJupitarRiseSet(BirTime, 1) + " To " + GetJupitarRiseSet(BirTime, -1);

            mno = Plan.Venus(BirTime.AddDays(1));
            if (v < mno)
                s5 = ">";
            else
                s5 = "<";
            if (Planets.Distance(sTh, v) <= 9.0)
                s5 = s5 + "@";
            PSnum = (int)(v / 30) + 1;
            s5 = s5 + " - " + SqlData.GetSqlDataLite(DataConnString, "NAKSHATRA", "NAK" + Language, "IdStr", "S" + ((int)((3 * v) / 40)).ToString());
            Venus = DayPlnPosStr2[6] + " - " + RasiStr[PSnum - 1] + " " + Planets.DegreeToString(v - ((PSnum - 1) * 30), true) + s5;
            Venus = Venus + "?" + GetVenusRiseSet(BirTime, 1) + " To " + GetVenusRiseSet(BirTime, -1);

            mao = Plan.Saturn(BirTime);
            mno = Plan.Saturn(BirTime.AddDays(1));
            if (mao < mno)
                s5 = ">";
            else
                s5 = "<";

            if (Planets.Distance(sTh, mao) <= 15.0)
                s5 = s5 + "@";
            s5 = s5 + " - " + SqlData.GetSqlDataLite(DataConnString, "NAKSHATRA", "NAK" + Language, "IdStr", "S" + ((int)((3 * mao) / 40)).ToString());
            PSnum = (int)(mao / 30) + 1;
            Saturn = DayPlnPosStr2[7] + " - " + RasiStr[PSnum - 1] + " " + Planets.DegreeToString(mao - ((PSnum - 1) * 30), true) + s5;
            Saturn = Saturn + "?" + GetSaturnRiseSet(BirTime, 1) + " To " + GetSaturnRiseSet(BirTime, -1);


            // The Rahu sign search runs once, and its text is shared by the Rahu and Kethu rows.
            // No separate search is made for Kethu.
            string SrSt = GetRahuRiseSet(BirTime, 1) + " To " + GetRahuRiseSet(BirTime, -1);
            PSnum = (int)(rahuLon / 30) + 1;
            s5 = " - " + SqlData.GetSqlDataLite(DataConnString, "NAKSHATRA", "NAK" + Language, "IdStr", "S" + ((int)((3 * rahuLon) / 40)).ToString());
            sRahu = DayPlnPosStr2[8] + " - " + RasiStr[PSnum - 1] + " " + Planets.DegreeToString(rahuLon - ((PSnum - 1) * 30), true) + s5;
            sRahu = sRahu + "?" + SrSt;

            s5 = " - " + SqlData.GetSqlDataLite(DataConnString, "NAKSHATRA", "NAK" + Language, "IdStr", "S" + ((int)((3 * kethuLon) / 40)).ToString());
            PSnum = (int)(kethuLon / 30) + 1;
            sKethu = DayPlnPosStr2[9] + " - " + RasiStr[PSnum - 1] + " " + Planets.DegreeToString(kethuLon - ((PSnum - 1) * 30), true) + s5;
            sKethu = sKethu + "?" + SrSt;




            // Five labels for the combined points below. Each point is a sum or multiple of
            // longitudes, normalized, then shown as a sign and degree.
            DayPlnPosStr2 = SqlData.GetSqlDataGroupLite(DataConnString, "HeadStrings", "HED" + Language, "IdStr", "PLNPOS", 24, 28);

            // Example: moon 100, ascendant 50 and sun 120 give 30, which is 0 degrees of sign 2.
            mao = Planets.NormalizeDegree(mTh + lagnaLon - sTh);
            PSnum = (int)(mao / 30) + 1;
            BhaghyatharaSpudam = DayPlnPosStr2[0] + "?" + RasiStr[PSnum - 1] + " " + Planets.DegreeToString(mao - ((PSnum - 1) * 30), true);

            mao = Planets.NormalizeDegree(sTh + v + j);
            PSnum = (int)(mao / 30) + 1;
            BheejaSpudam = DayPlnPosStr2[1] + "?" + RasiStr[PSnum - 1] + " " + Planets.DegreeToString(mao - ((PSnum - 1) * 30), true);

            mao = Planets.NormalizeDegree(mTh + marsLon + j);
            PSnum = (int)(mao / 30) + 1;
            ShethraSpudam = DayPlnPosStr2[2] + "?" + RasiStr[PSnum - 1] + " " + Planets.DegreeToString(mao - ((PSnum - 1) * 30), true);

            // Five times the moon-sun difference. For example, moon 100 and sun 40 give 300, which
            // is 0 degrees of sign 11.
            mao = Planets.NormalizeDegree((mTh - sTh) * 5d);
            PSnum = (int)(mao / 30) + 1;
            SanthanSpudam = DayPlnPosStr2[3] + "?" + RasiStr[PSnum - 1] + " " + Planets.DegreeToString(mao - ((PSnum - 1) * 30), true);

            // The ascendant longitude is multiplied by 81 before normalizing, so a one-degree
            // change in the ascendant moves this point 81 degrees.
            mao = Planets.NormalizeDegree(lagnaLon * 81d);
            PSnum = (int)(mao / 30) + 1;
            KunnaSpudam = DayPlnPosStr2[4] + "?" + RasiStr[PSnum - 1] + " " + Planets.DegreeToString(mao - ((PSnum - 1) * 30), true);
            // PSnum now becomes the star index 0..26 of this point. Each +9 step, with a single
            // wrap by 27, adds the star nine places further on. For example, index 20 gives 29,
            // which wraps to 2, and then 11.
            PSnum = (int)((3 * mao) / 40);
            KunnaSpudam = KunnaSpudam + ", " + SqlData.GetSqlDataLite(DataConnString, "NAKSHATRA", "NAK" + Language, "IdStr", "S" + PSnum.ToString());
            PSnum = PSnum + 9;
            if (PSnum > 26)
                PSnum = PSnum - 27;
            KunnaSpudam = KunnaSpudam + " (" + SqlData.GetSqlDataLite(DataConnString, "NAKSHATRA", "NAK" + Language, "IdStr", "S" + PSnum.ToString());
            PSnum = PSnum + 9;
            if (PSnum > 26)
                PSnum = PSnum - 27;
            KunnaSpudam = KunnaSpudam + ", " + SqlData.GetSqlDataLite(DataConnString, "NAKSHATRA", "NAK" + Language, "IdStr", "S" + PSnum.ToString()) + ")";



            // Ekar labels: entry 1 heads the point, entry 2 heads the star list, and entry 3 is a
            // template that gets a leading number and has its '@' replaced.
            DayPlnPosStr2 = SqlData.GetSqlDataGroupLite(DataConnString, "HeadStrings", "HED" + Language, "IdStr", "Ekar", 0, 3);
            // The point is 360 minus the sun's longitude. PSn2 is its star index, in the range
            // 0..26.
            mao = Planets.NormalizeDegree(360 - sTh);
            PSnum = (int)(mao / 30) + 1;
            int PSn2 = (int)(((mao * 3) / 40));
            Ekargalam = DayPlnPosStr2[1] + "?" + RasiStr[PSnum - 1] + " " + Planets.DegreeToString(mao - ((PSnum - 1) * 30), true);
            Ekargalam = Ekargalam + ", " + SqlData.GetSqlDataLite(DataConnString, "NAKSHATRA", "NAK" + Language, "IdStr", "S" + (PSn2).ToString()) + "  ";
            // The fraction of the star already passed, times 60, gives the first number, and that
            // value's own fraction times 60 gives the second. For example, mao 100 gives 7.5, a
            // fraction of 0.5, so the numbers are 30 and 0.
            double dnp = fract(((mao * 3) / 40)) * 60;
            DayPlnPosStr2[3] = ((int)dnp).ToString() + DayPlnPosStr2[3];
            DayPlnPosStr2[3] = DayPlnPosStr2[3].Replace("@", ((int)(fract(dnp) * 60)).ToString());
            Ekargalam = Ekargalam + DayPlnPosStr2[3] + "|";
            // The eight stars listed are offsets from PSn2, computed by GetEkargalaStars.
            Ekargalam = Ekargalam + DayPlnPosStr2[2] + "?" + GetEkargalaStars(PSn2);

            // Entries 0 to 4 of the Bhoo labels are used: a heading, then four points chained from
            // the sun by adding 80, 40, 66.6667 and 80, each to the previous result. For example,
            // sun 0 gives 80, 120, 186.6667 and 266.6667.
            DayPlnPosStr2 = SqlData.GetSqlDataGroupLite(DataConnString, "HeadStrings", "HED" + Language, "IdStr", "Bhoo", 0, 5);
            Ekargalam = Ekargalam + "||" + DayPlnPosStr2[0] + "|";
            mao = Planets.NormalizeDegree(sTh + 80);
            PSnum = (int)(mao / 30) + 1;
            Ekargalam = Ekargalam + DayPlnPosStr2[1] + "?" + RasiStr[PSnum - 1] + " " + Planets.DegreeToString(mao - ((PSnum - 1) * 30), true) + "|";
            mao = Planets.NormalizeDegree(mao + 40d);
            PSnum = (int)(mao / 30) + 1;
            Ekargalam = Ekargalam + DayPlnPosStr2[2] + "?" + RasiStr[PSnum - 1] + " " + Planets.DegreeToString(mao - ((PSnum - 1) * 30), true) + "|";
            mao = Planets.NormalizeDegree(mao + 66.6667);
            PSnum = (int)(mao / 30) + 1;
            Ekargalam = Ekargalam + DayPlnPosStr2[3] + "?" + RasiStr[PSnum - 1] + " " + Planets.DegreeToString(mao - ((PSnum - 1) * 30), true) + "|";
            mao = Planets.NormalizeDegree(mao + 80);
            PSnum = (int)(mao / 30) + 1;
            Ekargalam = Ekargalam + DayPlnPosStr2[4] + "?" + RasiStr[PSnum - 1] + " " + Planets.DegreeToString(mao - ((PSnum - 1) * 30), true) + "||";
        }

        /// <summary>
        /// Looks up a number for eight fixed month and date pairs of the converted calendar. When
        /// one matches, it prints a window after sunrise; every other day gets the negative text
        /// and the note. Each unit is 24 minutes, so the window starts vgod*24 minutes after
        /// sunrise and lasts 3.75*24 = 90 minutes. For example, month 6 date 12 gives 8, so with
        /// sunrise at 06:00 the window is 09:12 to 10:42.
        /// </summary>
        private string GetVaasthuGodStatusStr(DateTime SunRise, MalDateTime MdDtTim, MalDateTimeString MdtStr)
        {
            int vgod = 0;
            string str = "";
            switch (MdDtTim.Month)
            {
                case 1:
                    if (MdDtTim.Date == 6)
                        vgod = 21;
                    break;
                case 3:
                    if (MdDtTim.Date == 11)
                        vgod = 2;
                    break;
                case 4:
                    if (MdDtTim.Date == 8)
                        vgod = 10;
                    break;
                case 6:
                    if (MdDtTim.Date == 12)
                        vgod = 8;
                    break;
                case 7:
                    if (MdDtTim.Date == 20)
                        vgod = 16;
                    break;
                case 9:
                    if (MdDtTim.Date == 10)
                        vgod = 5;
                    break;
                case 10:
                    if (MdDtTim.Date == 21)
                        vgod = 8;
                    break;
                case 12:
                    if (MdDtTim.Date == 11)
                        vgod = 2;
                    break;
                default:
                    vgod = 0;
                    break;
            }
            // The text splits on '?' into label, positive text, negative text and note. In the
            // positive case, the vgod value is printed in brackets.
            string[] s1 = SqlData.GetSqlDataLite(DataConnString, "HeadStrings", "HED" + Language, "IdStr", "VasthuPurushan").Split('?');
            if(vgod == 0)
                str = s1[0] + "?" + s1[2] + " (" + s1[3] + ")";
            else
            {
                str = s1[0] + "?" + s1[1] + "(" + vgod.ToString() + ") ";
                str = str+SunRise.AddMinutes(vgod*24).ToString("hh:mm:ss tt")+ " - " + SunRise.AddMinutes((vgod+3.75)*24).ToString("hh:mm:ss tt");
            }

            return str;
        }

        /// <summary>
        /// Returns true for a fixed set of dates in each of the twelve months of the converted
        /// calendar. A month outside 1..12 falls through every case and gives false.
        /// </summary>
        private bool IsTamilKariNal(MalDateTime MdDtTim)
        {
            bool isTK = false;
            switch (MdDtTim.Month)
            {
                case 1:
                    if ((MdDtTim.Date == 2) || (MdDtTim.Date == 9) || (MdDtTim.Date == 28))
                        isTK = true;
                    break;
                case 2:
                    if ((MdDtTim.Date == 16) || (MdDtTim.Date == 29))
                        isTK = true;
                    break;
                case 3:
                    if ((MdDtTim.Date == 6) || (MdDtTim.Date == 20))
                        isTK = true;
                    break;
                case 4:
                    if ((MdDtTim.Date == 1) || (MdDtTim.Date == 10) || (MdDtTim.Date == 17))
                        isTK = true;
                    break;
                case 5:
                    if ((MdDtTim.Date == 6) || (MdDtTim.Date == 9) || (MdDtTim.Date == 11))
                        isTK = true;
                    break;
                case 6:
                    if ((MdDtTim.Date == 1) || (MdDtTim.Date == 2) || (MdDtTim.Date == 3) || (MdDtTim.Date == 11) || (MdDtTim.Date == 17))
                        isTK = true;
                    break;
                case 7:
                    if ((MdDtTim.Date == 15) || (MdDtTim.Date == 16) || (MdDtTim.Date == 17))
                        isTK = true;
                    break;
                case 8:
                    if ((MdDtTim.Date == 6) || (MdDtTim.Date == 15) || (MdDtTim.Date == 19))
                        isTK = true;
                    break;
                case 9:
                    if ((MdDtTim.Date == 6) || (MdDtTim.Date == 15))
                        isTK = true;
                    break;
                case 10:
                    if ((MdDtTim.Date == 7) || (MdDtTim.Date == 16) || (MdDtTim.Date == 17))
                        isTK = true;
                    break;
                case 11:
                    if ((MdDtTim.Date == 1) || (MdDtTim.Date == 6))
                        isTK = true;
                    break;
                case 12:
                    if ((MdDtTim.Date == 2) || (MdDtTim.Date == 10) || (MdDtTim.Date == 20))
                        isTK = true;
                    break;
            }
            return isTK;

        }

        /// <summary>
        /// Maps the numeric thithi index to sign names. Index n and n + 15 share an entry, so 0 and
        /// 15 both give RasiStr[6] and RasiStr[9]. Index 13 and 28 give four names, while 14, 29
        /// and any other value give "--". RasiStr is read 0-based, so it must hold all twelve
        /// names.
        /// </summary>
        private string ThithiDagdhaSoonyaRasi(int Thithi)
        {
            string s = "";
            switch (Thithi)
            {
                case 0:
                case 15:
                    s = RasiStr[6] + ", " + RasiStr[9];
                    break;
                case 1:
                case 16:
                    s = RasiStr[8] + ", " + RasiStr[11];
                    break;
                case 2:
                case 17:
                    s = RasiStr[4] + ", " + RasiStr[9];
                    break;
                case 3:
                case 18:
                    s = RasiStr[1] + ", " + RasiStr[10];
                    break;
                case 4:
                case 19:
                    s = RasiStr[5] + ", " + RasiStr[2];
                    break;
                case 5:
                case 20:
                    s = RasiStr[0] + ", " + RasiStr[4];
                    break;
                case 6:
                case 21:
                    s = RasiStr[8] + ", " + RasiStr[3];
                    break;
                case 7:
                case 22:
                    s = RasiStr[5] + ", " + RasiStr[2];
                    break;
                case 8:
                case 23:
                    s = RasiStr[7] + ", " + RasiStr[4];
                    break;
                case 9:
                case 24:
                    s = RasiStr[7] + ", " + RasiStr[4];
                    break;
                case 10:
                case 25:
                    s = RasiStr[8] + ", " + RasiStr[11];
                    break;
                case 11:
                case 26:
                    s = RasiStr[6] + ", " + RasiStr[9];
                    break;
                case 12:
                case 27:
                    s = RasiStr[1] + ", " + RasiStr[4];
                    break;
                case 13:
                case 28:
                    s = RasiStr[2] + ", " + RasiStr[5] + ", " + RasiStr[8] + ", " + RasiStr[11];
                    break;
                default:
                    s = "--";
                    break;

            }
            return s;
        }

        /// <summary>
        /// Takes the fraction of the moon's current star already passed, fract(moon*3/40), and
        /// scales it to 60, 12, 36 and 30 parts, each shifted to start at 1. Each result picks a
        /// key such as Kriya31. For example, moon 100 gives 7.5 and a fraction of 0.5, so the
        /// values are 31, 7, 19 and 16. The fraction is below 1, so the values stay within 1..60,
        /// 1..12, 1..36 and 1..30.
        /// </summary>
        private string ChandraVelaEtc(double moon)
        {
            List<string> cvel = SqlData.GetSqlDataGroupLite(DataConnString, "HeadStrings", "HED" + Language, "IdStr", "Chan", 1, 4);
            int day1 = (int)(fract(moon * 3d / 40d) * 60d + 1d);
            string s6 = SqlData.GetSqlDataLite(DataConnString, "HeadStrings", "HED" + Language, "IdStr", "Kriya" + day1.ToString());
            cvel[0] = cvel[0] + ": (" + day1.ToString() + ") " + s6 + ",  ";
            day1 = (int)(fract(moon * 3D / 40d) * 12d + 1d);
            s6 = SqlData.GetSqlDataLite(DataConnString, "HeadStrings", "HED" + Language, "IdStr", "Avsta" + day1.ToString());
            cvel[1] = cvel[1] + ": (" + day1.ToString() + ") " + s6 + ",  ";
            day1 = (int)(fract(moon * 3D / 40d) * 36d + 1d);
            s6 = SqlData.GetSqlDataLite(DataConnString, "HeadStrings", "HED" + Language, "IdStr", "cVela" + day1.ToString());
            cvel[2] = cvel[2] + ": (" + day1.ToString() + ") " + s6 + ",  ";
            day1 = (int)(fract(moon * 3D / 40d) * 30d + 1d);
            s6 = SqlData.GetSqlDataLite(DataConnString, "HeadStrings", "HED" + Language, "IdStr", "Avas" + day1.ToString());
            cvel[3] = cvel[3] + ": (" + day1.ToString() + ") " + s6;

            return cvel[0] + cvel[1] + cvel[2] + cvel[3];
        }

        /// <summary>
        /// Scans day by day from 14 days before BirTime, for up to 35 steps, comparing the sun's
        /// star index with its value at the start. Each mismatch hands that day to
        /// GetNjatuvelaString, which finds the exact moment, and then jumps 12 more days so that
        /// the next check lands near the following boundary. The result joins the entries found.
        /// </summary>
        private string GetNjattuvela(DateTime birTime)
        {
            string ret = "";
            birTime = birTime.AddDays(-14);
            double SunLon = Plan.Sun(birTime);
            int pSnum = (int)(SunLon * 3 / 40), pSnum1 = pSnum;
            for (int Day = 0; Day < 35; Day++)
            {
                birTime = birTime.AddDays(1);
                pSnum1 = (int)(Plan.Sun(birTime) * 3 / 40);
                if (pSnum != pSnum1)
                {
                    ret = ret + GetNjatuvelaString(birTime);
                    birTime = birTime.AddDays(12);
                    Day = Day + 12;
                    pSnum1 = pSnum;
                }
            }
            return ret;
        }

        /// <summary>
        /// Finds the first second at which the sun's star index differs from its value one day
        /// before the given day. It steps by hours, then minutes, then seconds. After each of the
        /// first two passes it steps back one unit, so the next finer pass starts inside the old
        /// star. The last pass does not step back, so both the printed time and pSnum1 belong to
        /// the new star, whose name is printed with the Njattuvela text.
        /// </summary>
        private string GetNjatuvelaString(DateTime birTime)
        {
            int pSnum, pSnum1 = 0;
            string str, StarName;
            str = SqlData.GetSqlDataLite(DataConnString, "HeadStrings", "HED" + Language, "IdStr", "Njattuvela");

            birTime = birTime.AddDays(-1);
            pSnum = (int)(Plan.Sun(birTime) * 3 / 40);
            pSnum1 = pSnum;
            while (pSnum == pSnum1)
            {
                birTime = birTime.AddHours(1);
                pSnum1 = (int)(Plan.Sun(birTime) * 3 / 40);
            }
            birTime = birTime.AddHours(-1);
            pSnum1 = pSnum;
            while (pSnum == pSnum1)
            {
                birTime = birTime.AddMinutes(1);
                pSnum1 = (int)(Plan.Sun(birTime) * 3 / 40);
            }
            birTime = birTime.AddMinutes(-1);
            pSnum1 = pSnum;
            while (pSnum == pSnum1)
            {
                birTime = birTime.AddSeconds(1);
                pSnum1 = (int)(Plan.Sun(birTime) * 3 / 40);
            }
            StarName = SqlData.GetSqlDataLite(DataConnString, "NAKSHATRA", "NAK" + Language, "IdStr", "S" + pSnum1.ToString());
            str = birTime.ToString("dd-MM-yyyy hh:mm:ss tt") + " " + StarName + str + ", ";
            return str;

        }

        /// <summary>
        /// Lists the star names at offsets 1, 6, 9, 10, 13, 15, 17 and 19 from EkStar, wrapping by
        /// 27. One subtraction is enough for EkStar 0..26, because the largest sum is 45. For
        /// example, EkStar 20 gives 21, 26, 2, 3, 6, 8, 10 and 12. Every name is followed by ", ".
        /// </summary>
        private string GetEkargalaStars(int EkStar)
        {
            string Str = "";
            int t1;
            t1 = EkStar + 1;
            if (t1 > 26)
                t1 = t1 - 27;
            Str = SqlData.GetSqlDataLite(DataConnString, "NAKSHATRA", "NAK" + Language, "IdStr", "S" + t1.ToString()) + ", ";

            t1 = EkStar + 6;
            if (t1 > 26)
                t1 = t1 - 27;
            Str = Str + SqlData.GetSqlDataLite(DataConnString, "NAKSHATRA", "NAK" + Language, "IdStr", "S" + t1.ToString()) + ", ";

            t1 = EkStar + 9;
            if (t1 > 26)
                t1 = t1 - 27;
            Str = Str + SqlData.GetSqlDataLite(DataConnString, "NAKSHATRA", "NAK" + Language, "IdStr", "S" + t1.ToString()) + ", ";
            t1 = EkStar + 10;
            if (t1 > 26)
                t1 = t1 - 27;
            Str = Str + SqlData.GetSqlDataLite(DataConnString, "NAKSHATRA", "NAK" + Language, "IdStr", "S" + t1.ToString()) + ", ";


            t1 = EkStar + 13;
            if (t1 > 26)
                t1 = t1 - 27;
            Str = Str + SqlData.GetSqlDataLite(DataConnString, "NAKSHATRA", "NAK" + Language, "IdStr", "S" + t1.ToString()) + ", ";

            t1 = EkStar + 15;
            if (t1 > 26)
                t1 = t1 - 27;
            Str = Str + SqlData.GetSqlDataLite(DataConnString, "NAKSHATRA", "NAK" + Language, "IdStr", "S" + t1.ToString()) + ", ";

            t1 = EkStar + 17;
            if (t1 > 26)
                t1 = t1 - 27;
            Str = Str + SqlData.GetSqlDataLite(DataConnString, "NAKSHATRA", "NAK" + Language, "IdStr", "S" + t1.ToString()) + ", ";

            t1 = EkStar + 19;
            if (t1 > 26)
                t1 = t1 - 27;
            Str = Str + SqlData.GetSqlDataLite(DataConnString, "NAKSHATRA", "NAK" + Language, "IdStr", "S" + t1.ToString()) + ", ";

            return Str;

        }


        /// <summary>
        /// Splits the 24 hours from sunrise into six four-hour blocks, labelled Ritu[1] to Ritu[6]
        /// after the Ritu[0] heading. The arrow and BirTime are appended to the block containing
        /// BirTime.
        /// </summary>
        private string RithuKalodhyaTime(DateTime BirTime, DateTime SunRise)
        {
            string Str2 = "   <<<- " + BirTime.ToString("dd-MM-yyyy hh:mm:ss tt") + "|";
            List<string> Ritu = SqlData.GetSqlDataGroupLite(DataConnString, "HeadStrings", "HED" + Language, "IdStr", "Ritu", 0, 6);
            DateTime ct = SunRise, dte;
            string str = Ritu[0] + "|";
            // A BirTime before sunrise is moved one day later, so it falls in the blocks after
            // midnight rather than before the first block.
            if (BirTime < SunRise)
                BirTime = BirTime.AddDays(1);
            for (int i = 1; i < 7; i++)
            {
                dte = ct.AddHours(4);
                str = str + i.ToString() + ")" + Ritu[i] + "?" + ct.ToString("hh:mm:ss tt") + " To " + dte.ToString("hh:mm:ss tt");
                if ((ct <= BirTime) && (dte > BirTime))
                    str = str + Str2;
                else
                    str = str + "|";
                ct = dte;
            }
            return str;
        }


        /// <summary>
        /// Planets.Agadithya turns the sun and moon longitudes into an index d and a count nop. d
        /// selects one of the Aga texts directly, so it must be within the list; nop is shown in
        /// brackets after the text.
        /// </summary>
        private string GetAgadithyan(double sun, double moon)
        {
            string[] s1 = SqlData.GetSqlDataGroupLite(DataConnString, "HeadStrings", "HED" + Language, "IdStr", "Aga", 0, 5).ToArray();

            int nop;
            int d = Planets.Agadithya(sun, moon, out nop);
            s1[0] = s1[0] + "?" + s1[d] + " (" + nop.ToString() + ")";

            return s1[0];
        }

        /// <summary>
        /// Splits daylight, or the night when BirTime is outside daylight, into eight equal parts.
        /// Each part is cut into five pieces that are 1 to 5 fifteenths of the part long: rising 1,
        /// 2, 3, 4, 5 in even parts and falling 5, 4, 3, 2, 1 in odd ones, so the pieces add up to
        /// the part. For example, a 12 h day gives 90-minute parts and pieces of 6, 12, 18, 24 and
        /// 30 minutes. Part labels alternate between s[2] and s[3], and piece labels are s[4] to
        /// s[8] by length.
        /// </summary>
        private string GetBhodhodhaya(DateTime BirTime, DateTime SunRise, DateTime SunSet)
        {
            string Str2 = "   <<<- " + BirTime.ToString("dd-MM-yyyy hh:mm:ss tt") + "|";
            List<string> s = SqlData.GetSqlDataGroupLite(DataConnString, "HeadStrings", "HED" + Language, "IdStr", "Bhu", 0, 8);

            string str = "|" + s[0] + "|";
            DateTime SR = SunRise, SunRise1, PartEnd;
            TimeSpan ts = SunSet.Subtract(SunRise);
            double h8 = ts.TotalSeconds / 8;
            double h8h5 = h8 / 15;

            // Outside daylight, the table switches to the night heading and is measured from
            // sunset over 24 hours minus daylight.
            if ((BirTime < SunRise) || (BirTime >= SunSet))
            {
                str = "|" + s[1] + "|";
                ts = SunSet.Subtract(SunRise);
                h8 = (86400 - ts.TotalSeconds) / 8;
                h8h5 = h8 / 15;
                SR = SunSet;
            }
            // Moving a pre-sunrise BirTime one day forward places it inside the night that starts
            // at this sunset, so the range tests below can match it.
            if (BirTime < SunRise)
                BirTime = BirTime.AddDays(1);
            int j;
            for (int i = 0; i < 8; i++)
            {
                str = str + (i + 1).ToString() + ")" + s[i % 2 + 2] + "?" + SR.ToString("hh:mm:ss tt") + " To " + SR.AddSeconds(h8).ToString("hh:mm:ss tt") + "|";
                SunRise1 = SR;
                for (int k = 0; k < 5; k++)
                {
                    if (i % 2 == 1)
                        j = 5 - k ;
                    else
                        j = k + 1;
                    PartEnd = SunRise1.AddSeconds(h8h5 * j);
                    str = str + (i + 1).ToString() + "." + (k + 1).ToString() + ")" + s[j + 3] + "?" + SunRise1.ToString("hh:mm:ss tt") + " To " + PartEnd.ToString("hh:mm:ss tt");
                    if ((SunRise1 <= BirTime) && (PartEnd > BirTime))
                        str = str + Str2;
                    else
                        str = str + "|";
                    SunRise1 = PartEnd;
                }
                SR = SR.AddSeconds(h8);
            }

            return str;
        }

        /// <summary>
        /// Cuts daylight, or the night after sunset when BirTime is outside daylight, into 15 equal
        /// parts. The labels come from the Muh group, entries 0..15 for the day and 20..35 for the
        /// night, with the first entry as the heading. For example, a 12 h day gives 48-minute
        /// parts. The part holding BirTime gets the arrow and time.
        /// </summary>
        private string GetMuhoortaTime(DateTime BirTime, DateTime SunRise, DateTime SunSet)
        {
            string Str2 = "   <<<- " + BirTime.ToString("dd-MM-yyyy hh:mm:ss tt") + "|";
            List<string> s;
            string str = "";
            TimeSpan ts = SunSet.Subtract(SunRise);
            double sc;
            DateTime SunRise1;
            if ((BirTime < SunRise) || (BirTime >= SunSet))
            {
                s = SqlData.GetSqlDataGroupLite(DataConnString, "HeadStrings", "HED" + Language, "IdStr", "Muh", 20, 35);
                sc = (86400 - ts.TotalSeconds) / 15;
                SunRise1 = SunSet;
            }
            else
            {
                s = SqlData.GetSqlDataGroupLite(DataConnString, "HeadStrings", "HED" + Language, "IdStr", "Muh", 0, 15);
                sc = ts.TotalSeconds / 15;
                SunRise1 = SunRise;
            }
            str = str + s[0] + "|";
            if (BirTime < SunRise)
                BirTime = BirTime.AddDays(1);
            DateTime dts;
            for (int i = 1; i < 16; i++)
            {
                dts = SunRise1.AddSeconds(sc);
                str = str + i.ToString() + ")" + s[i] + "?" + SunRise1.ToString("hh:mm:ss tt") + " To " + dts.ToString("hh:mm:ss tt");
                if ((SunRise1 <= BirTime) && (dts > BirTime))
                    str = str + Str2;
                else
                    str = str + "|";
                SunRise1 = dts;
            }
            return str;
        }


        /// <summary>
        /// Divides daylight, or the following night, into eight equal parts. The first seven parts
        /// run through s[0..6], starting from the weekday number, and the eighth is always s[7]. A
        /// second label cycles through the three Vela texts. For a birth before sunrise, the
        /// previous weekday is used. For example, a Wednesday daytime birth (3) starts at s[3] and
        /// Vela 0, while at night the starts move by 4 and 2, to s[0] and Vela 2.
        /// </summary>
        private string GetPlanetRiseTime(DateTime birTime, DateTime SunRise, DateTime SunSet)
        {
            string Str2 = "   <<<- " + birTime.ToString("dd-MM-yyyy hh:mm:ss tt") + "|";
            List<string> s = SqlData.GetSqlDataGroupLite(DataConnString, "HeadStrings", "HED" + Language, "IdStr", "PLNPOS", 29, 36);
            List<string> s1 = SqlData.GetSqlDataGroupLite(DataConnString, "HeadStrings", "HED" + Language, "IdStr", "Vela", 0, 2);
            string str = "";
            TimeSpan ts = SunSet.Subtract(SunRise);
            double h8 = ts.TotalSeconds / 8;
            DateTime SunRise1 = SunRise;
            DateTime dts;
            DayOfWeek dofW = birTime.DayOfWeek;
            if (birTime < SunRise)
            {
                if (dofW == DayOfWeek.Sunday)
                    dofW = DayOfWeek.Saturday;
                else
                    dofW = dofW - 1;
            }
            // h8d picks the part label and h8d3 picks the Vela label. Both start from the weekday
            // number, with Sunday as 0.
            int h8d = (int)dofW, h8d3 = h8d;
            if ((birTime < SunRise) || (birTime >= SunSet))
            {
                h8d3 = h8d3 + 2;
                h8d = h8d + 4;
                // The night length is 24 hours minus daylight, and the parts start at sunset.
                ts = new TimeSpan(864000000000 - ts.Ticks);
                h8 = ts.TotalSeconds / 8;
                SunRise1 = SunSet;
            }
            if (h8d > 6)
                h8d = h8d % 7;
            if (h8d3 > 2)
                h8d3 = h8d3 % 3;
            if (birTime < SunRise)
                birTime = birTime.AddDays(1);
            for (int i = 0; i < 7; i++)
            {
                dts = SunRise1.AddSeconds(h8);
                str = str + s[h8d] + "?" + SunRise1.ToString("hh:mm:ss tt") + " To " + dts.ToString("hh:mm:ss tt") + ", " + s1[h8d3];
                // When the label index is 6, the ascendant's sign and degree at that part's start
                // are added.
                if (h8d == 6)
                    str = str + ", " + GetRasiDegree(Plan.Lagnam(SunRise1));
                if ((SunRise1 <= birTime) && (dts > birTime))
                    str = str + Str2;
                else
                    str = str + "|";
                SunRise1 = dts;
                h8d++;
                if (h8d > 6)
                    h8d = h8d % 7;
                h8d3++;
                if (h8d3 > 2)
                    h8d3 = h8d3 % 3;
            }
            // The eighth part is handled outside the loop and uses s[7], while the Vela label
            // continues its cycle.
            dts = SunRise1.AddSeconds(h8);
            str = str + s[7] + "?" + SunRise1.ToString("hh:mm:ss tt") + " To " + dts.ToString("hh:mm:ss tt") + ", " + s1[h8d3];
            if ((SunRise1 <= birTime) && (dts > birTime))
                str = str + Str2;
            else
                str = str + "|";
            return str;
        }

        /// <summary>
        /// For each star index 0..26, a table gives three start offsets and a length, measured in
        /// sixtieths of the star's span from StarRise to StarSet. The visha and amrutha windows
        /// each last 4 units, and the third window lasts bal units. An index outside the table
        /// leaves every value at 0, so the first two windows cover the first four units and the
        /// third window is empty.
        /// </summary>
        private string GetVishaAmrthaUshnaTime(DateTime BirTime, int Star, DateTime StarRise, DateTime StarSet)
        {
            double vis = 0, amr = 0, ush = 0, bal = 0;
            switch (Star)
            {
                case 0:
                    vis = 50;
                    amr = 42;
                    ush = 7.5;
                    bal = 7.5;
                    break;
                case 1:
                    vis = 24;
                    amr = 48;
                    ush = 55;
                    bal = 5;
                    break;
                case 2:
                    vis = 30;
                    amr = 54;
                    ush = 21;
                    bal = 9;
                    break;
                case 3:
                    vis = 40;
                    amr = 52;
                    ush = 7.5;
                    bal = 7.5;
                    break;
                case 4:
                    vis = 14;
                    amr = 38;
                    ush = 55;
                    bal = 5;
                    break;
                case 5:
                    vis = 11;
                    amr = 35;
                    ush = 21;
                    bal = 9;
                    break;
                case 6:
                    vis = 30;
                    amr = 54;
                    ush = 7.5;
                    bal = 7.5;
                    break;
                case 7:
                    vis = 20;
                    amr = 44;
                    ush = 55;
                    bal = 5;
                    break;
                case 8:
                    vis = 32;
                    amr = 56;
                    ush = 21;
                    bal = 9;
                    break;
                case 9:
                    vis = 30;
                    amr = 54;
                    ush = 7.5;
                    bal = 7.5;
                    break;
                case 10:
                    vis = 20;
                    amr = 44;
                    ush = 55;
                    bal = 5;
                    break;
                case 11:
                    vis = 18;
                    amr = 42;
                    ush = 21;
                    bal = 9;
                    break;
                case 12:
                    vis = 22;
                    amr = 45;
                    ush = 7.5;
                    bal = 7.5;
                    break;
                case 13:
                    vis = 20;
                    amr = 34;
                    ush = 55;
                    bal = 5;
                    break;
                case 14:
                    vis = 14;
                    amr = 48;
                    ush = 21;
                    bal = 9;
                    break;
                case 15:
                    vis = 14;
                    amr = 38;
                    ush = 1;
                    bal = 7;
                    break;
                case 16:
                    vis = 10;
                    amr = 34;
                    ush = 52;
                    bal = 8;
                    break;
                case 17:
                    vis = 14;
                    amr = 38;
                    ush = 20;
                    bal = 10;
                    break;
                case 18:
                    vis = 20;
                    amr = 44;
                    ush = 1;
                    bal = 7;
                    break;
                case 19:
                    vis = 24;
                    amr = 48;
                    ush = 52;
                    bal = 8;
                    break;
                case 20:
                    vis = 20;
                    amr = 44;
                    ush = 20;
                    bal = 10;
                    break;
                case 21:
                    vis = 10;
                    amr = 34;
                    ush = 1;
                    bal = 7;
                    break;
                case 22:
                    vis = 10;
                    amr = 34;
                    ush = 52;
                    bal = 8;
                    break;
                case 23:
                    vis = 18;
                    amr = 42;
                    ush = 20;
                    bal = 10;
                    break;
                case 24:
                    vis = 16;
                    amr = 40;
                    ush = 1;
                    bal = 7;
                    break;
                case 25:
                    vis = 24;
                    amr = 48;
                    ush = 52;
                    bal = 8;
                    break;
                case 26:
                    vis = 30;
                    amr = 54;
                    ush = 20;
                    bal = 10;
                    break;
            }
            double stdi;
            // VAU is the arrow marker appended to whichever window contains BirTime.
            string VAU = "   <<<- " + BirTime.ToString("dd-MM-yyyy hh:mm:ss tt") + "|";

            // stdi is the star's length in seconds, and every offset below is units times stdi/60.
            // For example, a 60,000 s span makes one unit 1,000 s, so vis 50 runs from 50,000 s to
            // 54,000 s after StarRise.
            stdi = StarSet.Subtract(StarRise).TotalSeconds;
            DateTime t1 = StarRise.AddSeconds((vis * stdi) / 60d);
            DateTime t2 = StarRise.AddSeconds((vis + 4) * stdi / 60);
            string str = "(" + vis.ToString() + " - " + (vis + 4).ToString() + ")?" + t1.ToString("dd-MM-yyyy hh:mm:ss tt") + " To " + t2.ToString("dd-MM-yyyy hh:mm:ss tt");
            if ((t1 <= BirTime) && (t2 > BirTime))
                str = str + VAU;
            else
                str = str + "|";

            t1 = StarRise.AddSeconds((amr * stdi) / 60);
            t2 = StarRise.AddSeconds((amr + 4) * stdi / 60);
            str = str + "(" + amr.ToString() + " - " + (amr + 4).ToString() + ")?" + t1.ToString("dd-MM-yyyy hh:mm:ss tt") + " To " + t2.ToString("dd-MM-yyyy hh:mm:ss tt");
            if ((t1 <= BirTime) && (t2 > BirTime))
                str = str + VAU;
            else
                str = str + "|";

            t1 = StarRise.AddSeconds((ush * stdi) / 60);
            t2 = StarRise.AddSeconds((ush + bal) * stdi / 60);
            str = str + "(" + ush.ToString() + " - " + (ush + bal).ToString() + ")?" + t1.ToString("dd-MM-yyyy hh:mm:ss tt") + " To " + t2.ToString("dd-MM-yyyy hh:mm:ss tt");
            if ((t1 <= BirTime) && (t2 > BirTime))
                str = str + VAU;
            else
                str = str + "|";

            return str;
        }


        /// <summary>
        /// Reads the sign name by the key RASI plus the 1-based sign number, not through RasiStr,
        /// and shows the degree within that sign. For example, p = 75 gives sign 3 and 15 degrees.
        /// </summary>
        private string GetRasiDegree(double p)
        {
            int psum;
            psum = (int)(p / 30) + 1;
            return SqlData.GetSqlDataLite(DataConnString, "HeadStrings", "HED" + Language, "IdStr", "RASI" + psum.ToString()) + ", " + Planets.DegreeToString(p - ((psum - 1) * 30), true);
        }

        /// <summary>
        /// Splits daylight, or the following night, into 12 equal parts and names each part with a
        /// PL label picked through POSTNum. The start position is three times the weekday number;
        /// the weekday moves on by 4 at night and goes back one day before sunrise. For example,
        /// Monday daytime starts at position 3, where POSTNum is 2, so the first part is labelled
        /// s1[2].
        /// </summary>
        private string GatKalaHoraX(DateTime BirTime, DateTime SunRise, DateTime SunSet)
        {
            string Str2 = "   <<<- " + BirTime.ToString("dd-MM-yyyy hh:mm:ss tt") + "|";
            // A cycle of seven values repeated four times. Because 28 is a multiple of 7, wrapping
            // p by 28 keeps the sequence continuous. p can reach 29 (weekday 6, part 12), which
            // wraps to 1.
            int[] POSTNum = { 1, 6, 4, 2, 7, 5, 3, 1, 6, 4, 2, 7, 5, 3, 1, 6, 4, 2, 7, 5, 3, 1, 6, 4, 2, 7, 5, 3 };
            string str = "";
            TimeSpan ts = SunSet.Subtract(SunRise);
            double h8 = ts.TotalSeconds / 12;
            DateTime SunRise1 = SunRise, dts;
            DayOfWeek dofW = BirTime.DayOfWeek;
            List<string> s1 = SqlData.GetSqlDataGroupLite(DataConnString, "HeadStrings", "HED" + Language, "IdStr", "PL", 0, 9);

            if (BirTime < SunRise)
            {
                if (dofW == DayOfWeek.Sunday)
                    dofW = DayOfWeek.Saturday;
                else
                    dofW = dofW - 1;
            }
            int h8d = (int)dofW;
            if ((BirTime < SunRise) || (BirTime >= SunSet))
            {
                ts = new TimeSpan(864000000000 - ts.Ticks);
                h8 = ts.TotalSeconds / 12;
                SunRise1 = SunSet;
                h8d = h8d + 4;
            }
            if (h8d > 6)
                h8d = h8d % 7;
            if (BirTime < SunRise)
                BirTime = BirTime.AddDays(1);
            for (int i = 1; i < 13; i++)
            {
                int p = i + (h8d * 3) - 1;
                if (p > 27)
                    p = p % 28;
                dts = SunRise1.AddSeconds(h8);
                str = str + i.ToString() + ")" + s1[POSTNum[p]] + "?" + SunRise1.ToString("hh:mm:ss tt") + " To " + dts.ToString("hh:mm:ss tt");
                if ((SunRise1 <= BirTime) && (dts > BirTime))
                    str = str + Str2;
                else
                    str = str + "|";
                SunRise1 = dts;
            }
            return str;
        }

        /// <summary>
        /// Finds when Rahu's sign changes, searching backward from birTime for Dir 1 and forward
        /// for Dir -1. The search steps by days, then hours, minutes and seconds. Each pass runs
        /// until the sign differs and then steps back one unit, so the next pass starts inside the
        /// current sign. The returned time is the last second still in that sign on the searched
        /// side. The other RiseSet helpers follow the same pattern for their own quantity.
        /// </summary>
        private string GetRahuRiseSet(DateTime birTime, int Dir)
        {
            double RahuDeg, KethuDeg;
            Plan.MoonRahuKethu(birTime, out RahuDeg, out KethuDeg);
            int pSnum = (int)(RahuDeg / 30) + 1, pSnum1 = pSnum;
            while (pSnum == pSnum1)
            {
                birTime = birTime.AddDays(-1 * Dir);
                Plan.MoonRahuKethu(birTime, out RahuDeg, out KethuDeg);
                pSnum1 = (int)(RahuDeg / 30) + 1;
            }
            // The day pass may overshoot by up to one day, and stepping back puts the hour pass
            // inside the current sign.
            birTime = birTime.AddDays(Dir);
            pSnum1 = pSnum;
            while (pSnum == pSnum1)
            {
                birTime = birTime.AddHours(-1 * Dir);
                Plan.MoonRahuKethu(birTime, out RahuDeg, out KethuDeg);
                pSnum1 = (int)(RahuDeg / 30) + 1;
            }
            birTime = birTime.AddHours(Dir);
            pSnum1 = pSnum;
            while (pSnum == pSnum1)
            {
                birTime = birTime.AddMinutes(-1 * Dir);
                Plan.MoonRahuKethu(birTime, out RahuDeg, out KethuDeg);
                pSnum1 = (int)(RahuDeg / 30) + 1;
            }
            birTime = birTime.AddMinutes(Dir);
            pSnum1 = pSnum;
            while (pSnum == pSnum1)
            {
                birTime = birTime.AddSeconds(-1 * Dir);
                Plan.MoonRahuKethu(birTime, out RahuDeg, out KethuDeg);
                pSnum1 = (int)(RahuDeg / 30) + 1;
            }
            // birTime now sits on the last second before the change.
            birTime = birTime.AddSeconds(Dir);
            pSnum1 = pSnum;
            return birTime.ToString("dd-MM-yyyy hh:mm:ss tt");
        }

        /// <summary>
        /// Same day, hour, minute and second search as GetRahuRiseSet, applied to Saturn's sign.
        /// </summary>
        private string GetSaturnRiseSet(DateTime birTime, int Dir)
        {
            int pSnum = (int)(Plan.Saturn(birTime) / 30) + 1, pSnum1 = pSnum;
            while (pSnum == pSnum1)
            {
                birTime = birTime.AddDays(-1 * Dir);
                pSnum1 = (int)(Plan.Saturn(birTime) / 30) + 1;
            }
            birTime = birTime.AddDays(Dir);
            pSnum1 = pSnum;
            while (pSnum == pSnum1)
            {
                birTime = birTime.AddHours(-1 * Dir);
                pSnum1 = (int)(Plan.Saturn(birTime) / 30) + 1;
            }
            birTime = birTime.AddHours(Dir);
            pSnum1 = pSnum;
            while (pSnum == pSnum1)
            {
                birTime = birTime.AddMinutes(-1 * Dir);
                pSnum1 = (int)(Plan.Saturn(birTime) / 30) + 1;
            }
            birTime = birTime.AddMinutes(Dir);
            pSnum1 = pSnum;
            while (pSnum == pSnum1)
            {
                birTime = birTime.AddSeconds(-1 * Dir);
                pSnum1 = (int)(Plan.Saturn(birTime) / 30) + 1;
            }
            birTime = birTime.AddSeconds(Dir);
            pSnum1 = pSnum;
            return birTime.ToString("dd-MM-yyyy hh:mm:ss tt");
        }

        /// <summary>
        /// Same stepped search, applied to Venus's sign.
        /// </summary>
        private string GetVenusRiseSet(DateTime birTime, int Dir)
        {
            int pSnum = (int)(Plan.Venus(birTime) / 30) + 1, pSnum1 = pSnum;
            while (pSnum == pSnum1)
            {
                birTime = birTime.AddDays(-1 * Dir);
                pSnum1 = (int)(Plan.Venus(birTime) / 30) + 1;
            }
            birTime = birTime.AddDays(Dir);
            pSnum1 = pSnum;
            while (pSnum == pSnum1)
            {
                birTime = birTime.AddHours(-1 * Dir);
                pSnum1 = (int)(Plan.Venus(birTime) / 30) + 1;
            }
            birTime = birTime.AddHours(Dir);
            pSnum1 = pSnum;
            while (pSnum == pSnum1)
            {
                birTime = birTime.AddMinutes(-1 * Dir);
                pSnum1 = (int)(Plan.Venus(birTime) / 30) + 1;
            }
            birTime = birTime.AddMinutes(Dir);
            pSnum1 = pSnum;
            while (pSnum == pSnum1)
            {
                birTime = birTime.AddSeconds(-1 * Dir);
                pSnum1 = (int)(Plan.Venus(birTime) / 30) + 1;
            }
            birTime = birTime.AddSeconds(Dir);
            pSnum1 = pSnum;
            return birTime.ToString("dd-MM-yyyy hh:mm:ss tt");
        }

        /// <summary>
        /// Same stepped search, applied to Jupitar's sign.
        /// </summary>
        private string GetJupitarRiseSet(DateTime birTime, int Dir)
        {
            int pSnum = (int)(Plan.Jupitar(birTime) / 30) + 1, pSnum1 = pSnum;
            while (pSnum == pSnum1)
            {
                birTime = birTime.AddDays(-1 * Dir);
                pSnum1 = (int)(Plan.Jupitar(birTime) / 30) + 1;
            }
            birTime = birTime.AddDays(Dir);
            pSnum1 = pSnum;
            while (pSnum == pSnum1)
            {
                birTime = birTime.AddHours(-1 * Dir);
                pSnum1 = (int)(Plan.Jupitar(birTime) / 30) + 1;
            }
            birTime = birTime.AddHours(Dir);
            pSnum1 = pSnum;
            while (pSnum == pSnum1)
            {
                birTime = birTime.AddMinutes(-1 * Dir);
                pSnum1 = (int)(Plan.Jupitar(birTime) / 30) + 1;
            }
            birTime = birTime.AddMinutes(Dir);
            pSnum1 = pSnum;
            while (pSnum == pSnum1)
            {
                birTime = birTime.AddSeconds(-1 * Dir);
                pSnum1 = (int)(Plan.Jupitar(birTime) / 30) + 1;
            }
            birTime = birTime.AddSeconds(Dir);
            pSnum1 = pSnum;
            return birTime.ToString("dd-MM-yyyy hh:mm:ss tt");
        }


        /// <summary>
        /// Same stepped search, applied to Mercury's sign.
        /// </summary>
        private string GetMercuryRiseSet(DateTime birTime, int Dir)
        {
            int pSnum = (int)(Plan.Mercury(birTime) / 30) + 1, pSnum1 = pSnum;
            while (pSnum == pSnum1)
            {
                birTime = birTime.AddDays(-1 * Dir);
                pSnum1 = (int)(Plan.Mercury(birTime) / 30) + 1;
            }
            birTime = birTime.AddDays(Dir);
            pSnum1 = pSnum;
            while (pSnum == pSnum1)
            {
                birTime = birTime.AddHours(-1 * Dir);
                pSnum1 = (int)(Plan.Mercury(birTime) / 30) + 1;
            }
            birTime = birTime.AddHours(Dir);
            pSnum1 = pSnum;
            while (pSnum == pSnum1)
            {
                birTime = birTime.AddMinutes(-1 * Dir);
                pSnum1 = (int)(Plan.Mercury(birTime) / 30) + 1;
            }
            birTime = birTime.AddMinutes(Dir);
            pSnum1 = pSnum;
            while (pSnum == pSnum1)
            {
                birTime = birTime.AddSeconds(-1 * Dir);
                pSnum1 = (int)(Plan.Mercury(birTime) / 30) + 1;
            }
            birTime = birTime.AddSeconds(Dir);
            pSnum1 = pSnum;
            return birTime.ToString("dd-MM-yyyy hh:mm:ss tt");
        }

        /// <summary>
        /// Same stepped search, applied to Mars's sign.
        /// </summary>
        private string GetMarsRiseSet(DateTime birTime, int Dir)
        {
            int pSnum = (int)(Plan.Mars(birTime) / 30) + 1, pSnum1 = pSnum;
            while (pSnum == pSnum1)
            {
                birTime = birTime.AddDays(-1 * Dir);
                pSnum1 = (int)(Plan.Mars(birTime) / 30) + 1;
            }
            birTime = birTime.AddDays(Dir);
            pSnum1 = pSnum;
            while (pSnum == pSnum1)
            {
                birTime = birTime.AddHours(-1 * Dir);
                pSnum1 = (int)(Plan.Mars(birTime) / 30) + 1;
            }
            birTime = birTime.AddHours(Dir);
            pSnum1 = pSnum;
            while (pSnum == pSnum1)
            {
                birTime = birTime.AddMinutes(-1 * Dir);
                pSnum1 = (int)(Plan.Mars(birTime) / 30) + 1;
            }
            birTime = birTime.AddMinutes(Dir);
            pSnum1 = pSnum;
            while (pSnum == pSnum1)
            {
                birTime = birTime.AddSeconds(-1 * Dir);
                pSnum1 = (int)(Plan.Mars(birTime) / 30) + 1;
            }
            birTime = birTime.AddSeconds(Dir);
            pSnum1 = pSnum;
            return birTime.ToString("dd-MM-yyyy hh:mm:ss tt");
        }


        /// <summary>
        /// Same stepped search, applied to the Moon's sign, taken from the return value of
        /// MoonRahuKethu.
        /// </summary>
        private string GetMoonRiseSet(DateTime birTime, int Dir)
        {
            double RahuDeg, KethuDeg;
            int pSnum = (int)(Plan.MoonRahuKethu(birTime, out RahuDeg, out KethuDeg) / 30) + 1, pSnum1 = pSnum;
            while (pSnum == pSnum1)
            {
                birTime = birTime.AddDays(-1 * Dir);
                pSnum1 = (int)(Plan.MoonRahuKethu(birTime, out RahuDeg, out KethuDeg) / 30) + 1;
            }
            birTime = birTime.AddDays(Dir);
            pSnum1 = pSnum;
            while (pSnum == pSnum1)
            {
                birTime = birTime.AddHours(-1 * Dir);
                pSnum1 = (int)(Plan.MoonRahuKethu(birTime, out RahuDeg, out KethuDeg) / 30) + 1;
            }
            birTime = birTime.AddHours(Dir);
            pSnum1 = pSnum;
            while (pSnum == pSnum1)
            {
                birTime = birTime.AddMinutes(-1 * Dir);
                pSnum1 = (int)(Plan.MoonRahuKethu(birTime, out RahuDeg, out KethuDeg) / 30) + 1;
            }
            birTime = birTime.AddMinutes(Dir);
            pSnum1 = pSnum;
            while (pSnum == pSnum1)
            {
                birTime = birTime.AddSeconds(-1 * Dir);
                pSnum1 = (int)(Plan.MoonRahuKethu(birTime, out RahuDeg, out KethuDeg) / 30) + 1;
            }
            birTime = birTime.AddSeconds(Dir);
            pSnum1 = pSnum;
            return birTime.ToString("dd-MM-yyyy hh:mm:ss tt");
        }

        /// <summary>
        /// Runs the same sign search on the sun, then adds a note that places the found moment
        /// relative to sunrise and names the sign entered there.
        /// </summary>
        private string GetSunRiseSet(DateTime birTime, int Dir)
        {
            int pSnum = (int)(Plan.Sun(birTime) / 30) + 1, pSnum1 = pSnum;
            while (pSnum == pSnum1)
            {
                birTime = birTime.AddDays(-1 * Dir);
                pSnum1 = (int)(Plan.Sun(birTime) / 30) + 1;
            }
            birTime = birTime.AddDays(Dir);
            pSnum1 = pSnum;
            while (pSnum == pSnum1)
            {
                birTime = birTime.AddHours(-1 * Dir);
                pSnum1 = (int)(Plan.Sun(birTime) / 30) + 1;
            }
            birTime = birTime.AddHours(Dir);
            pSnum1 = pSnum;
            while (pSnum == pSnum1)
            {
                birTime = birTime.AddMinutes(-1 * Dir);
                pSnum1 = (int)(Plan.Sun(birTime) / 30) + 1;
            }
            birTime = birTime.AddMinutes(Dir);
            pSnum1 = pSnum;
            while (pSnum == pSnum1)
            {
                birTime = birTime.AddSeconds(-1 * Dir);
                pSnum1 = (int)(Plan.Sun(birTime) / 30) + 1;
            }
            birTime = birTime.AddSeconds(Dir);
            // The time is measured from sunrise on the day the boundary falls on, not from sunrise
            // on BirTime's day.
            DateTime sunRise = Plan.SunRise(birTime);
            double Diff = birTime.Subtract(sunRise).TotalSeconds;
            // A boundary before that sunrise is counted from the previous sunrise, so a day's
            // worth of seconds is added to a negative Diff.
            if (Diff < 0)
                Diff = Diff + 86400;
            // Diff is split into units of 1440 s, and the remainder into units of 24 s. For
            // example, Diff 10,000 gives 6, then (10,000 - 8,640)/24 = 56, shown as 6:56.
            int rasn = (int)(Diff / 1440), mintueN = (int)(Diff - rasn * 1440) / 24;

            List<string> s1 = SqlData.GetSqlDataGroupLite(DataConnString, "HeadStrings", "HED" + Language, "IdStr", "Turn", 0, 5);
            // The first Turn text is a template: '@' takes the two numbers and '#' takes the sign
            // name.
            s1[0] = s1[0].Replace("@", rasn.ToString() + ":" + mintueN.ToString());
            // pSnum1 still holds the sign just past the boundary from the last search pass. So for
            // Dir -1 the note names the sign entered at the end, and for Dir 1 the current sign is
            // the one entered at the start.
            if (Dir != 1)
                pSnum = pSnum1;
            s1[0] = s1[0].Replace("#", RasiStr[pSnum - 1]) + " (";
            // The note adds one of five texts by sign number: for 1 and 7; for 2, 5, 8 and 11; for
            // 3, 6, 9 and 12; for 4; and for 10.
            switch (pSnum)
            {
                case 1:
                case 7:
                    s1[0] = s1[0] + s1[1];
                    break;
                case 2:
                case 5:
                case 8:
                case 11:
                    s1[0] = s1[0] + s1[2];
                    break;
                case 3:
                case 6:
                case 9:
                case 12:
                    s1[0] = s1[0] + s1[3];
                    break;
                case 4:
                    s1[0] = s1[0] + s1[4];
                    break;
                case 10:
                    s1[0] = s1[0] + s1[5];
                    break;
            }
            s1[0] = s1[0] + ")";
            return birTime.ToString("dd-MM-yyyy hh:mm:ss tt") + " " + s1[0];
        }

        /// <summary>
        /// Same stepped search, applied to the ascendant's sign, but starting with hour steps
        /// instead of day steps.
        /// </summary>
        private string GetLagnamRiseSet(DateTime birTime, int Dir)
        {
            int pSnum = (int)(Plan.Lagnam(birTime) / 30) + 1, pSnum1 = pSnum;
            while (pSnum == pSnum1)
            {
                birTime = birTime.AddHours(-1 * Dir);
                pSnum1 = (int)(Plan.Lagnam(birTime) / 30) + 1;
            }
            birTime = birTime.AddHours(Dir);
            pSnum1 = pSnum;
            while (pSnum == pSnum1)
            {
                birTime = birTime.AddMinutes(-1 * Dir);
                pSnum1 = (int)(Plan.Lagnam(birTime) / 30) + 1;
            }
            birTime = birTime.AddMinutes(Dir);
            pSnum1 = pSnum;
            while (pSnum == pSnum1)
            {
                birTime = birTime.AddSeconds(-1 * Dir);
                pSnum1 = (int)(Plan.Lagnam(birTime) / 30) + 1;
            }
            birTime = birTime.AddSeconds(Dir);
            pSnum1 = pSnum;
            return birTime.ToString("dd-MM-yyyy hh:mm:ss tt");
        }

        /// <summary>
        /// Same hour, minute and second search, tracking the yoga number from
        /// GetThithiKaranamYogaNumber. The first call sets the starting value.
        /// </summary>
        private string GetYogaRiseSet(DateTime birTime, int Dir)
        {
            int KaranaNo, nYogaNo;
            GetThithiKaranamYogaNumber(birTime, out KaranaNo, out nYogaNo);
            int pSnum = nYogaNo, pSnum1 = pSnum;
            while (pSnum == pSnum1)
            {
                birTime = birTime.AddHours(-1 * Dir);
                GetThithiKaranamYogaNumber(birTime, out KaranaNo, out pSnum1);
            }
            birTime = birTime.AddHours(Dir);
            pSnum1 = pSnum;
            while (pSnum == pSnum1)
            {
                birTime = birTime.AddMinutes(-1 * Dir);
                GetThithiKaranamYogaNumber(birTime, out KaranaNo, out pSnum1);
            }
            birTime = birTime.AddMinutes(Dir);
            pSnum1 = pSnum;
            while (pSnum == pSnum1)
            {
                birTime = birTime.AddSeconds(-1 * Dir);
                GetThithiKaranamYogaNumber(birTime, out KaranaNo, out pSnum1);
            }
            birTime = birTime.AddSeconds(Dir);
            pSnum1 = pSnum;
            return birTime.ToString("dd-MM-yyyy hh:mm:ss tt");
        }

        /// <summary>
        /// Same stepped search, tracking KaranaNo. KaranaNo is 1 in the first half of the current
        /// 12-degree thithi and 2 in the second half, so the result is the nearest half-thithi
        /// boundary on the searched side.
        /// </summary>
        private string GetKaranamRiseSet(DateTime birTime, int Dir)
        {
            int KaranaNo, nYogaNo;
            GetThithiKaranamYogaNumber(birTime, out KaranaNo, out nYogaNo);
            int pSnum = KaranaNo, pSnum1 = pSnum;
            while (pSnum == pSnum1)
            {
                birTime = birTime.AddHours(-1 * Dir);
                GetThithiKaranamYogaNumber(birTime, out pSnum1, out nYogaNo);
            }
            birTime = birTime.AddHours(Dir);
            pSnum1 = pSnum;
            while (pSnum == pSnum1)
            {
                birTime = birTime.AddMinutes(-1 * Dir);
                GetThithiKaranamYogaNumber(birTime, out pSnum1, out nYogaNo);
            }
            birTime = birTime.AddMinutes(Dir);
            pSnum1 = pSnum;
            while (pSnum == pSnum1)
            {
                birTime = birTime.AddSeconds(-1 * Dir);
                GetThithiKaranamYogaNumber(birTime, out pSnum1, out nYogaNo);
            }
            birTime = birTime.AddSeconds(Dir);
            pSnum1 = pSnum;
            return birTime.ToString("dd-MM-yyyy hh:mm:ss tt");
        }

        /// <summary>
        /// Same stepped search, tracking the thithi index returned by GetThithiKaranamYogaNumber.
        /// </summary>
        private string GetThithiRiseSet(DateTime birTime, int Dir)
        {
            int KaranaNo, nYogaNo;
            int pSnum = GetThithiKaranamYogaNumber(birTime, out KaranaNo, out nYogaNo);
            int pSnum1 = pSnum;
            while (pSnum == pSnum1)
            {
                birTime = birTime.AddHours(-1 * Dir);
                pSnum1 = GetThithiKaranamYogaNumber(birTime, out KaranaNo, out nYogaNo);
            }
            birTime = birTime.AddHours(Dir);
            pSnum1 = pSnum;
            while (pSnum == pSnum1)
            {
                birTime = birTime.AddMinutes(-1 * Dir);
                pSnum1 = GetThithiKaranamYogaNumber(birTime, out KaranaNo, out nYogaNo);
            }
            birTime = birTime.AddMinutes(Dir);
            pSnum1 = pSnum;
            while (pSnum == pSnum1)
            {
                birTime = birTime.AddSeconds(-1 * Dir);
                pSnum1 = GetThithiKaranamYogaNumber(birTime, out KaranaNo, out nYogaNo);
            }
            birTime = birTime.AddSeconds(Dir);
            pSnum1 = pSnum;
            return birTime.ToString("dd-MM-yyyy hh:mm:ss tt");
        }

        /// <summary>
        /// Computes three indices from the sun and moon. The thithi index is the floor of the
        /// elongation divided by 12 degrees (0..29). KaranaNo is 1 or 2 for the first or second
        /// half of that 12-degree span. The yoga index comes from (moon + sun)*3/40. For example,
        /// sun 10 and moon 100 give elongation 90, thithi 7, half 2, and 110*3/40 = 8.25, so yoga
        /// 8.
        /// </summary>
        private int GetThithiKaranamYogaNumber(DateTime birTime, out int KaranaNo, out int nYogaNo)
        {
            double RahuDeg, KethuDeg;
            double Star1, Star2, Star3, Star4;
            Star1 = Plan.Sun(birTime);
            Star2 = Plan.MoonRahuKethu(birTime, out RahuDeg, out KethuDeg);
            Star3 = Star2 - Star1;
            if (Star3 < 0)
                Star3 = Star3 + 360;
            Star4 = Star3 / 12;
            int tNo = (int)Star4;
            if (fract((Star3 / 12)) < 0.5)
                KaranaNo = 1;
            else
                KaranaNo = 2;
            // This sum is not normalized first. With both longitudes under 360, a single
            // subtraction of 27 keeps the index within 0..27.
            Star3 = (Star2 + Star1) * 3 / 40;
            if (Star3 > 27d)
                Star3 = Star3 - 27d;
            nYogaNo = (int)Star3;

            return tNo;
        }

        /// <summary>
        /// Returns the fractional part by truncating toward zero, so fract(2.75) is 0.75 and
        /// fract(-1.25) is -0.25. Being public and static, it can be used without an instance.
        /// </summary>
        public static double fract(double x)
        {
            return x - (long)x;
        }

        /// <summary>
        /// Same hour, minute and second search, applied to the moon's star index (int)(3*moon/40).
        /// It returns a DateTime rather than text because the constructor measures the visha,
        /// amrutha and ushna windows from it.
        /// </summary>
        private DateTime GetStarRiseSet(DateTime birTime, int Dir)
        {

            double RahuDeg, KethuDeg;
            int pSnum;
            double Star1 = Plan.MoonRahuKethu(birTime, out RahuDeg, out KethuDeg);
            pSnum = (int)(Star1 * 3 / 40); int pSnum1 = pSnum;
            while (pSnum == pSnum1)
            {
                birTime = birTime.AddHours(-1 * Dir);
                Star1 = Plan.MoonRahuKethu(birTime, out RahuDeg, out KethuDeg);
                pSnum1 = (int)(Star1 * 3 / 40);
            }
            birTime = birTime.AddHours(Dir);
            pSnum1 = pSnum;
            while (pSnum == pSnum1)
            {
                birTime = birTime.AddMinutes(-1 * Dir);
                Star1 = Plan.MoonRahuKethu(birTime, out RahuDeg, out KethuDeg);
                pSnum1 = (int)(Star1 * 3 / 40);
            }
            birTime = birTime.AddMinutes(Dir);
            pSnum1 = pSnum;
            while (pSnum == pSnum1)
            {
                birTime = birTime.AddSeconds(-1 * Dir);
                Star1 = Plan.MoonRahuKethu(birTime, out RahuDeg, out KethuDeg);
                pSnum1 = (int)(Star1 * 3 / 40);
            }
            birTime = birTime.AddSeconds(Dir);
            pSnum1 = pSnum;
            return birTime;

        }

    }
}
