/*
 * Turns a moment into panchanga text and into ceremony strength scores. Both public methods
 * compute sun and moon longitudes with the Planets built in the constructor. They reduce those
 * longitudes to a Panchaga of star, thithi, karanam and yoga indexes. Each index then becomes a
 * row key, such as "S" + star or "Nak" + (star + 1), for a lookup in the SQLite database named
 * once at construction. GetPanchangaStrings joins texts from the language column, and
 * GetPanchangaPower reads integer powers from one column chosen by ceremony type. Each call
 * overwrites the sun, moon, rahu and kethu fields.
 */
using System;

namespace Astrology
{
    public class Muhoortham
    {
        //Settings of location
        private readonly string Language;
        private readonly Planets Plan;
        //Planets
        private double sun;
        private double moon;
        private double rahu;
        private double kethu;
        //Input properties
        private readonly string DataConnString;
        //Constructor
        public Muhoortham(LatLonStr LatLonStr1, string Lan)
        {
            //Get soource
            DataConnString = Miscellaneous.GetSQLiteProphetURI();
            // Language is used directly as a column name of MemoStrings and is appended to "TIT"
            // to pick a column of the TITHI table, so it must match those column names exactly.
            Language = Lan;
            //Prepare Planets
            LatLonLoc Location = new LatLonLoc(LatLonStr1);
            // Longitudes come from Planets with the Lahiri ayanamsa, so tables keyed by star,
            // thithi and yoga must follow the same sidereal reckoning.
            Plan = new Planets(Location, Ayanamsa.Lahiri);
        }
        public string GetPanchangaStrings(DateTime dateTimeX)
        {
            sun = Plan.Sun(dateTimeX);
            moon = Plan.MoonRahuKethu(dateTimeX, out rahu, out kethu);
            Panchaga p = Plan.Panchanga(sun, moon);
            string outstr1 = dateTimeX.ToLongDateString() + " " + dateTimeX.ToShortTimeString() + "\r\n\r\n"
                    + SqlData.GetSqlDataLite(DataConnString, "MemoStrings", Language, "IdStr", "Title0") + "\r\n\r\n";
            // Star is offset by one for the Nak keys, so star index 0 reads row "Nak1".
            outstr1 = outstr1 + SqlData.GetSqlDataLite(DataConnString, "MemoStrings", Language, "IdStr", "Nak" + (p.Star + 1).ToString()) + "\r\n\r\n";
            // The thithi name is keyed by the raw index and is placed directly before the Tit memo
            // text with no separator.
            string str = SqlData.GetSqlDataLite(DataConnString, "TITHI", "TIT" + Language, "IdStr", "T" + p.Thithi.ToString());
            int i = p.Thithi + 1;
            // i starts as Thithi + 1, and values 16 to 29 are folded onto 1 to 14, so those
            // thithis read the same Tit rows as the first fourteen while 15 and 30 keep their own.
            // Example: Thithi 20 gives 21, then 6, key "Tit6"; Thithi 29 gives 30 and is left as
            // is.
            if (i > 15 && i < 30) { i -= 15; };
            outstr1 = outstr1 + str + SqlData.GetSqlDataLite(DataConnString, "MemoStrings", Language, "IdStr", "Tit" + i.ToString()) + "\r\n\r\n";
            // Two-step lookup: the TITHI row for this thithi holds, in column "KarNo" plus the
            // karanam index, a code, and that code is then appended to "Kar" to find the memo
            // text.
            string karanam = SqlData.GetSqlDataLite(DataConnString, "TITHI", "KarNo" + p.Karanam.ToString(), "IdStr", "T" + p.Thithi.ToString());
            outstr1 = outstr1 + SqlData.GetSqlDataLite(DataConnString, "MemoStrings", Language, "IdStr", "Kar" + karanam) + "\r\n\r\n";
            outstr1 = outstr1 + SqlData.GetSqlDataLite(DataConnString, "MemoStrings", Language, "IdStr", "Yog" + (p.NithayYoga + 1).ToString()) + "\r\n\r\n";
            outstr1 = outstr1 + SqlData.GetSqlDataLite(DataConnString, "MemoStrings", Language, "IdStr", "Day" + ((int)dateTimeX.DayOfWeek).ToString()) + "\r\n\r\n";
            // Stored texts may carry <br> markers; they become CRLF across the whole result, date
            // header included.
            return (outstr1).Replace("<br>", "\r\n");
        }
        public PanchangaPower GetPanchangaPower(DateTime dateTime, string muhType)
        {
            // Any muhType not matched below, null included, keeps this general column.
            string muhTypeFld = "GenPower";
            switch (muhType)
            {
                case "General purpose":
                    muhTypeFld = "GenPower";
                    break;
                case "Wedding":
                    muhTypeFld = "WedPow";
                    break;
                case "Housewarming":
                    muhTypeFld = "HousewarmPow";
                    break;
                case "Choor-Oonu":
                    muhTypeFld = "FistMealsPow";
                    break;
                case "Kathu-kuthal":
                    muhTypeFld = "EarRingsPow";
                    break;
                case "Starting Education":
                    muhTypeFld = "StartEducationPow";
                    break;
                case "Baby Naming":
                    muhTypeFld = "NamingPow";
                    break;
                case "Sanchannyam":
                    muhTypeFld = "SanchannyamPow";
                    break;
                default:
                    break;
            }
            // Two 30-entry tables indexed by thithi. p.Karanam decides which one is read, and the
            // entry minus one becomes KaranaNo. A thithi outside 0 to 29 makes the index throw.
            int[] Kth = { 11, 2, 4, 6, 1, 3, 5, 7, 2, 4, 6, 1, 3, 5, 7, 2, 4, 6, 1, 3, 5, 7, 2, 4, 6, 1, 3, 5, 7, 9 };
            int[] Bav = { 1, 3, 5, 7, 2, 4, 6, 1, 3, 5, 7, 2, 4, 6, 1, 3, 5, 7, 2, 4, 6, 1, 3, 5, 7, 2, 4, 6, 8, 10 };
            sun = Plan.Sun(dateTime);
            moon = Plan.MoonRahuKethu(dateTime, out rahu, out kethu);
            Panchaga p = Plan.Panchanga(sun, moon);
            PanchangaPower panchangaPower = default(PanchangaPower);
            panchangaPower.DayNo = (int)dateTime.DayOfWeek;
            panchangaPower.DayPower = SqlData.GetSqlDataIntLite(DataConnString, "Muhoortham", muhTypeFld
                , "IdStr", "D" + panchangaPower.DayNo.ToString());
            // These keys use the raw Panchaga indexes with no +1, unlike the Nak and Yog keys in
            // GetPanchangaStrings, so star 0 reads row "S0".
            panchangaPower.StarNo = p.Star;
            panchangaPower.StarPower = SqlData.GetSqlDataIntLite(DataConnString, "Muhoortham", muhTypeFld
                , "IdStr", "S" + p.Star.ToString());
            panchangaPower.ThithiNo = p.Thithi;
            panchangaPower.ThithiPower = SqlData.GetSqlDataIntLite(DataConnString, "Muhoortham", muhTypeFld
                , "IdStr", "T" + p.Thithi.ToString());
            panchangaPower.NithyaYogaNo = p.NithayYoga;
            panchangaPower.NithyaYogaPower = SqlData.GetSqlDataIntLite(DataConnString, "Muhoortham", muhTypeFld
                , "IdStr", "NitYog" + p.NithayYoga.ToString());
            if (p.Karanam == 1)
            {
                // Example: Karanam 1 with Thithi 0 reads Kth[0] = 11, so KaranaNo is 10 and the
                // key becomes "Kar10".
                panchangaPower.KaranaNo = Kth[p.Thithi] - 1;
            }
            else
            {
                panchangaPower.KaranaNo = Bav[p.Thithi] - 1;
            }
            panchangaPower.KaranaPower = SqlData.GetSqlDataIntLite(DataConnString, "Muhoortham", muhTypeFld
                , "IdStr", "Kar" + panchangaPower.KaranaNo.ToString());
            return panchangaPower;
        }
    }
}
