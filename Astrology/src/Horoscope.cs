/*
 * Computes a birth chart and formats it for display. A constructor takes a birth time and place
 * and gets longitudes from Planets. It fills the 23-entry ThePlanet array with rasi, nakshatra,
 * strength and aspect text, looked up by language in an SQLite string table. It then derives the
 * SVargas division table, the papa scores and a compact rasi chart string. Order inside the
 * constructor matters: Bhava must exist before SVargas is built, and SVargas and each PosStreng
 * must exist before the papa and chart code reads them. Later calls turn this shared state into
 * chart bitmaps, cell strings and Saturn transit reports, while static helpers build dasa period
 * lists and localized panchanga, calendar and dasa text.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Drawing;
using System.IO;
using System.Management;

namespace Astrology
{
    /// <summary>
    /// Holds one chart as public fields. Every instance method reads ThePlanet, SVargas, Language
    /// or DataConnString as a constructor left them, so an instance is only meaningful after a
    /// constructor has finished.
    /// </summary>
    public class Horoscope
    {
        public string Name;
        public string Sex;
        /// <summary>
        /// Language is appended to column prefixes such as HED and NAK in every lookup, so it must
        /// name columns that exist in those tables.
        /// </summary>
        public string Language;
        public string AyanaStr;
        public string SidTimeStr;
        public DateTime Time;
        /// <summary>
        /// Time2 is Time plus 24 hours. Rows 3 to 7 are computed again at this moment so their
        /// direction can be marked.
        /// </summary>
        public DateTime Time2;
        public DateTime SunRise;
        public DateTime SunSet;
        public LatLonLoc Location;
        public MalDateTime MalDate;
        /// <summary>
        /// Rows have fixed meanings: 0 ascendant (Lagnam), 1 Sun, 2 Moon, 3 Mars, 4 Mercury, 5
        /// Jupitar, 6 Venus, 7 Saturn, and 8 and 9 the out values of MoonRahuKethu. Row 10 is
        /// Gulika, 11 to 13 are Uranas, Neptune and Pluto, and 14 to 22 are sums of other
        /// longitudes. Chart cells show rows 0 to 10 only.
        /// </summary>
        public Planet[] ThePlanet = new Planet[23];
        public Panchaga Panchanga;
        public BalanceDasa BalanceDasa;
        public PapaValues PapaValuesRasi;
        public PapaValues PapaValuesBhava;
        /// <summary>
        /// Filled by Plan.AshtaVargam. BuildAshtavargaString reads a table of this kind through
        /// rows 0 to 7 and columns 0 to 12.
        /// </summary>
        public int[,] AshVarga;
        /// <summary>
        /// One comma-separated line from BuildPlanetRasiStrBureau: the chart header, then twelve
        /// comma-led fields. Field n holds the short names of rows 0 to 10 whose column-0 rasi is
        /// n.
        /// </summary>
        public string RasiChart;
        /// <summary>
        /// The row is a ThePlanet index and each value is a rasi number from 1 to 12, or 0 where
        /// nothing was written. Columns 0 to 8 come from SpthaVargaOfAPlanet. Column 9 is the
        /// bhava-based rasi, and columns 10 and 11 count 30-degree slices around the Moon and
        /// Venus. Chart and papa code treat column 0 as the rasi chart.
        /// </summary>
        public int[,] SVargas = new int[23, 12];
        /// <summary>
        /// Replaced by Plan.Mid12Bhavas. InitilizeSVarghas reads rows 0 to 11, taking column 0 as a
        /// bhava's start and column 2 as its end.
        /// </summary>
        public double[,] Bhava = new double[13, 3];

        /// <summary>
        /// SQLite connection string used by every instance lookup. Each constructor sets it first
        /// because all later steps query with it.
        /// </summary>
        private string DataConnString;
        
        //Constructor
        //==================================================================================================================

        public Horoscope(HoroscopeInData HoroInData, string CDpath, PapaExceptions papaExceptions)
        {
            DataConnString = Miscellaneous.GetSQLiteProphetURI();
            Name = HoroInData.Name;
            if (HoroInData.Sex == true)
                Sex = "Male";
            else
                Sex = "Female";

            Time = HoroInData.BirTime;
            if (Time.Year > 2026 || Time.Year < 2022) Time = Time.AddYears(225);
            Time2 = Time.AddHours(24);
            // The location is wrapped in a new LatLonLoc before use. The other constructor stores
            // the given LatLonLoc directly.
            Location = new LatLonLoc(HoroInData.Location);
            Language = HoroInData.Language;


            // Every longitude, sunrise, panchanga and bhava value below comes from this one
            // Planets object, built with the Lahiri setting.
            Planets Plan = new Planets(Location, Ayanamsa.Lahiri);
            AyanaStr = Planets.DegreeToString(Plan.Aynamsa(Time), false);
            ThePlanet[0].Position = Plan.Lagnam(Time);
            // For the ascendant and the Sun, Position2 is just 30 degrees further on, not a second
            // computation. Only rows 3 to 7 get a true later position.
            ThePlanet[0].Position2 = ThePlanet[0].Position + 30.0;
            SidTimeStr = Planets.DegreeToString(Plan.SidTime, false);

            ThePlanet[1].Position = Plan.Sun(Time);
            ThePlanet[1].Position2 = ThePlanet[1].Position + 30.0; //Next Kundali rasi - Sun's Position
            // MoonRahuKethu returns the Moon and writes rows 8 and 9 through out parameters, so
            // those rows need no separate call.
            ThePlanet[2].Position = Plan.MoonRahuKethu(Time, out ThePlanet[8].Position, out ThePlanet[9].Position);

            ThePlanet[3].Position = Plan.Mars(Time);
            // Each of Mars to Saturn is computed again at Time2. The loop below compares the two
            // longitudes to append > or < to RasiDegree.
            ThePlanet[3].Position2 = Plan.Mars(Time2);
            ThePlanet[4].Position = Plan.Mercury(Time);
            ThePlanet[4].Position2 = Plan.Mercury(Time2);
            ThePlanet[5].Position = Plan.Jupitar(Time);
            ThePlanet[5].Position2 = Plan.Jupitar(Time2);
            ThePlanet[6].Position = Plan.Venus(Time);
            ThePlanet[6].Position2 = Plan.Venus(Time2);
            ThePlanet[7].Position = Plan.Saturn(Time);
            ThePlanet[7].Position2 = Plan.Saturn(Time2);

            //Outer plnete's Income and Outgo to/from Rasi has not been found out from Kundli.
            //So Present Position of Planet is taken as position2
            DateTime AscDT;
            int AscDegChange;
            // Row 10 is Gulika from Plan.Satellites. Rows 10 to 13 get no Position2.
            ThePlanet[10].Position = Plan.Satellites(Time, (int)Satellite.Gulika, out AscDT, out AscDegChange);
            ThePlanet[11].Position = Plan.Uranas(Time);
            ThePlanet[12].Position = Plan.Neptune(Time);
            ThePlanet[13].Position = Plan.Pluto(Time);

            // Fills display text for the fourteen computed bodies. Names come from HeadStrings
            // rows SPL{i} and PL{i} in the HED column for the chosen language.
            for (int i = 0; i < 14; i++)
            {
                ThePlanet[i].ShortName = SqlData.GetSqlDataLite(DataConnString, "HeadStrings", "HED" + Language, "IdStr", "SPL" + i);
                ThePlanet[i].LongName = SqlData.GetSqlDataLite(DataConnString, "HeadStrings", "HED" + Language, "IdStr", "PL" + i);
                // Integer division by 30 gives the zero-based rasi. For 95.5 degrees that is 3, so
                // RasiNumber is 4. Position must be below 360 for the result to stay within 1 to
                // 12.
                ThePlanet[i].RasiNumber = (int)(ThePlanet[i].Position / 30) + 1;
                ThePlanet[i].RasiName = SqlData.GetSqlDataLite(DataConnString, "HeadStrings", "HED" + Language, "IdStr", "RASI" + ThePlanet[i].RasiNumber);
                // Degree inside the rasi: 95.5 minus 3 × 30 gives 5.5. It is formatted with the
                // true flag, unlike DegreeString.
                ThePlanet[i].RasiDegree = Planets.DegreeToString(ThePlanet[i].Position - (ThePlanet[i].RasiNumber - 1) * 30, true);
                ThePlanet[i].DegreeString = Planets.DegreeToString(ThePlanet[i].Position, false);
                // Position × 3 / 40 counts 13 1/3-degree stars, giving an index from 0 to 26 for
                // the S key. Its fraction × 4 + 1 gives the quarter from 1 to 4. For 95.5 degrees
                // the value is 7.1625, so the key is S7 and the quarter is (int)(0.65 + 1) = 1.
                ThePlanet[i].RasiStar = SqlData.GetSqlDataLite(DataConnString, "NAKSHATRA", "NAK" + Language, "IdStr", "S" + (int)(ThePlanet[i].Position * 3.0 / 40.0)) + ", " + ((int)(Planets.InternalFunction.fract((ThePlanet[i].Position * 3.0) / 40.0) * 4.0 + 1)).ToString();

                // Positional strength is computed only for rows 1 to 9. The ascendant and rows 10
                // to 13 get NA and a dash, so the papa exception switches never match them.
                if (i != 0 && i < 10)
                {
                    ThePlanet[i].PosStreng = Planets.PositionalStrength(ThePlanet[i].Position, (PlanetsID)i);
                    // The enum member name is the lookup key, so renaming a PlnStrength member
                    // changes which text is found.
                    ThePlanet[i].StrPosStreng = SqlData.GetSqlDataLite(DataConnString, "HeadStrings", "HED" + Language, "IdStr", ThePlanet[i].PosStreng.ToString());
                    if (i > 2 && i < 8) //For Mars to Saturn Direction is important
                    {
                        // The marker is > when the longitude a day later is larger. Equal
                        // longitudes fall into the < branch.
                        if (ThePlanet[i].Position2 > ThePlanet[i].Position)
                            ThePlanet[i].RasiDegree += ">";
                        else ThePlanet[i].RasiDegree += "<";
                    }
                }
                else
                {
                    ThePlanet[i].PosStreng = PlnStrength.NA;
                    ThePlanet[i].StrPosStreng = "-";

                }
            }

            // Appends @ when a body is within a fixed distance of the Sun by Planets.Distance:
            // Moon 12, Mars 17, Mercury 13, Jupiter 11, Venus 9, Saturn 15. The Mars and Saturn
            // limits are repeated in GetKujaPapaAnalysis and GetPapaValueAt, so change them
            // together.
            if (Planets.Distance(ThePlanet[1].Position, ThePlanet[2].Position) <= 12)
                ThePlanet[2].RasiDegree += "@";
            if (Planets.Distance(ThePlanet[1].Position, ThePlanet[3].Position) <= 17)
                ThePlanet[3].RasiDegree += "@";
            if (Planets.Distance(ThePlanet[1].Position, ThePlanet[4].Position) <= 13)
                ThePlanet[4].RasiDegree += "@";
            if (Planets.Distance(ThePlanet[1].Position, ThePlanet[5].Position) <= 11)
                ThePlanet[5].RasiDegree += "@";
            if (Planets.Distance(ThePlanet[1].Position, ThePlanet[6].Position) <= 9)
                ThePlanet[6].RasiDegree += "@";
            if (Planets.Distance(ThePlanet[1].Position, ThePlanet[7].Position) <= 15)
                ThePlanet[7].RasiDegree += "@";

            // Rows 14 to 22 start as raw sums and multiples, which may exceed 360 until the next
            // loop normalizes them. Row 14 must be set before 15 and 15 before 16, and rows 17 to
            // 19 before 20, because each builds on the earlier ones.
            ThePlanet[14].Position = ThePlanet[0].Position + ThePlanet[2].Position + ThePlanet[10].Position;
            ThePlanet[15].Position = ThePlanet[14].Position + ThePlanet[1].Position;
            ThePlanet[16].Position = ThePlanet[15].Position + ThePlanet[8].Position;
            ThePlanet[17].Position = ThePlanet[0].Position * 5.0 + ThePlanet[10].Position;
            ThePlanet[18].Position = ThePlanet[2].Position * 8.0 + ThePlanet[10].Position;
            ThePlanet[19].Position = ThePlanet[10].Position * 7.0 + ThePlanet[1].Position;
            ThePlanet[20].Position = ThePlanet[17].Position + ThePlanet[18].Position + ThePlanet[19].Position;
            
            ThePlanet[21].Position = ThePlanet[0].Position + ThePlanet[1].Position;
            ThePlanet[22].Position = (ThePlanet[0].Position + ThePlanet[2].Position + ThePlanet[7].Position) * 9.0;

            // Derived rows get the same rasi and nakshatra text as above. They use names from the
            // Prasna{i} keys, a fixed "--" short name, and no strength or direction.
            for (int i = 14; i < 23; i++)
            {
                // Normalizing must come before RasiNumber is derived. Otherwise a sum such as 400
                // degrees would give rasi 14.
                ThePlanet[i].Position = Planets.NormalizeDegree(ThePlanet[i].Position);
                ThePlanet[i].ShortName = "--";
                ThePlanet[i].LongName = SqlData.GetSqlDataLite(DataConnString, "HeadStrings", "HED" + Language, "IdStr", "Prasna" + i);
                ThePlanet[i].RasiNumber = (int)(ThePlanet[i].Position / 30) + 1;
                ThePlanet[i].RasiName = SqlData.GetSqlDataLite(DataConnString, "HeadStrings", "HED" + Language, "IdStr", "RASI" + ThePlanet[i].RasiNumber);
                ThePlanet[i].RasiDegree = Planets.DegreeToString(ThePlanet[i].Position - (ThePlanet[i].RasiNumber - 1) * 30, true);
                ThePlanet[i].DegreeString = Planets.DegreeToString(ThePlanet[i].Position, false);
                ThePlanet[i].RasiStar = SqlData.GetSqlDataLite(DataConnString, "NAKSHATRA", "NAK" + Language, "IdStr", "S" + (int)(ThePlanet[i].Position * 3.0 / 40.0)) + ", " + ((int)(Planets.InternalFunction.fract((ThePlanet[i].Position * 3.0) / 40.0) * 4.0 + 1)).ToString();
            }
            // This runs for all 23 rows only after rows 1 to 9 have their ShortName and
            // RasiNumber, which WhoAreLookingMe reads.
            for (int i = 0; i < 23; i++) ThePlanet[i].StrDhristi = WhoAreLookingMe(ThePlanet[i].RasiNumber);

            SunRise = Plan.SunRise(Time);
            SunSet = Plan.SunSet(Time);
            MalDate = Plan.EngDateToMalayalam(Time);
            Panchanga = Plan.Panchanga(ThePlanet[1].Position, ThePlanet[2].Position);
            // The balance of dasa at birth depends only on the Moon's longitude, as worked through
            // in GetBalanceDasaPeriod.
            BalanceDasa = GetBalanceDasaPeriod(ThePlanet[2].Position);
            Bhava = Plan.Mid12Bhavas(Time);

            // SVargas reads Bhava and all 23 positions, so it is built after both. It is built
            // before the papa values and RasiChart because both read it.
            SVargas = InitilizeSVarghas();
            // The rasi-based run counts every reference in column 0. The bhava-based run uses
            // columns 9, 10 and 11.
            PapaValuesRasi = BuildPapaValueString(true, papaExceptions);
            PapaValuesBhava = BuildPapaValueString(false, papaExceptions);
            AshVarga = Plan.AshtaVargam(Time);
            int LagnaRasi;
            // Chart 0 with style 0 gives the rasi column in South form. The LagnaRasi out value is
            // not kept.
            RasiChart = BuildPlanetRasiStrBureau(0, out LagnaRasi, 0);
        }

        /// <summary>
        /// Returns a comma-separated list of the short names of rows 1 to 9 whose aspect, tested by
        /// Planets.IsHaveAspect from their own rasi, reaches Rasi. An empty result means no such
        /// aspect.
        /// </summary>
        private string WhoAreLookingMe(int Rasi)
        {
            string strDhristi = "";
            for (int j = 1; j < 10; j++)
            {
                if (Planets.IsHaveAspect((PlanetsID)j, ThePlanet[j].RasiNumber, Rasi))
                {
                    // The first match replaces the empty string, so the list has no leading
                    // separator. Later matches are appended after ", ".
                    if (strDhristi.Length < 2)
                        strDhristi = ThePlanet[j].ShortName;
                    else
                        strDhristi += ", " + ThePlanet[j].ShortName;
                }
            }
            return strDhristi;
        }

        //Overloaded constructor=============================================================================
        public Horoscope(string HName, bool HSex, DateTime HBirTime, LatLonLoc HLocation, string HLanguage, string CDpath, PapaExceptions papaExceptions)
        {
            // Follows the same sequence as the HoroscopeInData constructor but takes each value as
            // an argument. A change to one constructor has to be repeated in the other for both to
            // give identical fields.
            DataConnString = Miscellaneous.GetSQLiteProphetURI();

            Name = HName;
            if (HSex == true)
                Sex = "Male";
            else Sex = "Female";

            Time = HBirTime;
            // The year adjustment matches the other constructor, so both build the chart for the
            // same moment from the same input.
            if (Time.Year > 2026 || Time.Year < 2022) Time = Time.AddYears(225);
            Time2 = Time.AddHours(24);

            // The given LatLonLoc is stored as passed, not through new LatLonLoc.
            Location = HLocation;
            Language = HLanguage;


            Planets Plan = new Planets(Location, Ayanamsa.Lahiri);
            AyanaStr = Planets.DegreeToString(Plan.Aynamsa(Time), false);
            ThePlanet[0].Position = Plan.Lagnam(Time);
            ThePlanet[0].Position2 = ThePlanet[0].Position + 30.0;
            SidTimeStr = Planets.DegreeToString(Plan.SidTime, false);

            ThePlanet[1].Position = Plan.Sun(Time);
            ThePlanet[1].Position2 = ThePlanet[1].Position + 30.0; //Next Kundali rasi - Sun's Position
            // Rows 8 and 9 are written by the out parameters here too, before their display text
            // is built in the loop below.
            ThePlanet[2].Position = Plan.MoonRahuKethu(Time, out ThePlanet[8].Position, out ThePlanet[9].Position);

            ThePlanet[3].Position = Plan.Mars(Time);
            // The day-later positions of rows 3 to 7 drive the > and < markers added in the loop.
            ThePlanet[3].Position2 = Plan.Mars(Time2);
            ThePlanet[4].Position = Plan.Mercury(Time);
            ThePlanet[4].Position2 = Plan.Mercury(Time2);
            ThePlanet[5].Position = Plan.Jupitar(Time);
            ThePlanet[5].Position2 = Plan.Jupitar(Time2);
            ThePlanet[6].Position = Plan.Venus(Time);
            ThePlanet[6].Position2 = Plan.Venus(Time2);
            ThePlanet[7].Position = Plan.Saturn(Time);
            ThePlanet[7].Position2 = Plan.Saturn(Time2);

            //Outer plnete's Income and Outgo to/from Rasi has not been found out from Kundli.
            //So Present Position of Planet is taken as position2
            DateTime AscDT;
            int AscDegChange;
            ThePlanet[10].Position = Plan.Satellites(Time, (int)Satellite.Gulika, out AscDT, out AscDegChange);
            ThePlanet[11].Position = Plan.Uranas(Time);
            ThePlanet[12].Position = Plan.Neptune(Time);
            ThePlanet[13].Position = Plan.Pluto(Time);

            for (int i = 0; i < 14; i++)
            {
                ThePlanet[i].ShortName = SqlData.GetSqlDataLite(DataConnString, "HeadStrings", "HED" + Language, "IdStr", "SPL" + i);
                ThePlanet[i].LongName = SqlData.GetSqlDataLite(DataConnString, "HeadStrings", "HED" + Language, "IdStr", "PL" + i);
                // The same rasi formula holds here: longitude 0 to just under 30 gives 1, and 330
                // to just under 360 gives 12.
                ThePlanet[i].RasiNumber = (int)(ThePlanet[i].Position / 30) + 1;
                ThePlanet[i].RasiName = SqlData.GetSqlDataLite(DataConnString, "HeadStrings", "HED" + Language, "IdStr", "RASI" + ThePlanet[i].RasiNumber);
                ThePlanet[i].RasiDegree = Planets.DegreeToString(ThePlanet[i].Position - (ThePlanet[i].RasiNumber - 1) * 30, true);
                ThePlanet[i].DegreeString = Planets.DegreeToString(ThePlanet[i].Position, false);
                ThePlanet[i].RasiStar = SqlData.GetSqlDataLite(DataConnString, "NAKSHATRA", "NAK" + Language, "IdStr", "S" + (int)(ThePlanet[i].Position * 3.0 / 40.0)) + ", " + ((int)(Planets.InternalFunction.fract((ThePlanet[i].Position * 3.0) / 40.0) * 4.0 + 1)).ToString();

                // Rows 1 to 9 get strength text. Row 0 and rows 10 to 13 get NA and "-".
                if (i != 0 && i < 10)
                {
                    ThePlanet[i].PosStreng = Planets.PositionalStrength(ThePlanet[i].Position, (PlanetsID)i);
                    ThePlanet[i].StrPosStreng = SqlData.GetSqlDataLite(DataConnString, "HeadStrings", "HED" + Language, "IdStr", ThePlanet[i].PosStreng.ToString());
                    if (i > 2 && i < 8) //For Mars to Saturn Direction is important
                    {
                        if (ThePlanet[i].Position2 > ThePlanet[i].Position)
                            ThePlanet[i].RasiDegree += ">";
                        else ThePlanet[i].RasiDegree += "<";
                    }
                }
                else
                {
                    ThePlanet[i].PosStreng = PlnStrength.NA;
                    ThePlanet[i].StrPosStreng = "-";
                }
            }

            // These are the same Sun-distance limits as in the other constructor. The @ is
            // appended after any > or < already present.
            if (Planets.Distance(ThePlanet[1].Position, ThePlanet[2].Position) <= 12)
                ThePlanet[2].RasiDegree += "@";
            if (Planets.Distance(ThePlanet[1].Position, ThePlanet[3].Position) <= 17)
                ThePlanet[3].RasiDegree += "@";
            if (Planets.Distance(ThePlanet[1].Position, ThePlanet[4].Position) <= 13)
                ThePlanet[4].RasiDegree += "@";
            if (Planets.Distance(ThePlanet[1].Position, ThePlanet[5].Position) <= 11)
                ThePlanet[5].RasiDegree += "@";
            if (Planets.Distance(ThePlanet[1].Position, ThePlanet[6].Position) <= 9)
                ThePlanet[6].RasiDegree += "@";
            if (Planets.Distance(ThePlanet[1].Position, ThePlanet[7].Position) <= 15)
                ThePlanet[7].RasiDegree += "@";

            // Derived rows are computed from rows 0, 1, 2, 7, 8 and 10, so those must already hold
            // final longitudes.
            ThePlanet[14].Position = ThePlanet[0].Position + ThePlanet[2].Position + ThePlanet[10].Position;
            ThePlanet[15].Position = ThePlanet[14].Position + ThePlanet[1].Position;
            ThePlanet[16].Position = ThePlanet[15].Position + ThePlanet[8].Position;
            ThePlanet[17].Position = ThePlanet[0].Position * 5.0 + ThePlanet[10].Position;
            ThePlanet[18].Position = ThePlanet[2].Position * 8.0 + ThePlanet[10].Position;
            ThePlanet[19].Position = ThePlanet[10].Position * 7.0 + ThePlanet[1].Position;
            ThePlanet[20].Position = ThePlanet[17].Position + ThePlanet[18].Position + ThePlanet[19].Position;

            ThePlanet[21].Position = ThePlanet[0].Position + ThePlanet[1].Position;
            ThePlanet[22].Position = (ThePlanet[0].Position + ThePlanet[2].Position + ThePlanet[7].Position) * 9.0;

            for (int i = 14; i < 23; i++)
            {
                // Normalization first, so RasiNumber and the nakshatra index stay within range.
                ThePlanet[i].Position = Planets.NormalizeDegree(ThePlanet[i].Position);
                ThePlanet[i].ShortName = "--";
                ThePlanet[i].LongName = SqlData.GetSqlDataLite(DataConnString, "HeadStrings", "HED" + Language, "IdStr", "Prasna" + i);
                ThePlanet[i].RasiNumber = (int)(ThePlanet[i].Position / 30) + 1;
                ThePlanet[i].RasiName = SqlData.GetSqlDataLite(DataConnString, "HeadStrings", "HED" + Language, "IdStr", "RASI" + ThePlanet[i].RasiNumber);
                ThePlanet[i].RasiDegree = Planets.DegreeToString(ThePlanet[i].Position - (ThePlanet[i].RasiNumber - 1) * 30, true);
                ThePlanet[i].DegreeString = Planets.DegreeToString(ThePlanet[i].Position, false);
                ThePlanet[i].RasiStar = SqlData.GetSqlDataLite(DataConnString, "NAKSHATRA", "NAK" + Language, "IdStr", "S" + (int)(ThePlanet[i].Position * 3.0 / 40.0)) + ", " + ((int)(Planets.InternalFunction.fract((ThePlanet[i].Position * 3.0) / 40.0) * 4.0 + 1)).ToString();
            }
            // Runs after all ShortName values exist, since the aspect list is built from rows 1 to
            // 9.
            for (int i = 0; i < 23; i++) ThePlanet[i].StrDhristi = WhoAreLookingMe(ThePlanet[i].RasiNumber);

            SunRise = Plan.SunRise(Time);
            SunSet = Plan.SunSet(Time);
            MalDate = Plan.EngDateToMalayalam(Time);
            Panchanga = Plan.Panchanga(ThePlanet[1].Position, ThePlanet[2].Position);
            BalanceDasa = GetBalanceDasaPeriod(ThePlanet[2].Position);
            Bhava = Plan.Mid12Bhavas(Time);

            // SVargas needs Bhava from the previous step, and the papa values and RasiChart below
            // need SVargas.
            SVargas = InitilizeSVarghas();
            PapaValuesRasi = BuildPapaValueString(true, papaExceptions);
            PapaValuesBhava = BuildPapaValueString(false, papaExceptions);
            AshVarga = Plan.AshtaVargam(Time);
            int LagnaRasi;
            RasiChart = BuildPlanetRasiStrBureau(0, out LagnaRasi, 0);
        }

        /// <summary>
        /// Returns nine '?'-separated rows. Index 0 is the localized AHTAK2 header. Index i + 1,
        /// for i from 0 to 6, is row i + 1's LongName followed by Ashtak[i, 0] to Ashtak[i, 12].
        /// Ashtak must have at least 8 rows and 13 columns.
        /// </summary>
        public string[] BuildAshtavargaString(int[,] Ashtak)
        {
            string[] AshtakStr = new string[9];
            AshtakStr[0] = SqlData.GetSqlDataLite(DataConnString, "HeadStrings", "HED" + Language, "IdStr", "AHTAK2");// "Rasi,Sun,Mo,AScn,Mar,Merc,Jup,Ven,Satn";
            for (int i = 0; i < 7; i++)
            {
                AshtakStr[i + 1] = ThePlanet[i + 1].LongName;
                for (int j = 0; j < 13; j++)
                {
                    AshtakStr[i + 1] += "?" + Ashtak[i, j];
                }
            }
            // The last row's label is the fourteenth '?' field of the header, and its numbers come
            // from Ashtak row 7. A header with fewer than 14 fields makes the indexer throw
            // IndexOutOfRangeException.
            AshtakStr[8] = AshtakStr[0].Split('?')[13];
            for (int j = 0; j < 13; j++)
            {
                AshtakStr[8] += "?" + Ashtak[7, j];
            }
            return AshtakStr;
        }

        //SVarga initilizer===========================================================================================
        private int[,] InitilizeSVarghas()
        {
            // Builds a fresh 23 × 12 table rather than writing into SVargas, and the constructor
            // assigns the result. Column 0 of rows 0, 2 and 6 is filled in the first loop, before
            // the later loops use it as a base.
            int[,] SVargasX = new int[23, 12];
            int[] SPVarg = new int[9];
            double Start, End;
            for (int i = 0; i < 23; i++)
            {
                // Rows 11 to 13 keep 0 in columns 0 to 8, so they never equal a rasi number from 1
                // to 12 in later comparisons.
                if (i != 11 && i != 12 && i != 13) //For planets other than Uranas, Neptune & Pluto
                {
                    // SpthaVargaOfAPlanet's nine values fill columns 0 to 8.
                    SPVarg = Planets.SpthaVargaOfAPlanet(ThePlanet[i].Position);
                    for (int j = 0; j < 9; j++)
                    {
                        SVargasX[i, j] = SPVarg[j];
                    }
                }
            }

            //For Bhava
            for (int i = 0; i < 14; i++)
            {
                // Finds the bhava j whose span from Bhava[j,0] to Bhava[j,2] holds the planet,
                // then counts j on from the ascendant's rasi. With ascendant rasi 11 and j = 4 the
                // sum is 15, which becomes 3. If no span matches, column 9 stays 0.
                for (int j = 0; j < 12; j++)
                {
                    Start = Bhava[j, 0];
                    End = Bhava[j, 2];
                    if (Planets.IsInnerPosition(ThePlanet[i].Position, Start, End) == true)
                    {
                        SVargasX[i, 9] = (j + SVargasX[0, 0]); //TBhava Rasi Group
                        if (SVargasX[i, 9] <= 12) break;
                        else
                        {
                            SVargasX[i, 9] -= 12; break;
                        }
                    }
                }
                //For planet centered Bhavas (Planet Kundalis)
                for (int j = 0; j < 13; j++)
                {
                    Start = ThePlanet[2].Position + j * 30 - 15; //Moon centered rasis start
                    End = Start + 30; //takes last part of Rasi as Planet rasi
                    if (Planets.IsInnerPosition(ThePlanet[i].Position, Start, End))
                    {
                        SVargasX[i, 10] = (j + SVargasX[2, 0]); //TBhava Rasi Group
                        if (SVargasX[i, 10] <= 12) break;
                        else
                        {
                            SVargasX[i, 10] -= 12; break;
                        }
                    }
                }
                // Same slicing around Venus (row 6), counted on from Venus's column-0 rasi.
                for (int j = 0; j < 13; j++)
                {
                    Start = ThePlanet[6].Position + j * 30 - 15; //Venus centered rasis start
                    End = Start + 30; //takes last part of Rasi as Planet rasi
                    if (Planets.IsInnerPosition(ThePlanet[i].Position, Start, End))
                    {
                        SVargasX[i, 11] = (j + SVargasX[6, 0]); //TBhava Rasi Group
                        if (SVargasX[i, 11] <= 12) break;
                        else
                        {
                            SVargasX[i, 11] -= 12;
                            break;
                        }
                    }
                }

            }
            return SVargasX;
        }

        //PapaValueString builder===========================================================================================
        //For Kuja papa analysis
        private string GetKujaPapaAnalysis(bool Rasibased, out bool Kuja, out String ExcptionStr)
        {
            // Kuja stays false on every early return. It becomes true only when Mars is in a papa
            // house and none of the exceptions below applies.
            Kuja = false;
            ExcptionStr = "";
            String kujaPapaStr = SqlData.GetSqlDataLite(DataConnString, "HeadStrings", "HED" + Language, "IdStr", "KujaP0");
            int KP = GetKujaPapaValue(Rasibased);
            // With no papa house for Mars, the KujaP0 text is returned and ExcptionStr stays
            // empty.
            if (KP == 0) return kujaPapaStr;

            // The KujaP1 text carries the placeholder xxx, which is replaced by the house number:
            // 2, 4, 7, 8 or 12.
            kujaPapaStr = SqlData.GetSqlDataLite(DataConnString, "HeadStrings", "HED" + Language, "IdStr", "KujaP1").Replace("xxx", KP.ToString());
            // Exceptions are tried in order and the first match returns: Mars's own PosStreng,
            // then Jupiter's aspect on Mars's rasi, then an ascendant in rasi 4 or 5, then Mars
            // within 17 degrees of the Sun, then a Direction of "<". These checks use rasi-chart
            // values whether or not Rasibased is set.
            switch (ThePlanet[3].PosStreng)
            {
                case PlnStrength.SwaShethram:
                    ExcptionStr = SqlData.GetSqlDataLite(DataConnString, "HeadStrings", "HED" + Language, "IdStr", "SwaShethramSh");
                    kujaPapaStr += SqlData.GetSqlDataLite(DataConnString, "HeadStrings", "HED" + Language, "IdStr", "KujaSwsh");
                    return kujaPapaStr;
                case PlnStrength.Ucham:
                    ExcptionStr = SqlData.GetSqlDataLite(DataConnString, "HeadStrings", "HED" + Language, "IdStr", "UchamSh");
                    kujaPapaStr += SqlData.GetSqlDataLite(DataConnString, "HeadStrings", "HED" + Language, "IdStr", "KujaUcha");
                    return kujaPapaStr;
                case PlnStrength.MoolaTrikana:
                    ExcptionStr = SqlData.GetSqlDataLite(DataConnString, "HeadStrings", "HED" + Language, "IdStr", "MoolaTrikanaSh");
                    kujaPapaStr += SqlData.GetSqlDataLite(DataConnString, "HeadStrings", "HED" + Language, "IdStr", "KujaMoTrikana");
                    return kujaPapaStr;
                case PlnStrength.Neecham:
                    ExcptionStr = SqlData.GetSqlDataLite(DataConnString, "HeadStrings", "HED" + Language, "IdStr", "NeechamSh");
                    kujaPapaStr += SqlData.GetSqlDataLite(DataConnString, "HeadStrings", "HED" + Language, "IdStr", "KujaNeecha");
                    return kujaPapaStr;
                default:
                    // Jupiter's aspect is tested with RasiNumber values here. GetPapaValueAt tests
                    // it with the SVargas column in use.
                    if (Planets.IsHaveAspect(PlanetsID.Jupiter, ThePlanet[5].RasiNumber, ThePlanet[3].RasiNumber))
                    {
                        ExcptionStr = SqlData.GetSqlDataLite(DataConnString, "HeadStrings", "HED" + Language, "IdStr", "JupterEye");
                        kujaPapaStr += SqlData.GetSqlDataLite(DataConnString, "HeadStrings", "HED" + Language, "IdStr", "KujaJupAspect");
                        return kujaPapaStr;
                    }
                    else if (ThePlanet[0].RasiNumber == 4)
                    {
                        // ExcptionStr wraps the SPL0 text, the same key that gives row 0 its
                        // ShortName, in brackets.
                        ExcptionStr = "(" + SqlData.GetSqlDataLite(DataConnString, "HeadStrings", "HED" + Language, "IdStr", "SPL0") + ")";
                        kujaPapaStr += SqlData.GetSqlDataLite(DataConnString, "HeadStrings", "HED" + Language, "IdStr", "KujaKarkLeg"); 
                        return kujaPapaStr;
                    }
                    else if (ThePlanet[0].RasiNumber == 5)
                    {
                        ExcptionStr = "(" + SqlData.GetSqlDataLite(DataConnString, "HeadStrings", "HED" + Language, "IdStr", "SPL0") + ")";
                        kujaPapaStr += SqlData.GetSqlDataLite(DataConnString, "HeadStrings", "HED" + Language, "IdStr", "KujaSimhaLeg"); 
                        return kujaPapaStr;
                    }
                    else if (Planets.Distance(ThePlanet[1].Position, ThePlanet[3].Position) <= 17)
                    {
                        ExcptionStr = "(@)";
                        kujaPapaStr += SqlData.GetSqlDataLite(DataConnString, "HeadStrings", "HED" + Language, "IdStr", "KujaMowddyam");
                        return kujaPapaStr;
                    }
                    else if (ThePlanet[3].Direction == "<")
                    {
                        ExcptionStr = "(<)";
                        kujaPapaStr += SqlData.GetSqlDataLite(DataConnString, "HeadStrings", "HED" + Language, "IdStr", "KujaRet");
                        return kujaPapaStr;
                    }
                    Kuja = true;
                    return kujaPapaStr;
            }

        }

        /// <summary>
        /// Fills four lines of PapaStr. The first three come from GetPapaValu counted from the
        /// ascendant (weight 1, column 9), the Moon (weight 0.75, column 10) and Venus (weight 0.5,
        /// column 11). The fourth holds the total and the Mars analysis. The weights also select
        /// the reference row in GetPapaValueAt; 1, 0.75 and 0.5 are exact in binary, so the
        /// equality tests there hold.
        /// </summary>
        private PapaValues BuildPapaValueString(bool RasiBased, PapaExceptions papaExceptions)
        {
            PapaValues PapaData = new PapaValues();
            PapaData.PapaStr = new string[4];

            // TotalValue is passed by ref into each GetPapaValu call and sums the three weighted
            // results.
            float TotalValue = 0;
            PapaData.PapaStr[0] = SqlData.GetSqlDataLite(DataConnString, "HeadStrings", "HED" + Language, "IdStr", "Papa4") + "?";
            PapaData.PapaStr[0] += GetPapaValu(9, 1.00f, ref TotalValue, RasiBased, papaExceptions);
            PapaData.PapaStr[1] = SqlData.GetSqlDataLite(DataConnString, "HeadStrings", "HED" + Language, "IdStr", "Papa5") + "?";
            PapaData.PapaStr[1] += GetPapaValu(10, 0.75f, ref TotalValue, RasiBased, papaExceptions);
            PapaData.PapaStr[2] = SqlData.GetSqlDataLite(DataConnString, "HeadStrings", "HED" + Language, "IdStr", "Papa6") + "?";
            PapaData.PapaStr[2] += GetPapaValu(11, 0.5f, ref TotalValue, RasiBased, papaExceptions);

            PapaData.KujaPosition = GetKujaPapaValue(RasiBased);
            PapaData.Total = TotalValue;
            // The total is written with two decimals after the Papa7 label.
            PapaData.PapaStr[3] = SqlData.GetSqlDataLite(DataConnString, "HeadStrings", "HED" + Language, "IdStr", "Papa7")  + " ? " + PapaData.Total.ToString("0.00");
            String exceptionStr;
            // Only the Kuja flag and the returned text are kept. The exception text from
            // GetKujaPapaAnalysis is discarded here.
            PapaData.PapaStr[3] += ",\r\n" + GetKujaPapaAnalysis(RasiBased, out PapaData.KujaPapam, out exceptionStr);

            return PapaData;
        }

        /// <summary>
        /// Counts Mars's house from the ascendant, using column 0 in rasi mode or column 9
        /// otherwise. It returns that house when it is 2, 4, 7, 8 or 12, and 0 otherwise.
        /// </summary>
        private int GetKujaPapaValue(bool RasiBased)
        {
            int KujaPapaValue;
            int VargaNo;
            if (RasiBased)
            {
                VargaNo = 0;
            }
            else
            {
                VargaNo = 9;
            }

            // Example: Mars in rasi 3 with the ascendant in 9 gives 3 - 9 + 1 = -5. Adding 12
            // gives house 7, which is returned.
            KujaPapaValue = SVargas[3, VargaNo] - SVargas[0, VargaNo] + 1;
            if (KujaPapaValue < 1)
                KujaPapaValue += 12;
            switch (KujaPapaValue)
            {
                case 2:
                case 4:
                case 7:
                case 8:
                case 12:
                    return KujaPapaValue;
            }
            return 0;

        }

        /// <summary>
        /// Checks papa houses 1, 2, 4, 7, 8 and 12 in that order for one reference point. It joins
        /// each house's marked names, or "-", with '?' and ends with the weight earned at this
        /// reference. Each planet has one counted house per reference, so it matches at most one of
        /// the six, and the sum is at most five times the weight.
        /// </summary>
        private string GetPapaValu(int VargaNo, float PapaValuOfPlanet, ref float TotalValue, bool RasiBased, PapaExceptions papaExceptions)
        {
            float ValuePlanet = 0;
            string Papastr = GetPapaValueAt(1, VargaNo, PapaValuOfPlanet, ref ValuePlanet, RasiBased, papaExceptions) + "?";
            Papastr += GetPapaValueAt(2, VargaNo, PapaValuOfPlanet, ref ValuePlanet, RasiBased, papaExceptions) + "?";
            Papastr += GetPapaValueAt(4, VargaNo, PapaValuOfPlanet, ref ValuePlanet, RasiBased, papaExceptions) + "?";
            Papastr += GetPapaValueAt(7, VargaNo, PapaValuOfPlanet, ref ValuePlanet, RasiBased, papaExceptions) + "?";
            Papastr += GetPapaValueAt(8, VargaNo, PapaValuOfPlanet, ref ValuePlanet, RasiBased, papaExceptions) + "?";
            Papastr += GetPapaValueAt(12, VargaNo, PapaValuOfPlanet, ref ValuePlanet, RasiBased, papaExceptions) + "?";
            Papastr += ValuePlanet.ToString("0.00");
            // Adds this reference's share into the caller's running total through the ref
            // parameter.
            TotalValue += ValuePlanet;
            return Papastr;
        }

        /// <summary>
        /// For one house number, lists each of rows 1, 3, 7, 8 and 9 whose rasi, counted from the
        /// reference row, equals PapaPosition. A matched planet adds the weight to TotalValue only
        /// if no enabled exception marks it.
        /// </summary>
        private string GetPapaValueAt(int PapaPosition, int VargaNo, float PapaValuOfPlanet, ref float TotalValue, bool RasiBased, PapaExceptions papaExceptions)
        {
            // These four suffixes follow a planet's name when its strength state cancels the
            // weight.
            string UchamSh = SqlData.GetSqlDataLite(DataConnString, "HeadStrings", "HED" + Language, "IdStr", "UchamSh");
            string MoolaTrikanaSh = SqlData.GetSqlDataLite(DataConnString, "HeadStrings", "HED" + Language, "IdStr", "MoolaTrikanaSh");
            string SwaShethramSh = SqlData.GetSqlDataLite(DataConnString, "HeadStrings", "HED" + Language, "IdStr", "SwaShethramSh");
            string NeechamSh = SqlData.GetSqlDataLite(DataConnString, "HeadStrings", "HED" + Language, "IdStr", "NeechamSh");

            int SPVargaNo = 0;
            int PresRasiNo;
            string Str = "";
            // The weight picks the reference row: 1 the ascendant (row 0), 0.75 the Moon (row 2),
            // 0.5 Venus (row 6). Any other weight leaves row 0.
            if (PapaValuOfPlanet == 1) SPVargaNo = 0;
            else if (PapaValuOfPlanet == 0.75) SPVargaNo = 2;
            else if (PapaValuOfPlanet == 0.5) SPVargaNo = 6;

            // Rasi mode ignores VargaNo and counts every reference in column 0.
            if (RasiBased) VargaNo = 0;

            // Example: Sun in rasi 2 with the reference in rasi 9 gives 2 - 9 + 1 = -6, plus 12 is
            // 6, which matches no papa house.
            PresRasiNo = SVargas[1, VargaNo] - SVargas[SPVargaNo, VargaNo] + 1; //For Sun and paapa giving planets
            if (PresRasiNo < 1) PresRasiNo += 12;
            if (PresRasiNo == PapaPosition)
            {
                bool IsValid = true;
                Str += ThePlanet[1].ShortName;
                // A strength state cancels the weight and appends its marker only when the
                // matching flag in papaExceptions is on. Otherwise the planet still counts.
                switch (ThePlanet[1].PosStreng)
                {
                    case PlnStrength.Ucham: if (papaExceptions.Ucham) { IsValid = false; Str += UchamSh; } break;
                    case PlnStrength.MoolaTrikana: if (papaExceptions.MoolaTrikona) { IsValid = false; Str += MoolaTrikanaSh; } break;
                    case PlnStrength.SwaShethram: if (papaExceptions.SwaShethram) { IsValid = false; Str += SwaShethramSh; } break;
                    case PlnStrength.Neecham: if (papaExceptions.Neecham) { IsValid = false; Str += NeechamSh; } break;
                }
                // The aspect test uses Jupiter's and the Sun's rasis from the same SVargas column
                // as the house count.
                if (Planets.IsHaveAspect(PlanetsID.Jupiter, SVargas[5, VargaNo], SVargas[1, VargaNo]) && papaExceptions.JupiterAspect)
                {
                    { IsValid = false; Str += "(" + ThePlanet[5].ShortName + ")"; }
                }

                if (IsValid) TotalValue += PapaValuOfPlanet;
            }


            PresRasiNo = SVargas[3, VargaNo] - SVargas[SPVargaNo, VargaNo] + 1; //For Kuja and paapa giving planets
            if (PresRasiNo < 1) PresRasiNo += 12;
            if (PresRasiNo == PapaPosition)
            {
                bool IsValid = true;
                Str += ThePlanet[3].ShortName;
                switch (ThePlanet[3].PosStreng)
                {
                    case PlnStrength.Ucham: if (papaExceptions.Ucham) { IsValid = false; Str += UchamSh; } break;
                    case PlnStrength.MoolaTrikana: if (papaExceptions.MoolaTrikona) { IsValid = false; Str += MoolaTrikanaSh; } break;
                    case PlnStrength.SwaShethram: if (papaExceptions.SwaShethram) { IsValid = false; Str += SwaShethramSh; } break;
                    case PlnStrength.Neecham: if (papaExceptions.Neecham) { IsValid = false; Str += NeechamSh; } break;
                }
                if (Planets.IsHaveAspect(PlanetsID.Jupiter, SVargas[5, VargaNo], SVargas[3, VargaNo]) && papaExceptions.JupiterAspect) 
                { IsValid = false; Str += "(" + ThePlanet[5].ShortName + ")"; }
                // Mars and Saturn also lose their weight when near the Sun, using the same 17- and
                // 15-degree limits as the @ marker. Rows 8 and 9 have no such check.
                if (Planets.Distance(ThePlanet[1].Position, ThePlanet[3].Position) <= 17 && papaExceptions.Mowddyam)
                {
                    Str += "(@)"; IsValid = false;
                }
                if (ThePlanet[3].Direction == "<" && papaExceptions.Ret)
                { IsValid = false; Str += "(<)"; }

                if (IsValid) TotalValue += PapaValuOfPlanet;
            }

            PresRasiNo = SVargas[7, VargaNo] - SVargas[SPVargaNo, VargaNo] + 1; //For Saturn and paapa giving planets
            if (PresRasiNo < 1) PresRasiNo += 12;
            if (PresRasiNo == PapaPosition)
            {
                bool IsValid = true;
                Str += ThePlanet[7].ShortName;
                switch (ThePlanet[7].PosStreng)
                {
                    case PlnStrength.Ucham: if (papaExceptions.Ucham) { IsValid = false; Str += UchamSh; } break;
                    case PlnStrength.MoolaTrikana: if (papaExceptions.MoolaTrikona) { IsValid = false; Str += MoolaTrikanaSh; } break;
                    case PlnStrength.SwaShethram: if (papaExceptions.SwaShethram) { IsValid = false; Str += SwaShethramSh; } break;
                    case PlnStrength.Neecham: if (papaExceptions.Neecham) { IsValid = false; Str += NeechamSh; } break;
                }
                if (Planets.IsHaveAspect(PlanetsID.Jupiter, SVargas[5, VargaNo], SVargas[7, VargaNo]) && papaExceptions.JupiterAspect) 
                { IsValid = false; Str += "(" + ThePlanet[5].ShortName + ")"; }
                if (Planets.Distance(ThePlanet[1].Position, ThePlanet[7].Position) <= 15  && papaExceptions.Mowddyam) //If Saturn is in Booth
                { Str += "(@)"; IsValid = false; }
                if (ThePlanet[7].Direction == "<" && papaExceptions.Ret)
                { IsValid = false; Str += "(<)"; }
                if (IsValid) TotalValue += PapaValuOfPlanet;
            }

            // Rows 8 and 9 are checked only for strength state and Jupiter's aspect.
            PresRasiNo = SVargas[8, VargaNo] - SVargas[SPVargaNo, VargaNo] + 1; //For Raghu and paapa giving planets
            if (PresRasiNo < 1) PresRasiNo += 12;
            if (PresRasiNo == PapaPosition)
            {
                bool IsValid = true;
                Str += ThePlanet[8].ShortName;
                switch (ThePlanet[8].PosStreng)
                {
                    case PlnStrength.Ucham: if (papaExceptions.Ucham) { IsValid = false; Str += UchamSh; } break;
                    case PlnStrength.MoolaTrikana: if (papaExceptions.MoolaTrikona) { IsValid = false; Str += MoolaTrikanaSh; } break;
                    case PlnStrength.SwaShethram: if (papaExceptions.SwaShethram) { IsValid = false; Str += SwaShethramSh; } break;
                    case PlnStrength.Neecham: if (papaExceptions.Neecham) { IsValid = false; Str += NeechamSh; } break;
                }
                if (Planets.IsHaveAspect(PlanetsID.Jupiter, SVargas[5, VargaNo], SVargas[8, VargaNo]) && papaExceptions.JupiterAspect) { IsValid = false; Str += "(" + ThePlanet[5].ShortName + ")"; }
                if (IsValid) TotalValue += PapaValuOfPlanet;
            }

            PresRasiNo = SVargas[9, VargaNo] - SVargas[SPVargaNo, VargaNo] + 1; //For Kethu and paapa giving planets
            if (PresRasiNo < 1) PresRasiNo += 12;
            if (PresRasiNo == PapaPosition)
            {
                bool IsValid = true;
                Str += ThePlanet[9].ShortName;
                switch (ThePlanet[9].PosStreng)
                {
                    case PlnStrength.Ucham: if (papaExceptions.Ucham) { IsValid = false; Str += UchamSh; } break;
                    case PlnStrength.MoolaTrikana: if (papaExceptions.MoolaTrikona) { IsValid = false; Str += MoolaTrikanaSh; } break;
                    case PlnStrength.SwaShethram: if (papaExceptions.SwaShethram) { IsValid = false; Str += SwaShethramSh; } break;
                    case PlnStrength.Neecham: if (papaExceptions.Neecham) { IsValid = false; Str += NeechamSh; } break;
                }
                if (Planets.IsHaveAspect(PlanetsID.Jupiter, SVargas[5, VargaNo], SVargas[9, VargaNo]) && papaExceptions.JupiterAspect) 
                { IsValid = false; Str += "(" + ThePlanet[5].ShortName + ")"; }
                if (IsValid) TotalValue += PapaValuOfPlanet;
            }
            // "-" fills a house where none of the five planets falls, keeping six '?'-separated
            // house fields in every line.
            if (Str.Length > 0)
                return Str;
            else
                return "-";
        }

        /// <summary>
        /// CellValue needs at least 14 entries. Entries 1 to 12 go to fixed cells, and 0 and 13 are
        /// drawn together in bold in the middle. Any ChartStyle other than SouthIndian or
        /// NorthIndian gets the three-by-three layout.
        /// </summary>
        public Bitmap DrawAshtakChartNew(string[] CellValue, Size imageSize, RasiCharStyle ChartStyle, string fontName, float fontSize)
        {
            int iWidth = imageSize.Width;
            int iHeight = imageSize.Height;
            Bitmap AshtakvargaBitmap = new Bitmap(iWidth, iHeight);

            // One StringFormat is shared by every draw, and some branches change its alignment
            // between cells. Each branch therefore resets both alignments to Center before writing
            // the middle text.
            StringFormat stringFormat = new StringFormat(StringFormatFlags.NoClip);
            stringFormat.LineAlignment = StringAlignment.Center;
            stringFormat.Alignment = StringAlignment.Center;
            stringFormat.FormatFlags = StringFormatFlags.NoClip;
            Font CellFont = new Font(fontName, fontSize);
            Font AscFont = new Font(fontName, fontSize, FontStyle.Bold);
            SolidBrush Drawer = new SolidBrush(Color.Black);

            //For South Indian style chart
            if (ChartStyle == RasiCharStyle.SouthIndian)
            {
                using (Graphics NewChart = Graphics.FromImage(AshtakvargaBitmap))
                {
                    Pen Penner = new Pen(new SolidBrush(Color.Black), 1);
                    NewChart.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
                    // Width - 1 and Height - 1 keep the right and bottom border lines inside the
                    // bitmap.
                    NewChart.DrawRectangle(Penner, new Rectangle(0, 0, iWidth - 1, iHeight - 1));
                    NewChart.DrawLine(Penner, 0, iHeight / 4, iWidth, iHeight / 4);
                    NewChart.DrawLine(Penner, 0, iHeight / 2, iWidth / 4, iHeight / 2);
                    NewChart.DrawLine(Penner, iWidth * 3 / 4, iHeight / 2, iWidth, iHeight / 2);
                    NewChart.DrawLine(Penner, 0, iHeight * 3 / 4, iWidth, iHeight * 3 / 4);
                    NewChart.DrawLine(Penner, iWidth / 4, 0, iWidth / 4, iHeight);
                    NewChart.DrawLine(Penner, iWidth / 2, 0, iWidth / 2, iHeight / 4);
                    NewChart.DrawLine(Penner, iWidth / 2, iHeight * 3 / 4, iWidth / 2, iHeight);
                    NewChart.DrawLine(Penner, iWidth * 3 / 4, 0, iWidth * 3 / 4, iHeight);
                    RectangleF DrawRect = new RectangleF(0, 0, AshtakvargaBitmap.Width / 4, AshtakvargaBitmap.Height / 4); //7
                    // DeltaX, a quarter of the width, is also used for vertical steps, so rows
                    // meet the drawn grid lines only when the image is square.
                    float DeltaX = AshtakvargaBitmap.Width / 4;
                    // Cells run clockwise from the top-left corner: 12, then 1 to 3 along the top,
                    // 4 to 6 down the right, 7 and 8 back along the bottom, 9 in the bottom-left
                    // corner, and 10 and 11 up the left. Positions are fixed and do not move with
                    // the ascendant.
                    NewChart.DrawString(CellValue[12], CellFont, Drawer, DrawRect, stringFormat); //12
                    DrawRect.X += DeltaX;
                    NewChart.DrawString(CellValue[1], CellFont, Drawer, DrawRect, stringFormat); //1
                    DrawRect.X += DeltaX;
                    NewChart.DrawString(CellValue[2], CellFont, Drawer, DrawRect, stringFormat); //2
                    DrawRect.X += DeltaX;
                    NewChart.DrawString(CellValue[3], CellFont, Drawer, DrawRect, stringFormat); //3
                    DrawRect.Y += DeltaX;
                    NewChart.DrawString(CellValue[4], CellFont, Drawer, DrawRect, stringFormat); //4
                    DrawRect.Y += DeltaX;
                    NewChart.DrawString(CellValue[5], CellFont, Drawer, DrawRect, stringFormat); //5
                    DrawRect.Y += DeltaX;
                    NewChart.DrawString(CellValue[6], CellFont, Drawer, DrawRect, stringFormat); //6
                    DrawRect.X -= DeltaX;
                    NewChart.DrawString(CellValue[7], CellFont, Drawer, DrawRect, stringFormat); //7
                    DrawRect.X -= DeltaX;
                    NewChart.DrawString(CellValue[8], CellFont, Drawer, DrawRect, stringFormat); //8
                    DrawRect.X = 0;
                    NewChart.DrawString(CellValue[9], CellFont, Drawer, DrawRect, stringFormat); //9
                    DrawRect.Y -= DeltaX;
                    NewChart.DrawString(CellValue[10], CellFont, Drawer, DrawRect, stringFormat); //10
                    DrawRect.Y -= DeltaX;
                    NewChart.DrawString(CellValue[11], CellFont, Drawer, DrawRect, stringFormat); //11
                    DrawRect.X = 0;
                    DrawRect.Y = 0;
                    DrawRect.Width = iWidth;
                    DrawRect.Height = iHeight;
                    stringFormat.Alignment = StringAlignment.Center;
                    stringFormat.LineAlignment = StringAlignment.Center;
                    // The middle rectangle is the whole image, so the two centre entries land at
                    // its exact centre on two lines.
                    NewChart.DrawString(CellValue[0] + "\r\n" + CellValue[13], AscFont, Drawer, DrawRect, stringFormat); //Ashta: 0, 13; Sarva: 0,14
                }
            }
            //For North Indian style chart
            else if (ChartStyle == RasiCharStyle.NorthIndian)
            {
                using (Graphics NewChart = Graphics.FromImage(AshtakvargaBitmap))
                {
                    Pen Penner = new Pen(new SolidBrush(Color.Black), 1);
                    NewChart.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
                    NewChart.DrawRectangle(Penner, new Rectangle(0, 0, iWidth - 1, iHeight - 1));
                    NewChart.DrawLine(Penner, 0, 0, iWidth, iHeight);
                    NewChart.DrawLine(Penner, 0, 0, iWidth, iHeight);
                    NewChart.DrawLine(Penner, 0, iHeight, iWidth, 0);
                    NewChart.DrawLine(Penner, 0, iHeight / 2, iWidth / 2, 0);
                    NewChart.DrawLine(Penner, iWidth / 2, 0, iWidth, iHeight / 2);
                    NewChart.DrawLine(Penner, iWidth, iHeight / 2, iWidth / 2, iHeight);
                    NewChart.DrawLine(Penner, iWidth / 2, iHeight, 0, iHeight / 2);
                    // Cells 1, 4, 7 and 10 sit in the top, left, bottom and right inner diamonds.
                    // The rest run counter-clockwise from 1 through the outer triangles, so 2 is
                    // top-left, 6 bottom-left, 8 bottom-right and 12 top-right.
                    Rectangle DrawRect = new Rectangle(iWidth * 3 / 8, iHeight / 8, iWidth / 4, iHeight / 4);
                    DrawRect.Y = iHeight / 8;
                    NewChart.DrawString(CellValue[1], CellFont, Drawer, DrawRect, stringFormat); //1
                    DrawRect.Y = iHeight * 5 / 8;
                    NewChart.DrawString(CellValue[7], CellFont, Drawer, DrawRect, stringFormat); //7
                    DrawRect.Y = iHeight * 3 / 8;
                    DrawRect.X = iWidth / 8;
                    NewChart.DrawString(CellValue[4], CellFont, Drawer, DrawRect, stringFormat); //4
                    DrawRect.X = iWidth * 5 / 8;
                    NewChart.DrawString(CellValue[10], CellFont, Drawer, DrawRect, stringFormat); //10
                    DrawRect.Y = 8;
                    DrawRect.X = iWidth / 16;
                    // From here the rectangle is a third of the width by a sixth of the height,
                    // sized for the outer triangles.
                    DrawRect.Size = new Size(iWidth / 3, iHeight / 6);
                    NewChart.DrawString(CellValue[2], CellFont, Drawer, DrawRect, stringFormat); //2
                    DrawRect.X = iWidth * 9 / 16;
                    NewChart.DrawString(CellValue[12], CellFont, Drawer, DrawRect, stringFormat); //12
                    DrawRect.Y = iHeight * 14 / 16;
                    NewChart.DrawString(CellValue[8], CellFont, Drawer, DrawRect, stringFormat); //8
                    DrawRect.X = iWidth / 16;
                    NewChart.DrawString(CellValue[6], CellFont, Drawer, DrawRect, stringFormat); //6
                    DrawRect.X = iWidth * 3 / 4;
                    DrawRect.Y = iHeight * 3 / 4;
                    NewChart.DrawString(CellValue[9], CellFont, Drawer, DrawRect, stringFormat); //9
                    DrawRect.Y = iHeight / 4;
                    NewChart.DrawString(CellValue[11], CellFont, Drawer, DrawRect, stringFormat); //11
                    // Cells 3 and 5, on the left edge, are drawn left-aligned. Alignment is reset
                    // to Center before the middle text.
                    stringFormat.Alignment = StringAlignment.Near;
                    DrawRect.X = 0;
                    DrawRect.Y = iHeight / 4;
                    NewChart.DrawString(CellValue[3], CellFont, Drawer, DrawRect, stringFormat); //3
                    DrawRect.Y = iHeight * 3 / 4;
                    NewChart.DrawString(CellValue[5], CellFont, Drawer, DrawRect, stringFormat); //5
                    DrawRect.X = 0;
                    DrawRect.Y = 0;
                    DrawRect.Width = iWidth;
                    DrawRect.Height = iHeight;
                    stringFormat.Alignment = StringAlignment.Center;
                    stringFormat.LineAlignment = StringAlignment.Center;
                    NewChart.DrawString(CellValue[0] + "\r\n" + CellValue[13], AscFont, Drawer, DrawRect, stringFormat);//Asca: 0, 13; Sarva: 0,14
                }
            }
            //For East Indian style chart
            else
            {
                using (Graphics NewChart = Graphics.FromImage(AshtakvargaBitmap))
                {
                    // Uses a three-by-three grid with the corner squares cut diagonally. Cells 1,
                    // 4, 7 and 10 fill the top, left, bottom and right middle squares. Each corner
                    // holds two cells, one drawn against its top edge (Near) and one against its
                    // bottom edge (Far).
                    Pen Penner = new Pen(new SolidBrush(Color.Black), 1);
                    NewChart.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
                    NewChart.DrawRectangle(Penner, new Rectangle(0, 0, iWidth - 1, iHeight - 1));
                    NewChart.DrawLine(Penner, iWidth / 3, 0, iWidth / 3, iHeight);
                    NewChart.DrawLine(Penner, iWidth * 2 / 3, 0, iWidth * 2 / 3, iHeight);
                    NewChart.DrawLine(Penner, 0, iHeight / 3, iWidth, iHeight / 3);
                    NewChart.DrawLine(Penner, 0, iHeight * 2 / 3, iWidth, iHeight * 2 / 3);
                    NewChart.DrawLine(Penner, 0, 0, iWidth / 3, iHeight / 3);
                    NewChart.DrawLine(Penner, iWidth, 0, iWidth * 2 / 3, iHeight / 3);
                    NewChart.DrawLine(Penner, iWidth, iHeight, iWidth * 2 / 3, iHeight * 2 / 3);
                    NewChart.DrawLine(Penner, 0, iHeight, iWidth / 3, iHeight * 2 / 3);
                    RectangleF DrawRect = new RectangleF(iWidth / 3, 0, iWidth / 3, iHeight / 3);
                    NewChart.DrawString(CellValue[1], CellFont, Drawer, DrawRect, stringFormat); //1
                    DrawRect.X = 0;
                    DrawRect.Y = iWidth / 3;
                    NewChart.DrawString(CellValue[4], CellFont, Drawer, DrawRect, stringFormat); //4
                    DrawRect.X = iWidth / 3;
                    DrawRect.Y = iHeight * 2 / 3;
                    NewChart.DrawString(CellValue[7], CellFont, Drawer, DrawRect, stringFormat); //7
                    DrawRect.X = iWidth * 2 / 3;
                    DrawRect.Y = iHeight / 3;
                    NewChart.DrawString(CellValue[10], CellFont, Drawer, DrawRect, stringFormat); //10
                    DrawRect.X = 0;
                    DrawRect.Y = 0;
                    // With Near, the text sits at the top of each corner square. That puts 2, 5, 9
                    // and 12 in the corner halves above the diagonals.
                    stringFormat.LineAlignment = StringAlignment.Near;
                    stringFormat.Alignment = StringAlignment.Center;
                    NewChart.DrawString(CellValue[2], CellFont, Drawer, DrawRect, stringFormat); //2
                    DrawRect.X = iWidth * 2 / 3;
                    DrawRect.Y = iHeight * 2 / 3;
                    NewChart.DrawString(CellValue[9], CellFont, Drawer, DrawRect, stringFormat); //9
                    DrawRect.X = 0;
                    DrawRect.Y = iHeight * 2 / 3;
                    NewChart.DrawString(CellValue[5], CellFont, Drawer, DrawRect, stringFormat); //5
                    DrawRect.X = iWidth * 2 / 3;
                    DrawRect.Y = 0;
                    NewChart.DrawString(CellValue[12], CellFont, Drawer, DrawRect, stringFormat); //12
                    DrawRect.X = 0;
                    DrawRect.Y = 0;
                    // With Far, the text sits at the bottom. That puts 3, 6, 8 and 11 in the other
                    // half of each corner.
                    stringFormat.LineAlignment = StringAlignment.Far;
                    stringFormat.Alignment = StringAlignment.Center;
                    NewChart.DrawString(CellValue[3], CellFont, Drawer, DrawRect, stringFormat); //3
                    DrawRect.X = iWidth * 2 / 3;
                    DrawRect.Y = iHeight * 2 / 3;
                    NewChart.DrawString(CellValue[8], CellFont, Drawer, DrawRect, stringFormat); //8
                    DrawRect.X = 0;
                    DrawRect.Y = iHeight * 2 / 3;
                    stringFormat.LineAlignment = StringAlignment.Far;
                    NewChart.DrawString(CellValue[6], CellFont, Drawer, DrawRect, stringFormat); //6
                    DrawRect.X = iWidth * 2 / 3;
                    DrawRect.Y = 0;
                    NewChart.DrawString(CellValue[11], CellFont, Drawer, DrawRect, stringFormat); //11
                    DrawRect.X = 0;
                    DrawRect.Y = 0;
                    DrawRect.Width = iWidth;
                    DrawRect.Height = iHeight;
                    stringFormat.Alignment = StringAlignment.Center;
                    stringFormat.LineAlignment = StringAlignment.Center;
                    NewChart.DrawString(CellValue[0] + "\r\n" + CellValue[13], AscFont, Drawer, DrawRect, stringFormat); //Asca: 0, 13; Sarva: 0,14
                }
            }
            return AshtakvargaBitmap;
        }

        //Rasichart Drawing
        public Bitmap DrawStarWithReliSymbal(string imagePath, float fontSize, string ReliSymbal)
        {
            // Loads the image, draws it onto a new bitmap of the same size, and writes ReliSymbal
            // over its centre in Wingdings. The loaded image is disposed before returning, and the
            // returned bitmap belongs to the caller.
            Image StarImage = Image.FromFile(imagePath);
            int iWidth = StarImage.Width;
            int iHeight = StarImage.Height;
            Bitmap RasiBitmap = new Bitmap(iWidth, iHeight);
            SolidBrush Drawer = new SolidBrush(Color.Black);

            StringFormat stringFormat = new StringFormat(StringFormatFlags.NoClip);
            stringFormat.LineAlignment = StringAlignment.Center;
            stringFormat.Alignment = StringAlignment.Center;
            stringFormat.FormatFlags = StringFormatFlags.NoClip;
            using (Graphics DrawImage = Graphics.FromImage(RasiBitmap))
            {
                // The bitmap matches the image size, so this offset works out to zero and the
                // image fills the bitmap.
                DrawImage.DrawImage(StarImage, iWidth / 2 - StarImage.Width / 2, iHeight / 2 - StarImage.Height / 2);
                DrawImage.DrawString(ReliSymbal, new Font("Wingdings", fontSize, FontStyle.Regular), Drawer, iWidth / 2, iHeight / 2, stringFormat);
            }
            StarImage.Dispose();
            return RasiBitmap;
        }


        /// <summary>
        /// Draws SVargas column ChartNo in the chosen style, with StarSmall.jpg from
        /// startupPath/Images/General and ReliSymbal at the centre. Image.FromFile throws if that
        /// file is missing, before anything is drawn. Images 400 pixels high or more show a degree
        /// after each planet name.
        /// </summary>
        public Bitmap DrawRasiChartNew(string startupPath, Size imageSize, int ChartNo, RasiCharStyle ChartStyle, string fontName, float fontSize, string ReliSymbal)
        {
            int iWidth = imageSize.Width;
            int iHeight = imageSize.Height;
            int LagnaRasi;
            Bitmap RasiBitmap = new Bitmap(iWidth, iHeight);
            Image StarImage = Image.FromFile(Path.Combine(startupPath, "Images", "General", "StarSmall.jpg"));

            StringFormat stringFormat = new StringFormat(StringFormatFlags.NoClip);
            stringFormat.LineAlignment = StringAlignment.Center;
            stringFormat.Alignment = StringAlignment.Center;
            stringFormat.FormatFlags = StringFormatFlags.NoClip;
            Font CellFont = new Font(fontName, fontSize);
            Font AscFont = new Font(fontName, fontSize + 2, FontStyle.Bold);
            SolidBrush Drawer = new SolidBrush(Color.Black);

            //For South Indian style chart
            if (ChartStyle == RasiCharStyle.SouthIndian)
            {
                using (Graphics RasiChart = Graphics.FromImage(RasiBitmap))
                {
                    Pen Penner = new Pen(new SolidBrush(Color.Black), 1);
                    RasiChart.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
                    RasiChart.DrawRectangle(Penner, new Rectangle(0, 0, iWidth - 1, iHeight - 1));
                    RasiChart.DrawLine(Penner, 0, iHeight / 4, iWidth, iHeight / 4);
                    RasiChart.DrawLine(Penner, 0, iHeight / 2, iWidth / 4, iHeight / 2);
                    RasiChart.DrawLine(Penner, iWidth * 3 / 4, iHeight / 2, iWidth, iHeight / 2);
                    RasiChart.DrawLine(Penner, 0, iHeight * 3 / 4, iWidth, iHeight * 3 / 4);
                    RasiChart.DrawLine(Penner, iWidth / 4, 0, iWidth / 4, iHeight);
                    RasiChart.DrawLine(Penner, iWidth / 2, 0, iWidth / 2, iHeight / 4);
                    RasiChart.DrawLine(Penner, iWidth / 2, iHeight * 3 / 4, iWidth / 2, iHeight);
                    RasiChart.DrawLine(Penner, iWidth * 3 / 4, 0, iWidth * 3 / 4, iHeight);
                    //Star Image
                    RasiChart.DrawImage(StarImage, iWidth / 2 - StarImage.Width / 2, iHeight / 2 - StarImage.Height / 2);
                    //Reli Symbal
                    RasiChart.DrawString(ReliSymbal, new Font("Wingdings", 14, FontStyle.Regular), Drawer, iWidth / 2, iHeight / 2, stringFormat);

                    string[] PlanetStr = new string[13];
                    // South strings are indexed by rasi number, which matches this fixed layout.
                    if (iHeight >= 400) PlanetStr = BuildPlanetRasiStrWithDegree(ChartNo, out LagnaRasi, RasiCharStyle.SouthIndian);
                    else PlanetStr = BuildPlanetRasiStr(ChartNo, out LagnaRasi, RasiCharStyle.SouthIndian);
                    RectangleF DrawRect = new RectangleF(0, 0, RasiBitmap.Width / 4, RasiBitmap.Height / 4); //7
                    float DeltaX = RasiBitmap.Width / 4;
                    RasiChart.DrawString(PlanetStr[12], CellFont, Drawer, DrawRect, stringFormat); //12
                    DrawRect.X += DeltaX;
                    RasiChart.DrawString(PlanetStr[1], CellFont, Drawer, DrawRect, stringFormat); //1
                    DrawRect.X += DeltaX;
                    RasiChart.DrawString(PlanetStr[2], CellFont, Drawer, DrawRect, stringFormat); //2
                    DrawRect.X += DeltaX;
                    RasiChart.DrawString(PlanetStr[3], CellFont, Drawer, DrawRect, stringFormat); //3
                    DrawRect.Y += DeltaX;
                    RasiChart.DrawString(PlanetStr[4], CellFont, Drawer, DrawRect, stringFormat); //4
                    DrawRect.Y += DeltaX;
                    RasiChart.DrawString(PlanetStr[5], CellFont, Drawer, DrawRect, stringFormat); //5
                    DrawRect.Y += DeltaX;
                    RasiChart.DrawString(PlanetStr[6], CellFont, Drawer, DrawRect, stringFormat); //6
                    DrawRect.X -= DeltaX;
                    RasiChart.DrawString(PlanetStr[7], CellFont, Drawer, DrawRect, stringFormat); //7
                    DrawRect.X -= DeltaX;
                    RasiChart.DrawString(PlanetStr[8], CellFont, Drawer, DrawRect, stringFormat); //8
                    DrawRect.X = 0;
                    RasiChart.DrawString(PlanetStr[9], CellFont, Drawer, DrawRect, stringFormat); //9
                    DrawRect.Y -= DeltaX;
                    RasiChart.DrawString(PlanetStr[10], CellFont, Drawer, DrawRect, stringFormat); //10
                    DrawRect.Y -= DeltaX;
                    RasiChart.DrawString(PlanetStr[11], CellFont, Drawer, DrawRect, stringFormat); //11
                    DrawRect.X = RasiBitmap.Width / 4;
                    DrawRect.Y = RasiBitmap.Height / 6;
                    DrawRect.Width = RasiBitmap.Width / 2;
                    DrawRect.Height = RasiBitmap.Height / 2;
                    // PlanetStr[0] is the DIV{ChartNo} header, drawn in the larger bold font in
                    // the middle block above the star.
                    RasiChart.DrawString(PlanetStr[0], AscFont, Drawer, DrawRect, stringFormat); //Ascendant
                }
            }
            //For North Indian style chart
            else if (ChartStyle == RasiCharStyle.NorthIndian)
            {
                using (Graphics RasiChart = Graphics.FromImage(RasiBitmap))
                {
                    Pen Penner = new Pen(new SolidBrush(Color.Black), 1);
                    RasiChart.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
                    RasiChart.DrawRectangle(Penner, new Rectangle(0, 0, iWidth - 1, iHeight - 1));
                    RasiChart.DrawLine(Penner, 0, 0, iWidth, iHeight);
                    RasiChart.DrawLine(Penner, 0, 0, iWidth, iHeight);
                    RasiChart.DrawLine(Penner, 0, iHeight, iWidth, 0);
                    RasiChart.DrawLine(Penner, 0, iHeight / 2, iWidth / 2, 0);
                    RasiChart.DrawLine(Penner, iWidth / 2, 0, iWidth, iHeight / 2);
                    RasiChart.DrawLine(Penner, iWidth, iHeight / 2, iWidth / 2, iHeight);
                    RasiChart.DrawLine(Penner, iWidth / 2, iHeight, 0, iHeight / 2);
                    //Star Image
                    RasiChart.DrawImage(StarImage, iWidth / 2 - StarImage.Width / 2, iHeight / 2 - StarImage.Height / 2);
                    //Reli Symbal
                    RasiChart.DrawString(ReliSymbal, new Font("Wingdings", 12, FontStyle.Regular), Drawer, iWidth / 2, iHeight / 2, stringFormat);

                    string[] PlanetStr = new string[13];
                    // North strings are indexed by house from the ascendant, each starting with
                    // its rasi number, so the top diamond always holds the ascendant's house.
                    if (iHeight >= 400) PlanetStr = BuildPlanetRasiStrWithDegree(ChartNo, out LagnaRasi, RasiCharStyle.NorthIndian); //For big size images
                    else PlanetStr = BuildPlanetRasiStr(ChartNo, out LagnaRasi, RasiCharStyle.NorthIndian); //For small size images
                    Rectangle DrawRect = new Rectangle(RasiBitmap.Width * 3 / 8, RasiBitmap.Height / 8, RasiBitmap.Width / 4, RasiBitmap.Height / 4);
                    DrawRect.Y = iHeight / 8;
                    RasiChart.DrawString(PlanetStr[1], CellFont, Drawer, DrawRect, stringFormat); //1
                    DrawRect.Y = RasiBitmap.Height * 5 / 8;
                    RasiChart.DrawString(PlanetStr[7], CellFont, Drawer, DrawRect, stringFormat); //7
                    DrawRect.Y = RasiBitmap.Height * 3 / 8;
                    DrawRect.X = RasiBitmap.Width / 8;
                    RasiChart.DrawString(PlanetStr[4], CellFont, Drawer, DrawRect, stringFormat); //4
                    DrawRect.X = RasiBitmap.Width * 5 / 8;
                    RasiChart.DrawString(PlanetStr[10], CellFont, Drawer, DrawRect, stringFormat); //10
                    DrawRect.Y = 0;
                    DrawRect.X = RasiBitmap.Width / 16;
                    // These triangle cells are an eighth of the height tall, smaller than the
                    // sixth used in DrawAshtakChartNew.
                    DrawRect.Size = new Size(RasiBitmap.Width / 3, RasiBitmap.Height / 8);
                    RasiChart.DrawString(PlanetStr[2], CellFont, Drawer, DrawRect, stringFormat); //2
                    DrawRect.X = RasiBitmap.Width * 9 / 16;
                    RasiChart.DrawString(PlanetStr[12], CellFont, Drawer, DrawRect, stringFormat); //12
                    DrawRect.Y = RasiBitmap.Height * 14 / 16;
                    RasiChart.DrawString(PlanetStr[8], CellFont, Drawer, DrawRect, stringFormat); //8
                    DrawRect.X = RasiBitmap.Width / 16;
                    RasiChart.DrawString(PlanetStr[6], CellFont, Drawer, DrawRect, stringFormat); //6
                    DrawRect.X = RasiBitmap.Width * 3 / 4;
                    DrawRect.Y = RasiBitmap.Height * 3 / 4;
                    RasiChart.DrawString(PlanetStr[9], CellFont, Drawer, DrawRect, stringFormat); //9
                    DrawRect.Y = RasiBitmap.Height / 4;
                    RasiChart.DrawString(PlanetStr[11], CellFont, Drawer, DrawRect, stringFormat); //11
                    stringFormat.Alignment = StringAlignment.Near;
                    DrawRect.X = 0;
                    DrawRect.Y = RasiBitmap.Height / 4;
                    RasiChart.DrawString(PlanetStr[3], CellFont, Drawer, DrawRect, stringFormat); //3
                    DrawRect.Y = RasiBitmap.Height * 3 / 4;
                    RasiChart.DrawString(PlanetStr[5], CellFont, Drawer, DrawRect, stringFormat); //5
                    DrawRect.X = iWidth / 4;
                    DrawRect.Y = iHeight / 8;
                    DrawRect.Width = iWidth / 2;
                    DrawRect.Height = iHeight / 2;
                    stringFormat.Alignment = StringAlignment.Center;
                    RasiChart.DrawString(PlanetStr[0], AscFont, Drawer, DrawRect, stringFormat); //Ascendant
                }
            }
            //For East Indian style chart
            else
            {
                using (Graphics RasiChart = Graphics.FromImage(RasiBitmap))
                {
                    Pen Penner = new Pen(new SolidBrush(Color.Black), 1);
                    RasiChart.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
                    RasiChart.DrawRectangle(Penner, new Rectangle(0, 0, iWidth - 1, iHeight - 1));
                    RasiChart.DrawLine(Penner, iWidth / 3, 0, iWidth / 3, iHeight);
                    RasiChart.DrawLine(Penner, iWidth * 2 / 3, 0, iWidth * 2 / 3, iHeight);
                    RasiChart.DrawLine(Penner, 0, iHeight / 3, iWidth, iHeight / 3);
                    RasiChart.DrawLine(Penner, 0, iHeight * 2 / 3, iWidth, iHeight * 2 / 3);
                    RasiChart.DrawLine(Penner, 0, 0, iWidth / 3, iHeight / 3);
                    RasiChart.DrawLine(Penner, iWidth, 0, iWidth * 2 / 3, iHeight / 3);
                    RasiChart.DrawLine(Penner, iWidth, iHeight, iWidth * 2 / 3, iHeight * 2 / 3);
                    RasiChart.DrawLine(Penner, 0, iHeight, iWidth / 3, iHeight * 2 / 3);
                    //Star Image
                    RasiChart.DrawImage(StarImage, iWidth / 2 - StarImage.Width / 2, iHeight / 2 - StarImage.Height / 2);
                    //Reli Symbal
                    RasiChart.DrawString(ReliSymbal, new Font("Wingdings", 12, FontStyle.Regular), Drawer, iWidth / 2, iHeight / 2, stringFormat);

                    string[] PlanetStr = new string[13];
                    // This layout also places cells by rasi number, so it takes the South strings.
                    if (iHeight >= 400) PlanetStr = BuildPlanetRasiStrWithDegree(ChartNo, out LagnaRasi, RasiCharStyle.SouthIndian);
                    else PlanetStr = BuildPlanetRasiStr(ChartNo, out LagnaRasi, RasiCharStyle.SouthIndian);
                    RectangleF DrawRect = new RectangleF(iWidth / 3, 0, iWidth / 3, iHeight / 3);
                    RasiChart.DrawString(PlanetStr[1], CellFont, Drawer, DrawRect, stringFormat); //1
                    DrawRect.X = 0;
                    DrawRect.Y = iWidth / 3;
                    RasiChart.DrawString(PlanetStr[4], CellFont, Drawer, DrawRect, stringFormat); //4
                    DrawRect.X = iWidth / 3;
                    DrawRect.Y = iHeight * 2 / 3;
                    RasiChart.DrawString(PlanetStr[7], CellFont, Drawer, DrawRect, stringFormat); //7
                    DrawRect.X = iWidth * 2 / 3;
                    DrawRect.Y = iHeight / 3;
                    RasiChart.DrawString(PlanetStr[10], CellFont, Drawer, DrawRect, stringFormat); //10
                    DrawRect.X = 0;
                    DrawRect.Y = 0;
                    stringFormat.LineAlignment = StringAlignment.Near;
                    stringFormat.Alignment = StringAlignment.Center;
                    RasiChart.DrawString(PlanetStr[2], CellFont, Drawer, DrawRect, stringFormat); //2
                    DrawRect.X = iWidth * 2 / 3;
                    DrawRect.Y = iHeight * 2 / 3;
                    RasiChart.DrawString(PlanetStr[9], CellFont, Drawer, DrawRect, stringFormat); //9
                    DrawRect.X = 0;
                    DrawRect.Y = iHeight * 2 / 3;
                    RasiChart.DrawString(PlanetStr[5], CellFont, Drawer, DrawRect, stringFormat); //5
                    DrawRect.X = iWidth * 2 / 3;
                    DrawRect.Y = 0;
                    RasiChart.DrawString(PlanetStr[12], CellFont, Drawer, DrawRect, stringFormat); //12
                    DrawRect.X = 0;
                    DrawRect.Y = 0;
                    stringFormat.LineAlignment = StringAlignment.Far;
                    stringFormat.Alignment = StringAlignment.Center;
                    RasiChart.DrawString(PlanetStr[3], CellFont, Drawer, DrawRect, stringFormat); //3
                    DrawRect.X = iWidth * 2 / 3;
                    DrawRect.Y = iHeight * 2 / 3;
                    RasiChart.DrawString(PlanetStr[8], CellFont, Drawer, DrawRect, stringFormat); //8
                    DrawRect.X = 0;
                    DrawRect.Y = iHeight * 2 / 3;
                    stringFormat.LineAlignment = StringAlignment.Far;
                    RasiChart.DrawString(PlanetStr[6], CellFont, Drawer, DrawRect, stringFormat); //6
                    DrawRect.X = iWidth * 2 / 3;
                    DrawRect.Y = 0;
                    RasiChart.DrawString(PlanetStr[11], CellFont, Drawer, DrawRect, stringFormat); //11
                    DrawRect.X = iWidth / 4;
                    DrawRect.Y = iHeight / 6;
                    DrawRect.Width = iWidth / 2;
                    DrawRect.Height = iHeight / 2;
                    stringFormat.Alignment = StringAlignment.Center;
                    stringFormat.LineAlignment = StringAlignment.Center;
                    RasiChart.DrawString(PlanetStr[0], AscFont, Drawer, DrawRect, stringFormat); //Ascendant
                }
            }
            // The star image is disposed only after all branches have drawn it.
            StarImage.Dispose();
            return RasiBitmap;
        }
                
        /// <summary>
        /// Returns entries 0 to 11 in house order, starting from the ascendant's rasi in column
        /// ChartNo. Each entry is the rasi name, '?', then the short names of rows 0 to 10 in that
        /// rasi, and entry 12 stays null. Example: ascendant rasi 11 gives rasis 11, 12, 1 and so
        /// on up to 10.
        /// </summary>
        public string[] BuildPlanetsBhavaRasiString(int ChartNo)
        {
            string[] PlanetStr = new string[13];
            int StartRasi;
            StartRasi = SVargas[0, ChartNo];
            for (int i = 0; i < 12; i++)
            {
                PlanetStr[i] = SqlData.GetSqlDataLite(DataConnString, "HeadStrings", "HED" + Language, "IdStr", "RASI" + StartRasi) + "?";
                for (int j = 0; j < 11; j++)
                {
                    // Rows 0 to 10 are tested, so the ascendant's own short name appears in the
                    // first entry.
                    if (SVargas[j, ChartNo] == StartRasi)
                        PlanetStr[i] += ThePlanet[j].ShortName;
                }
                StartRasi++;
                if (StartRasi > 12)
                    StartRasi = 1;
            }
            return PlanetStr;
        }

        /// <summary>
        /// In South form, entry i lists rows 0 to 10 found in rasi i. In North form, entry i is
        /// house i: it starts with its rasi number and lists rows 1 to 10, leaving out row 0. Each
        /// name is followed by the first two characters of RasiDegree and ", ".
        /// </summary>
        public string[] BuildPlanetRasiStrWithDegree(int ChartNo, out int LagnaRasi, RasiCharStyle Style)
        {
            string[] PlanetStr = new string[13];
            LagnaRasi = SVargas[0, ChartNo];
            //For South Style
            if (Style == RasiCharStyle.SouthIndian)
            {
                for (int i = 1; i < 13; i++)
                {
                    PlanetStr[i] = "";
                    for (int j = 0; j < 11; j++)
                    {
                        if (SVargas[j, ChartNo] == i)
                            PlanetStr[i] += ThePlanet[j].ShortName + ThePlanet[j].RasiDegree.Substring(0, 2) + ", ";
                    }
                }
            }
            //For North Style
            else
            {
                for (int i = 1; i < 13; i++)
                {
                    // After twelve steps with wrap-around, LagnaRasi is back at its first value.
                    // The out parameter therefore still returns the ascendant's rasi.
                    PlanetStr[i] = LagnaRasi.ToString() + " ";
                    for (int j = 1; j < 11; j++)
                    {
                        if (SVargas[j, ChartNo] == LagnaRasi)
                            PlanetStr[i] += ThePlanet[j].ShortName + ThePlanet[j].RasiDegree.Substring(0, 2) + ", ";
                    }
                    LagnaRasi++;
                    if (LagnaRasi > 12)
                        LagnaRasi = 1;
                }
            }
            //Header
            PlanetStr[0] = SqlData.GetSqlDataLite(DataConnString, "HeadStrings", "HED" + Language, "IdStr", "DIV" + ChartNo);
            return PlanetStr;
        }

        /// <summary>
        /// Same cell layout as BuildPlanetRasiStrWithDegree, but with short names only and a '.'
        /// after each North rasi number. DrawRasiChartNew uses it for images under 400 pixels high.
        /// </summary>
        public string[] BuildPlanetRasiStr(int ChartNo, out int LagnaRasi, RasiCharStyle Style)
        {
            string[] PlanetStr = new string[13];
            LagnaRasi = SVargas[0, ChartNo];
            //For South
            if (Style == RasiCharStyle.SouthIndian)
            {
                for (int i = 1; i < 13; i++)
                {
                    PlanetStr[i] = "";
                    for (int j = 0; j < 11; j++)
                    {
                        if (SVargas[j, ChartNo] == i)
                            PlanetStr[i] += ThePlanet[j].ShortName;
                    }
                }
            }
            //For North
            else
            {
                for (int i = 1; i < 13; i++)
                {
                    PlanetStr[i] = LagnaRasi.ToString() + ".";
                    for (int j = 1; j < 11; j++)
                    {
                        if (SVargas[j, ChartNo] == LagnaRasi)
                            PlanetStr[i] += ThePlanet[j].ShortName;
                    }
                    LagnaRasi++;
                    if (LagnaRasi > 12)
                        LagnaRasi = 1;
                }
            }

            //Header
            PlanetStr[0] = SqlData.GetSqlDataLite(DataConnString, "HeadStrings", "HED" + Language, "IdStr", "DIV" + ChartNo);

            return PlanetStr;
        }

        //For Bureau 
        private string BuildPlanetRasiStrBureau(int ChartNo, out int LagnaRasi, int Style)
        {
            // Returns one string instead of an array: the DIV{ChartNo} header followed by twelve
            // comma-led fields.
            string PlanetStr = SqlData.GetSqlDataLite(DataConnString, "HeadStrings", "HED" + Language, "IdStr", "DIV" + ChartNo);
            LagnaRasi = SVargas[0, ChartNo];
            if (Style == 0) //For South
            {
                for (int i = 1; i < 13; i++)
                {
                    PlanetStr += ",";
                    for (int j = 0; j < 11; j++)
                    {
                        if (SVargas[j, ChartNo] == i)
                            PlanetStr += ThePlanet[j].ShortName;
                    }
                }
            }
            else
            {
                // Style values other than 0 give house order from the ascendant, each field
                // starting with its rasi number and leaving out row 0.
                for (int i = 1; i < 13; i++)
                {
                    PlanetStr += "," + LagnaRasi.ToString();
                    for (int j = 1; j < 11; j++)
                    {
                        if (SVargas[j, ChartNo] == LagnaRasi)
                            PlanetStr += ThePlanet[j].ShortName;
                    }
                    LagnaRasi++;
                    if (LagnaRasi > 12)
                        LagnaRasi = 1;
                }
            }
            return PlanetStr;
        }

        /// <summary>
        /// Turns the numeric Panchaga fields into localized text for Lang. Each value is a key
        /// suffix into the HeadStrings, NAKSHATRA or TITHI tables. Each Nazika line joins the
        /// nazika and vinazika counts with the T1 and T2 unit words. Being static, it builds its
        /// own connection string.
        /// </summary>
        public static PanchagaString PanchangaStr(Panchaga PAN, string Lang)
        {
            string dataConnString = Miscellaneous.GetSQLiteProphetURI();
            PanchagaString PanchagaStrings = new PanchagaString();
            PanchagaStrings.StarHD = SqlData.GetSqlDataLite(dataConnString, "HeadStrings", "HED" + Lang, "IdStr", "PG17");
            PanchagaStrings.Star = SqlData.GetSqlDataLite(dataConnString, "NAKSHATRA", "NAK" + Lang, "IdStr", "S" + PAN.Star);

            PanchagaStrings.StarMis1HD = SqlData.GetSqlDataLite(dataConnString, "HeadStrings", "HED" + Lang, "IdStr", "PG18");
            PanchagaStrings.StarMis1 = SqlData.GetSqlDataLite(dataConnString, "NAKSHATRA", "Mis1" + Lang, "IdStr", "S" + PAN.Star);

            PanchagaStrings.StarMis2HD = SqlData.GetSqlDataLite(dataConnString, "HeadStrings", "HED" + Lang, "IdStr", "PG19");
            PanchagaStrings.StarMis2 = SqlData.GetSqlDataLite(dataConnString, "NAKSHATRA", "Mis2" + Lang, "IdStr", "S" + PAN.Star);

            PanchagaStrings.StarPada = SqlData.GetSqlDataLite(dataConnString, "NAKSHATRA", "NAK" + Lang, "IdStr", "PADA" + PAN.StarPada);//(D)
            PanchagaStrings.StarNazika = PAN.StarNazika.ToString() + SqlData.GetSqlDataLite(dataConnString, "HeadStrings", "HED" + Lang, "IdStr", "T1") + " " + PAN.StarVnazika.ToString() + SqlData.GetSqlDataLite(dataConnString, "HeadStrings", "HED" + Lang, "IdStr", "T2");
            PanchagaStrings.ThithiHD = SqlData.GetSqlDataLite(dataConnString, "HeadStrings", "HED" + Lang, "IdStr", "PG110");
            // Tithi names come from the TITHI table's TIT{Lang} column, keyed T{Thithi}.
            PanchagaStrings.Thithi = SqlData.GetSqlDataLite(dataConnString, "TITHI", "TIT" + Lang, "IdStr", "T" + PAN.Thithi);

            PanchagaStrings.ThithiNazika = PAN.ThithiNazika.ToString() + SqlData.GetSqlDataLite(dataConnString, "HeadStrings", "HED" + Lang, "IdStr", "T1") + " " + PAN.ThithiVnazika.ToString() + SqlData.GetSqlDataLite(dataConnString, "HeadStrings", "HED" + Lang, "IdStr", "T2"); ;
            PanchagaStrings.KaranamHD = SqlData.GetSqlDataLite(dataConnString, "HeadStrings", "HED" + Lang, "IdStr", "PG111");
            // Karanam is looked up in the TITHI table's KAR{Karanam}{Lang} column, keyed by the
            // tithi number.
            PanchagaStrings.Karanam = SqlData.GetSqlDataLite(dataConnString, "TITHI", "KAR" + PAN.Karanam + Lang, "IdStr", "T" + PAN.Thithi);

            PanchagaStrings.KaranamNazika = PAN.KaranamNazika.ToString() + SqlData.GetSqlDataLite(dataConnString, "HeadStrings", "HED" + Lang, "IdStr", "T1") + " " + PAN.KaranamVnazika.ToString() + SqlData.GetSqlDataLite(dataConnString, "HeadStrings", "HED" + Lang, "IdStr", "T2"); ;
            PanchagaStrings.NithayYogaHD = SqlData.GetSqlDataLite(dataConnString, "HeadStrings", "HED" + Lang, "IdStr", "PG112");
            // Nithya yoga names come from HeadStrings keys NitYog{n}, not from their own table.
            PanchagaStrings.NithayYoga = SqlData.GetSqlDataLite(dataConnString, "HeadStrings", "HED" + Lang, "IdStr", "NitYog" + PAN.NithayYoga);

            PanchagaStrings.NithayYogaNazika = PAN.NithyaYogaNazika.ToString() + SqlData.GetSqlDataLite(dataConnString, "HeadStrings", "HED" + Lang, "IdStr", "T1") + " " + PAN.NithyaYogaVnazika.ToString() + SqlData.GetSqlDataLite(dataConnString, "HeadStrings", "HED" + Lang, "IdStr", "T2"); 
            return PanchagaStrings;
        }

        /// <summary>
        /// Joins the dasa name (key DP{DasaNo}) with the YYMMDD template, then fills the YYY, MMM
        /// and DDD placeholders. For 15 years, 10 months and 28 days those become 15, 10 and 28.
        /// </summary>
        public static string BalanceDasaStr(BalanceDasa BD, string Lang)
        {
            string dataConnString = Miscellaneous.GetSQLiteProphetURI();
            return (SqlData.GetSqlDataLite(dataConnString, "HeadStrings", "HED" + Lang, "IdStr", "DP" + BD.DasaNo) + " " +
            SqlData.GetSqlDataLite(dataConnString, "HeadStrings", "HED" + Lang, "IdStr", "YYMMDD")).Replace("YYY", BD.Years.ToString()).Replace("MMM", BD.Months.ToString()).Replace("DDD", BD.Days.ToString());
        }

        public static MalDateTimeString MalDateTimeStr(MalDateTime MDT, string Langu)
        {
            string dataConnString = Miscellaneous.GetSQLiteProphetURI();

            MalDateTimeString MDTStr = new MalDateTimeString();
            MDTStr.SakaDate = MDT.SakaDate;
            // A true Ayanam selects the Ayn2 text and false selects Ayn1. Likewise AfterSunSet
            // selects S2 or S1 below.
            MDTStr.Ayanam = SqlData.GetSqlDataLite(dataConnString, "HeadStrings", "HED" + Langu, "IdStr", (MDT.Ayanam == true ? "Ayn2" : "Ayn1"));
            MDTStr.Rethu = SqlData.GetSqlDataLite(dataConnString, "HeadStrings", "HED" + Langu, "IdStr", "R" + MDT.Rethu);
            MDTStr.Date = MDT.Year.ToString() + " " + SqlData.GetSqlDataLite(dataConnString, "HeadStrings", "HED" + Langu, "IdStr", "M" + MDT.Month) + "  " + MDT.Date.ToString();
            MDTStr.Week = SqlData.GetSqlDataLite(dataConnString, "HeadStrings", "HED" + Langu, "IdStr", "D" + MDT.Week);
            MDTStr.Time = SqlData.GetSqlDataLite(dataConnString, "HeadStrings", "HED" + Langu, "IdStr", (MDT.AfterSunSet == true ? "S2" : "S1"));
            MDTStr.Time += " " + MDT.Nazika + SqlData.GetSqlDataLite(dataConnString, "HeadStrings", "HED" + Langu, "IdStr", "T1");
            MDTStr.Time += " " + MDT.Vinazika + SqlData.GetSqlDataLite(dataConnString, "HeadStrings", "HED" + Langu, "IdStr", "T2");
            MDTStr.Kalidhinam = SqlData.GetSqlDataLite(dataConnString, "HeadStrings", "HED" + Langu, "IdStr", "KD") + MDT.Kalidhinam.ToString();

            //Temporary change
            string[] DatePart = MDT.SakaDate.Split(' ');
            // SakaDate must have at least three space-separated parts with a number in the middle,
            // which becomes a SakaYM{n} lookup. A non-numeric middle part makes Convert.ToInt32
            // throw FormatException, and fewer parts make the indexer throw.
            MDTStr.SakaDate = DatePart[0] + " " + SqlData.GetSqlDataLite(dataConnString, "HeadStrings", "HED" + Langu, "IdStr", "SakaYM" + Convert.ToInt32(DatePart[1])) + " " + DatePart[2];
            return MDTStr;
        }

        /// <summary>
        /// Maps a full language name to its three-letter code and a code back to the name, so for
        /// the six listed languages two calls return the input. Any other value is looked up in the
        /// Languages table, returning LanShortName where LanName matches.
        /// </summary>
        public static string GetLanguageToggleForm(string Language)
        {
            switch (Language)
            {
                case "Malayalam": return "MAL";
                case "English": return "ENG";
                case "Hindi": return "HIN";
                case "Telugu": return "TLG";
                case "Kannada": return "KAN";
                case "Tamil": return "TML";
                case "MAL": return "Malayalam";
                case "ENG": return "English";
                case "HIN": return "Hindi";
                case "TLG": return "Telugu";
                case "KAN": return "Kannada";
                case "TML": return "Tamil";
                default:
                    return SqlData.GetSqlDataLite(Miscellaneous.GetSQLiteProphetURI(), "Languages", "LanShortName", "LanName", Language);
            }
        }

        /// <summary>
        /// Finds the dasa and sub-period running at DateTime.Now. It takes the first of the nine
        /// dasas ending later than now, then the first of its sub-periods ending later than now.
        /// Passing StartTime as both the dasa start and the birth time makes the first dasa take
        /// the birth-clipping branch of BuildAntardasaList.
        /// </summary>
        public static string NowDasaAntharDasa(BalanceDasa bDasa, DateTime StartTime, string Langu)
        {
            DasaPeriod[] dptemp = BuildDasaList(bDasa, StartTime, Langu);
            int ind = 99;
            for (int j = 0; j < dptemp.Length; j++)
            {
                if (dptemp[j].EndDT > DateTime.Now)
                {
                    ind = j; break;
                }
            }
            // 99 is only a not-found marker, since the list has nine entries. If every dasa has
            // already ended, the first dasa is used.
            if (ind == 99) ind = 0; //If Date lesser than all

            List<DasaPeriod> templ = BuildAntardasaList(dptemp[ind], StartTime, Langu);
            // templ[0] is the default when every sub-period has ended.
            DasaPeriod DdSubBhukti = templ[0];
            foreach (DasaPeriod tempu in templ)
            {
                if (tempu.EndDT > DateTime.Now)
                {
                    DdSubBhukti = tempu;
                    break; //Minimum Subddas Started on DOB
                }
            }
            // The result looks like "dasa -> sub: dd-MM-yyyy ... dd-MM-yyyy.  age". The age is the
            // one stored for the sub-period's end.
            return dptemp[ind].DasaName + " -> " + DdSubBhukti.DasaName + ": " + DdSubBhukti.StartDT.ToString("dd-MM-yyyy") + " ... " + DdSubBhukti.EndDT.ToString("dd-MM-yyyy") + ".  " + DdSubBhukti.AgeString;
        }

        /// <summary>
        /// Splits one sub-period, antardasaPeriod inside main dasa mDasaNo, into nine smaller
        /// parts. It starts with the sub-period's own dasa and cycles through the table order. Dasa
        /// names come from HeadStrings keys DP0 to DP8.
        /// </summary>
        public static List<DasaPeriod> BuildPraAntardasaList(int mDasaNo, DasaPeriod antardasaPeriod, DateTime BirthTime, string Language)
        {
            string dataConnString = Miscellaneous.GetSQLiteProphetURI();
            // Dasa lengths in years, indexed by DasaNo in the same order as DasaNames in
            // GetBalanceDasaPeriod.
            int[] DasaPeriods = new int[9] { 7, 20, 6, 10, 7, 18, 16, 19, 17 };
            List<string> DasaName = SqlData.GetSqlDataGroupLite(dataConnString, "HeadStrings", "HED" + Language, "IdStr", "DP", 0, 8);
            List<DasaPeriod> DPList = new List<DasaPeriod>();

            if (antardasaPeriod.StartDT > BirthTime)
            {
                DasaPeriod tempDD = antardasaPeriod;
                int tempDasa = antardasaPeriod.DasaNo;
                for (int j = 0; j < 9; j++)
                {
                    // The product is computed in int arithmetic and divided by 40 before widening
                    // to double, so fractions of a day are dropped. Venus, Venus, Venus gives 20 ×
                    // 20 × 20 / 40 = 200 days, and 7 × 6 × 7 = 294 gives 7.
                    double tempDays = DasaPeriods[mDasaNo] * DasaPeriods[antardasaPeriod.DasaNo] * DasaPeriods[tempDasa] / 40;
                    // The ninth part always ends at the sub-period's own end, absorbing the gap
                    // between the summed day counts and the real span.
                    if (j == 8)
                        tempDD.EndDT = antardasaPeriod.EndDT;
                    else
                    {
                        tempDD.EndDT = tempDD.StartDT.AddDays(tempDays);
                    }
                    tempDD.AgeString = " ";
                    tempDD.DasaName = DasaName[tempDasa];
                    tempDD.DasaNo = tempDasa;
                    tempDD.DasaPrdIndxStr = DasaName[mDasaNo] + " // " + DasaName[antardasaPeriod.DasaNo]+ " // " + tempDD.DasaName;
                    DPList.Add(tempDD);
                    // The same tempDD is reused: after being added, its start moves to its end for
                    // the next part.
                    tempDD.StartDT = tempDD.EndDT;
                    tempDasa++;
                    if (tempDasa > 8) tempDasa = 0; //If 9 Dasa exceeds, next Dasa is first
                }
            }
            else //For older birthtime
            {
                // A sub-period that began at or before birth gets its full-length start rebuilt as
                // its end minus main years × sub years × 3.04375 days. Parts are laid from there;
                // those ending by BirthTime are dropped, and the one spanning birth is clipped to
                // start at BirthTime.
                antardasaPeriod.StartDT = antardasaPeriod.EndDT.AddDays(DasaPeriods[antardasaPeriod.DasaNo] * DasaPeriods[mDasaNo] * 3.04375 * (-1)); //Substracting the period from End Date Gives Start time for the running Dasa
                DasaPeriod tempDD = antardasaPeriod;
                int tempDasa = antardasaPeriod.DasaNo;
                for (int j = 0; j < 9; j++)
                {
                    double tempDays = DasaPeriods[mDasaNo] * DasaPeriods[antardasaPeriod.DasaNo] * DasaPeriods[tempDasa] / 40;
                    if (j == 8)
                        tempDD.EndDT = antardasaPeriod.EndDT;
                    else
                    {
                        tempDD.EndDT = tempDD.StartDT.AddDays(tempDays);
                    }
                    tempDD.AgeString = " ";
                    tempDD.DasaName = DasaName[tempDasa];
                    tempDD.DasaNo = tempDasa;
                    tempDD.DasaPrdIndxStr = DasaName[mDasaNo] + " // " + DasaName[antardasaPeriod.DasaNo] + " // " + tempDD.DasaName;
                    if (tempDD.EndDT > BirthTime)
                    {
                        if (tempDD.StartDT < BirthTime) tempDD.StartDT = BirthTime;
                        DPList.Add(tempDD);
                    }
                    tempDD.StartDT = tempDD.EndDT;
                    tempDasa++;
                    if (tempDasa > 8) tempDasa = 0; //If 9 Dasa exceeds, next Dasa is first
                }
            }
            return DPList;
        }


        /// <summary>
        /// Splits one main dasa into nine sub-periods, starting with its own dasa. Each lasts main
        /// years × sub years × 3.04375 days, which is that product over 120 years at 365.25 days a
        /// year, since 365.25 / 120 = 3.04375. Example: Venus (20) with Sun (6) gives 365.25 days.
        /// </summary>
        public static List<DasaPeriod> BuildAntardasaList(DasaPeriod dasaPeriod, DateTime BirthTime, string Language)
        {
            string dataConnString = Miscellaneous.GetSQLiteProphetURI();
            int[] DasaPeriods = new int[9] { 7, 20, 6, 10, 7, 18, 16, 19, 17 };
            List<string> DasaName = SqlData.GetSqlDataGroupLite(dataConnString, "HeadStrings", "HED" + Language, "IdStr", "DP", 0, 8);
            String yymmdd = SqlData.GetSqlDataLite(dataConnString, "HeadStrings", "HED" + Language, "IdStr", "YYMMDD");
            List<DasaPeriod> DPList = new List<DasaPeriod>();

            // A dasa that starts after birth is laid out directly from its StartDT. Unlike
            // BuildPraAntardasaList, the last part's end is not snapped to the dasa's end.
            if (dasaPeriod.StartDT > BirthTime)
            {
                DasaPeriod tempDD = dasaPeriod;
                int tempDasa = dasaPeriod.DasaNo;
                for (int j = 0; j < 9; j++)
                {
                    double tempDays = DasaPeriods[dasaPeriod.DasaNo] * DasaPeriods[tempDasa] * 3.04375;
                    tempDD.EndDT = tempDD.StartDT.AddDays(tempDays);

                    // The age stored is the age at the end of each sub-period, measured from
                    // BirthTime.
                    tempDD.AgeString = new Age(tempDD.EndDT - BirthTime, yymmdd).AgeStringLong;
                    tempDD.DasaName = DasaName[tempDasa];
                    tempDD.DasaNo = tempDasa;
                    // The index string is main and sub dasa numbers joined by '_', for example
                    // 1_2.
                    tempDD.DasaPrdIndxStr = dasaPeriod.DasaNo.ToString() + "_" + tempDasa.ToString();
                    DPList.Add(tempDD);
                    tempDD.StartDT = tempDD.EndDT;
                    tempDasa++;
                    if (tempDasa > 8) tempDasa = 0; //If 9 Dasa exceeds, next Dasa is first
                }
            }
            else //For older birthtime
            {
                // The first dasa from BuildDasaList starts at birth with only its balance left, so
                // it takes this branch. Its full-length start is rebuilt as EndDT minus the dasa's
                // full years. Parts ending by birth are dropped, and the one crossing birth is
                // clipped to BirthTime.
                dasaPeriod.StartDT = dasaPeriod.EndDT.AddYears(DasaPeriods[dasaPeriod.DasaNo] * -1); //Substracting Year from End Date Gives Start time for the running Dasa
                DasaPeriod tempDD = dasaPeriod;
                int tempDasa = dasaPeriod.DasaNo;
                for (int j = 0; j < 9; j++)
                {
                    double tempDays = DasaPeriods[dasaPeriod.DasaNo] * DasaPeriods[tempDasa] * 3.04375;
                    tempDD.EndDT = tempDD.StartDT.AddDays(tempDays);
                    tempDD.AgeString = new Age(tempDD.EndDT - BirthTime, yymmdd).AgeStringLong;
                    tempDD.DasaName = DasaName[tempDasa];
                    tempDD.DasaNo = tempDasa;
                    tempDD.DasaPrdIndxStr = dasaPeriod.DasaNo.ToString() + "_" + tempDasa.ToString();
                    //If the EndtDate is after BirthTime
                    if (tempDD.EndDT > BirthTime)
                    {
                        if (tempDD.StartDT < BirthTime) tempDD.StartDT = BirthTime;
                        DPList.Add(tempDD);
                    }
                    tempDD.StartDT = tempDD.EndDT;
                    tempDasa++;
                    if (tempDasa > 8) tempDasa = 0; //If 9 Dasa exceeds, next Dasa is first
                }

            }
            return DPList;
        }

        /// <summary>
        /// Returns nine consecutive dasas from StartTime. The first lasts only the balance in
        /// bDasa; each later one lasts its full years from the table, with the index wrapping from
        /// 8 back to 0. Together they fall short of 120 years by the part of the first dasa already
        /// elapsed.
        /// </summary>
        public static DasaPeriod[] BuildDasaList(BalanceDasa bDasa, DateTime StartTime, string Langu)
        {
            string dataConnString = Miscellaneous.GetSQLiteProphetURI();
            int[] DasaPeriods = new int[9] { 7, 20, 6, 10, 7, 18, 16, 19, 17 };
            List<string> DasaName = SqlData.GetSqlDataGroupLite(dataConnString, "HeadStrings", "HED" + Langu, "IdStr", "DP", 0, 8);
            String yymmdd = SqlData.GetSqlDataLite(dataConnString, "HeadStrings", "HED" + Langu, "IdStr", "YYMMDD");
            DasaPeriod[] DasaPrd = new DasaPeriod[9];

            DasaPrd[0].StartDT = StartTime;
            DasaPrd[0].DasaNo = bDasa.DasaNo;
            DasaPrd[0].DasaPrdIndxStr = bDasa.DasaNo.ToString() + "__0";
            DasaPrd[0].DasaName = DasaName[bDasa.DasaNo];
            // The end is built from years, then months, then days, in that order, from the balance
            // figures.
            DasaPrd[0].EndDT = DasaPrd[0].StartDT.AddYears(bDasa.Years);
            DasaPrd[0].EndDT = DasaPrd[0].EndDT.AddMonths(bDasa.Months);
            DasaPrd[0].EndDT = DasaPrd[0].EndDT.AddDays(bDasa.Days);
            // Each AgeString is the age at that dasa's end, counted from StartTime.
            DasaPrd[0].AgeString = new Age(DasaPrd[0].EndDT - StartTime, yymmdd).AgeStringLong;
            int i = DasaPrd[0].DasaNo;
            //For Ketu to Mercurey descending order
            for (int j = 1; j < 9; j++)
            {
                // Wraps after index 8, so a balance dasa of 7 continues with 8, then 0, 1 and so
                // on.
                i += 1;
                if (i > 8) i = 0;
                DasaPrd[j].StartDT = DasaPrd[j - 1].EndDT;
                DasaPrd[j].DasaNo = i;
                DasaPrd[j].DasaPrdIndxStr = i.ToString() + "__0";
                DasaPrd[j].DasaName = DasaName[i];
                // Later dasas use AddYears with whole table years, not day counts.
                DasaPrd[j].EndDT = DasaPrd[j].StartDT.AddYears(DasaPeriods[i]);
                DasaPrd[j].AgeString = new Age(DasaPrd[j].EndDT - StartTime, yymmdd).AgeStringLong;
            }
            return DasaPrd;
        }

        public static BalanceDasa GetBalanceDasaPeriod(double Moon)
        {
            BalanceDasa BDasa;
            BDasa = new BalanceDasa();
            // The table sums to 120 years. GetBalanceDasaPeriod uses it only for the dasa the Moon
            // is in.
            int[] DasaPeriods = new int[9] { 7, 20, 6, 10, 7, 18, 16, 19, 17 };
            string[] DasaNames = { "Ketu", "Venus", "Sun", "Moon", "Mars", "Rahu", "Jupiter", "Saturn", "Mercury" };
            // Moon / 120 keeps the position inside one 120-degree cycle of nine stars, and × 9
            // gives the star index plus the fraction elapsed. Example: Moon at 95.5 gives 0.795833
            // × 9 = 7.1625, so DasaNo is 7 (Saturn, 19 years) and 0.1625 of the star has passed.
            double tempD = 9.0 * Planets.InternalFunction.fract(Moon / (360.0 / 3.0));
            double tmmd = Planets.InternalFunction.fract(tempD);
            BDasa.DasaNo = (int)tempD;
            BDasa.DasaName = DasaNames[BDasa.DasaNo];
            // Remaining years: (1 - 0.1625) × 19 = 15.9125. TotalDays uses 365.25 days a year:
            // 15.9125 × 365.25 gives 5812.
            double tempy = (1 - tmmd) * DasaPeriods[BDasa.DasaNo];
            BDasa.TotalDays = (int)(tempy * 365.25);
            BDasa.Years = (int)tempy;
            // The fractional year becomes months of 30.5 days from a 365-day year. 0.9125 × 365 /
            // 30.5 = 10.92 gives 10 months, and 0.92 × 30.5 gives 28 days, so the balance is 15
            // years, 10 months, 28 days.
            tempy = Planets.InternalFunction.fract(tempy) * 365 / 30.5;
            BDasa.Months = (int)tempy;
            BDasa.Days = (int)(Planets.InternalFunction.fract(tempy) * 30.5);
            return BDasa;
        }

        //Finds the lord of the given house
        public static PlanetsID BhavaAdhipan(int LagnaRasi, int Bhava)
        {
            int InRasi;
            PlanetsID returnPlanetsID;
            // The house's rasi is counted from the ascendant and wrapped once. Ascendant 10 and
            // house 5 give 14, which becomes rasi 2. With both inputs in 1 to 12, one subtraction
            // keeps the result in range.
            InRasi = LagnaRasi + Bhava - 1;
            if (InRasi > 12) InRasi -= 12;
            // Each case gives the lord of one rasi. A value matching no case returns Mars.
            switch ((RasiID)InRasi)
            {
                case RasiID.Medam: returnPlanetsID = PlanetsID.Mars; break; //1R Adhipan Mars
                case RasiID.Idavam: returnPlanetsID = PlanetsID.Venus; break; //2R Adhipan Venus
                case RasiID.Midhunam: returnPlanetsID = PlanetsID.Mercury; break; //3R Adhipan Mercury
                case RasiID.Karkkidakam: returnPlanetsID = PlanetsID.Moon; break; //4R Adhipan Moon
                case RasiID.Chingam: returnPlanetsID = PlanetsID.Sun; break; //5R Adhipan Sun
                case RasiID.Kanni: returnPlanetsID = PlanetsID.Mercury; break; //6R Adhipan-Mercury
                case RasiID.Thulam: returnPlanetsID = PlanetsID.Venus; break; //7R Adhipan Venus
                case RasiID.Vrschikam: returnPlanetsID = PlanetsID.Mars; break; //8R Adhipan Mars
                case RasiID.Dhanu: returnPlanetsID = PlanetsID.Jupiter; break; //9R Adhipan Jupiter
                case RasiID.Makaram: returnPlanetsID = PlanetsID.Saturn; break; //10R Adhipan Saturn
                case RasiID.Kumbham: returnPlanetsID = PlanetsID.Saturn; break; //11R Adhipan Saturn
                case RasiID.Meenam: returnPlanetsID = PlanetsID.Jupiter; break; //12R Adhipan Jupiter
                default: returnPlanetsID = PlanetsID.Mars; break; //Mars
            }
            return returnPlanetsID;
        }

        //Sade Sati Description Report making =============================================
        //7 Saturn Periods (Ardhashtama Sani-Gochara Phala) - This 7.5 years is to be carefully handled
        public string SevenHalfSaturnPeriods()
        {
            // Steps one day at a time for 80 years from birth, taking Saturn's rasi counted from
            // the natal Moon's rasi. It records each day that count enters or leaves the band 12,
            // 1, 2. D keys mark forward moves (12 to 1, 1 to 2, 2 to 3, 11 to 12) and R keys mark
            // backward moves. Each record is an age, a date and a text line, and a call makes
            // about 29,000 Saturn computations.
            string dataConnString = Miscellaneous.GetSQLiteProphetURI();
            String yymmdd = SqlData.GetSqlDataLite(dataConnString, "HeadStrings", "HED" + Language, "IdStr", "YYMMDD");
            double Moon = ThePlanet[2].Position;
            double SaturnPos;
            Planets Plan = new Planets(Location, Ayanamsa.Lahiri);
            DateTime DTime = Time;
            DateTime UntilTime = Time.AddYears(80);
            int SRasi, ARasi;
            string str = "";
            do
            {
                SaturnPos = Plan.Saturn(DTime);
                // SRasi is the count at the start of each pass and ARasi is the count after each
                // step. A record is written only when they differ.
                SRasi = DistanceBetweenPlanets(Moon, SaturnPos);

                // The inner loop advances until the count changes or UntilTime is reached.
                do
                {
                    DTime = DTime.AddDays(1);
                    SaturnPos = Plan.Saturn(DTime);
                    ARasi = DistanceBetweenPlanets(Moon, SaturnPos);
                }
                while ((ARasi == SRasi) && DTime < UntilTime);
                // An inner loop that ended without a change means the 80-year window ran out, so
                // the scan stops.
                if (ARasi == SRasi) break; // UntilTime came with no change

                switch (ARasi)
                {
                    case 1: str += new Age(DTime - Time, yymmdd).AgeStringLong + ", " + DTime.ToString("dd-MM-yyyy");
                        if (SRasi == 12)
                            str += SqlData.GetSqlDataLite(dataConnString, "HeadStrings", "HED" + Language, "IdStr", "Sa1D") + "\r\n";
                        else str += SqlData.GetSqlDataLite(dataConnString, "HeadStrings", "HED" + Language, "IdStr", "Sa1R") + "\r\n";
                        break;

                    case 2: str += new Age(DTime - Time, yymmdd).AgeStringLong + ", " + DTime.ToString("dd-MM-yyyy");
                        if (SRasi == 1)
                            str += SqlData.GetSqlDataLite(dataConnString, "HeadStrings", "HED" + Language, "IdStr", "Sa2D") + "\r\n";
                        else str += SqlData.GetSqlDataLite(dataConnString, "HeadStrings", "HED" + Language, "IdStr", "Sa2R") + "\r\n";
                        break;

                    // Entering 3 is recorded only when coming from 2. Entering 11 is recorded only
                    // when coming from 12.
                    case 3: if (SRasi == 2)
                        {
                            str += new Age(DTime - Time, yymmdd).AgeStringLong + ", " + DTime.ToString("dd-MM-yyyy");
                            str += SqlData.GetSqlDataLite(dataConnString, "HeadStrings", "HED" + Language, "IdStr", "Sa3D") + "\r\n";
                        }
                        break;

                    case 11: if (SRasi == 12)
                        {
                            str += new Age(DTime - Time, yymmdd).AgeStringLong + ", " + DTime.ToString("dd-MM-yyyy");
                            str += SqlData.GetSqlDataLite(dataConnString, "HeadStrings", "HED" + Language, "IdStr", "Sa11R") + "\r\n"; ;
                        }

                        break;
                    case 12: str += new Age(DTime - Time, yymmdd).AgeStringLong + ", " + DTime.ToString("dd-MM-yyyy");
                        if (SRasi == 11)
                            str += SqlData.GetSqlDataLite(dataConnString, "HeadStrings", "HED" + Language, "IdStr", "Sa12D") + "\r\n";
                        else str += SqlData.GetSqlDataLite(dataConnString, "HeadStrings", "HED" + Language, "IdStr", "Sa12R") + "\r\n";
                        break;
                }
                // The day after a change is skipped, and the next pass takes SRasi from that day.
                DTime = DTime.AddDays(1);
            } while (DTime < UntilTime);

            return str;
        }

        //Kandaka Sani-Gochara Phala (10th Place Saturn)
        public string KandakaSaturnPeriods()
        {
            // Runs the same day-stepping scan for houses 4, 7 and 10 counted from the natal Moon.
            // Moving forward into those houses gives SaD4, SaD7 or SaD10, and moving back gives
            // the R keys. Leaving them gives the neighbouring house's key, for example 10 to 11
            // gives SaD11 and 10 to 9 gives SaR9.
            string dataConnString = Miscellaneous.GetSQLiteProphetURI();
            String yymmdd = SqlData.GetSqlDataLite(dataConnString, "HeadStrings", "HED" + Language, "IdStr", "YYMMDD");
            double Moon = ThePlanet[2].Position;
            double SaturnPos;
            Planets Plan = new Planets(Location, Ayanamsa.Lahiri);
            DateTime DTime = Time;
            DateTime UntilTime = Time.AddYears(80);
            int SRasi, ARasi;
            string str = "";
            do
            {
                SaturnPos = Plan.Saturn(DTime);
                SRasi = DistanceBetweenPlanets(Moon, SaturnPos);
                do
                {
                    DTime = DTime.AddDays(1);
                    SaturnPos = Plan.Saturn(DTime);
                    ARasi = DistanceBetweenPlanets(Moon, SaturnPos);
                }
                while ((ARasi == SRasi) && DTime < UntilTime);
                if (ARasi == SRasi) break; // UntilTime came with no change

                // Cases 3, 5, 6, 8, 9 and 11 are recorded only when the previous count was an
                // adjacent 4, 7 or 10.
                switch (ARasi)
                {
                    case 3: if (SRasi == 4)
                        {
                            str += new Age(DTime - Time, yymmdd).AgeStringLong + ", " + DTime.ToString("dd-MM-yyyy");
                            str += SqlData.GetSqlDataLite(dataConnString, "HeadStrings", "HED" + Language, "IdStr", "SaR3") + "\r\n";
                        }
                        break;

                    case 4: str += new Age(DTime - Time, yymmdd).AgeStringLong + ", " + DTime.ToString("dd-MM-yyyy");
                        if (SRasi == 3)
                            str += SqlData.GetSqlDataLite(dataConnString, "HeadStrings", "HED" + Language, "IdStr", "SaD4") + "\r\n";
                        else str += SqlData.GetSqlDataLite(dataConnString, "HeadStrings", "HED" + Language, "IdStr", "SaR4") + "\r\n";
                        break;

                    case 5: if (SRasi == 4)
                        {
                            str += new Age(DTime - Time, yymmdd).AgeStringLong + ", " + DTime.ToString("dd-MM-yyyy");
                            str += SqlData.GetSqlDataLite(dataConnString, "HeadStrings", "HED" + Language, "IdStr", "SaD5") + "\r\n";
                        }

                        break;

                    case 6: if (SRasi == 7)
                        {
                            str += new Age(DTime - Time, yymmdd).AgeStringLong + ", " + DTime.ToString("dd-MM-yyyy");
                            str += SqlData.GetSqlDataLite(dataConnString, "HeadStrings", "HED" + Language, "IdStr", "SaR6") + "\r\n";
                        }

                        break;
                    case 7: str += new Age(DTime - Time, yymmdd).AgeStringLong + ", " + DTime.ToString("dd-MM-yyyy");
                        if (SRasi == 6)
                            str += SqlData.GetSqlDataLite(dataConnString, "HeadStrings", "HED" + Language, "IdStr", "SaD7") + "\r\n";
                        else str += SqlData.GetSqlDataLite(dataConnString, "HeadStrings", "HED" + Language, "IdStr", "SaR7") + "\r\n";
                        break;

                    case 8: if (SRasi == 7)
                        {
                            str += new Age(DTime - Time, yymmdd).AgeStringLong + ", " + DTime.ToString("dd-MM-yyyy");
                            str += SqlData.GetSqlDataLite(dataConnString, "HeadStrings", "HED" + Language, "IdStr", "SaD8") + "\r\n";
                        }

                        break;
                    case 9: if (SRasi == 10)
                        {
                            str += new Age(DTime - Time, yymmdd).AgeStringLong + ", " + DTime.ToString("dd-MM-yyyy");
                            str += SqlData.GetSqlDataLite(dataConnString, "HeadStrings", "HED" + Language, "IdStr", "SaR9") + "\r\n";
                        }

                        break;

                    case 10: str += new Age(DTime - Time, yymmdd).AgeStringLong + ", " + DTime.ToString("dd-MM-yyyy");
                        if (SRasi == 9)
                            str += SqlData.GetSqlDataLite(dataConnString, "HeadStrings", "HED" + Language, "IdStr", "SaD10") + "\r\n";
                        else str += SqlData.GetSqlDataLite(dataConnString, "HeadStrings", "HED" + Language, "IdStr", "SaR10") + "\r\n";
                        break;

                    case 11: if (SRasi == 10)
                        {
                            str += new Age(DTime - Time, yymmdd).AgeStringLong + ", " + DTime.ToString("dd-MM-yyyy");
                            str += SqlData.GetSqlDataLite(dataConnString, "HeadStrings", "HED" + Language, "IdStr", "SaD11") + "\r\n";
                        }

                        break;
                }
                DTime = DTime.AddDays(1);
            } while (DTime < UntilTime);
            return str;
        }

        //Ashtam Shani = 8th Place Saturn
        public string AshtamnSaturnPeriods()
        {
            // Runs the same scan for house 8 only. 7 to 8 gives SaD8Ash and any other entry gives
            // SaR8Ash. Leaving forward to 9 gives SaD9Ash, and leaving back to 7 gives SaR7Ash.
            string dataConnString = Miscellaneous.GetSQLiteProphetURI();
            String yymmdd = SqlData.GetSqlDataLite(dataConnString, "HeadStrings", "HED" + Language, "IdStr", "YYMMDD");
            double Moon = ThePlanet[2].Position;
            double SaturnPos;
            Planets Plan = new Planets(Location, Ayanamsa.Lahiri);
            DateTime DTime = Time;
            DateTime UntilTime = Time.AddYears(80);
            int SRasi, ARasi;
            string str = "";
            do
            {
                SaturnPos = Plan.Saturn(DTime);
                SRasi = DistanceBetweenPlanets(Moon, SaturnPos);

                do
                {
                    DTime = DTime.AddDays(1);
                    SaturnPos = Plan.Saturn(DTime);
                    ARasi = DistanceBetweenPlanets(Moon, SaturnPos);
                }
                while ((ARasi == SRasi) && DTime < UntilTime);
                if (ARasi == SRasi) break; // UntilTime came with no change

                switch (ARasi)
                {
                    case 7: if (SRasi == 8)
                        {
                            str += new Age(DTime - Time, yymmdd).AgeStringLong + ", " + DTime.ToString("dd-MM-yyyy");
                            str += SqlData.GetSqlDataLite(dataConnString, "HeadStrings", "HED" + Language, "IdStr", "SaR7Ash") + "\r\n";
                        }

                        break;
                    case 8: str += new Age(DTime - Time, yymmdd).AgeStringLong + ", " + DTime.ToString("dd-MM-yyyy");
                        if (SRasi == 7)
                            str += SqlData.GetSqlDataLite(dataConnString, "HeadStrings", "HED" + Language, "IdStr", "SaD8Ash") + "\r\n";
                        else str += SqlData.GetSqlDataLite(dataConnString, "HeadStrings", "HED" + Language, "IdStr", "SaR8Ash") + "\r\n";
                        break;

                    case 9: if (SRasi == 8)
                        {
                            str += new Age(DTime - Time, yymmdd).AgeStringLong + ", " + DTime.ToString("dd-MM-yyyy");
                            str += SqlData.GetSqlDataLite(dataConnString, "HeadStrings", "HED" + Language, "IdStr", "SaD9Ash") + "\r\n";
                        }

                        break;
                }
                DTime = DTime.AddDays(1);
            } while (DTime < UntilTime);

            return str;
        }

        /// <summary>
        /// The rasi of ToPos counted from the rasi of FromPos, 1 to 12. For example, Moon 350 and
        /// Saturn 10 give rasi 1 counted from rasi 12, so the result is 2.
        /// </summary>
        private int DistanceBetweenPlanets(double FromPos, double ToPos)
        {
            if (ToPos < FromPos) ToPos += 360;
            // Adding 360 when needed makes ToPos at least FromPos, so the rasi difference is 0 to
            // 12 before adding 1. A result of 13 means the same rasi a full turn later. For
            // example, from 15 to 14 degrees, 374 gives 12 - 0 + 1 = 13, corrected to 1.
            int Distance = (int)(ToPos / 30) - (int)(FromPos / 30) + 1;
            if (Distance < 1) Distance += 12;
            if (Distance > 12) Distance -= 12;
            return Distance;
        }
    }
}
