/*
 * Checks the SQLite databases built from the data scripts by reading them through the same library
 * calls the jobs use. Ephemeris and Horoscope results are split on '|' and '?' at the part indexes
 * the reports use. Each key the code builds from a prefix and a number must have a row. The
 * places, Panchanga and RasiTurn tables must round-trip what the jobs insert. The constructor
 * prepares the test data and takes the main database connection string that most checks query.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using Astrology;
using Xunit;

namespace PROPHET2024.Tests
{
    /// <summary>
    /// The databases made from the scripts in Astrology/Data, read and written as the jobs do.
    /// </summary>
    public class DataScriptsTests
    {
        /// <summary>
        /// One fixed place and, in the tests, one fixed moment keep every computed string the same
        /// from run to run.
        /// </summary>
        static readonly LatLonLoc Trivandrum = new LatLonLoc("8:31 N", "77:0 E", "+5:30, Indian Time", "KERALA", "TRIVANDRUM");
        readonly string Prophet;

        public DataScriptsTests()
        {
            TestData.Use();
            Prophet = Miscellaneous.GetSQLiteProphetURI();
        }

        // Each "label?value" row of the given '|' parts splits into two cells, as the reports index them.
        static void Rows(string field, int from, int to)
        {
            // Parts from "from" to "to" inclusive must each hold at least two '?' cells with a
            // non-blank label: "Sun?06:20" passes, "?06:20" and "Sun" fail, and too few parts
            // throw.
            string[] parts = field.Split('|');
            for (int i = from; i <= to; i++)
                Assert.True(parts[i].Split('?').Length >= 2 && parts[i].Split('?')[0].Trim() != "", field);
        }

        [Fact]
        public void EphemerisFieldsSplitAsTheReportsIndexThem()
        {
            Ephemeris e = new Ephemeris(new DateTime(2024, 3, 15, 10, 0, 0), Trivandrum, "ENG");
            Rows(e.DethDefects, 2, 6);
            Rows(e.KalaHora, 3, 14);
            Rows(e.Ekargalam, 4, 7);
            Rows(e.MuhoorthaTime, 1, 15);
            Rows(e.RithuKalodhyam, 1, 6);
            Rows(e.BhodhodhayaTime, 2, 49);
            Rows(e.PlanetRiseTimes, 0, 7);
            // The table titles sit at the part the reports take them from.
            foreach (string title in new[] { e.DethDefects.Split('|')[1], e.KalaHora.Split('|')[2], e.Lagnam.Split('|')[1], e.KalanSat.Split('|')[1],
                e.Dhuma.Split('|')[1], e.Ekargalam.Split('|')[3], e.MuhoorthaTime.Split('|')[0], e.RithuKalodhyam.Split('|')[0], e.BhodhodhayaTime.Split('|')[1] })
                Assert.True(title != "" && !title.Contains("?"), title);
            foreach (string f in new[] { e.Lagnam, e.KalanSat, e.Dhuma })
                Rows(f, 2, 2);
            foreach (string f in new[] { e.Day, e.Star, e.Karanam, e.nYoga, e.RahuKal, e.TamilKarinalStr, e.VaastuGodStr, e.Agadithyan, e.VishaTime, e.KunnaSpudam })
                Rows(f, 0, 0);
            // Neither character may remain in the finished strings.
            Assert.DoesNotContain("#", e.Sun0);
            Assert.DoesNotContain("@", e.Ekargalam);
        }

        [Fact]
        public void HoroscopeTablesHaveTheirColumnsAndPlaceholdersFilled()
        {
            Horoscope h = new Horoscope("Test", true, new DateTime(2024, 3, 15, 10, 0, 0), Trivandrum, "ENG", "", new PapaExceptions());
            string[] ashtak = h.BuildAshtavargaString(h.AshVarga);
            // Rows 0 and 8 of the ashtavarga table must each have 14 cells.
            Assert.Equal(14, ashtak[0].Split('?').Length);
            Assert.Equal(14, ashtak[8].Split('?').Length);
            // Papa rows 0–2 have 8 cells, and row 3 has two with no "xxx" left.
            for (int i = 0; i < 3; i++)
                Assert.Equal(8, h.PapaValuesRasi.PapaStr[i].Split('?').Length);
            Assert.Equal(2, h.PapaValuesRasi.PapaStr[3].Split('?').Length);
            Assert.DoesNotContain("xxx", h.PapaValuesRasi.PapaStr[3]);
            // Each "key count" pair means the HeadStrings entry splits into that many cells; for
            // example SHAD2 must have 10.
            foreach (string shape in new[] { "SHAD2 10", "Papa2 8", "MatPapa3 8", "Match2 3" })
                Assert.Equal(int.Parse(shape.Split(' ')[1]), SqlData.GetSqlDataLite(Prophet, "HeadStrings", "HEDENG", "IdStr", shape.Split(' ')[0]).Split('?').Length);
            Assert.Equal("Exceptions applied: Exalted, Retrograde", Miscellaneous.BuildExceptionsHeds(new PapaExceptions { Ucham = true, Ret = true },
                SqlData.GetSqlDataLite(Prophet, "HeadStrings", "HEDENG", "IdStr", "PapaException")));
            // None of the three placeholders may remain in the balance-dasa text.
            Assert.DoesNotMatch("YYY|MMM|DDD", Horoscope.BalanceDasaStr(h.BalanceDasa, "ENG"));
            MalDateTimeString mal = Horoscope.MalDateTimeStr(h.MalDate, "ENG");
            foreach (string s in new[] { mal.SakaDate.Split(' ')[1], mal.Rethu, mal.Week, mal.Ayanam, h.ThePlanet[3].StrPosStreng })
                Assert.NotEqual("", s.Trim());
            // The same name-to-code mapping the Options test relies on.
            Assert.Equal("TML", SqlData.GetSqlDataLite(Prophet, "Languages", "LanShortName", "LanName", "Tamil"));
        }

        [Fact]
        public void EveryKeyTheCodeReadsByNumberExists()
        {
            // "table column prefix from to" as the code builds its keys; a missing row would read as "" (or 0).
            List<string> ranges = new List<string> { "NAKSHATRA NAKENG S 0 26", "NAKSHATRA NAKENG PADA 1 4" };
            foreach (string g in new[] { "Result 0 4", "Match 1 15", "PG1 1 17", "BHAVA 1 8", "PLNPOS 0 12", "DA 0 3", "DP 0 8", "PL 0 13", "SPL 0 13", "RASI 1 12",
                "DIV 0 11", "NitYog 0 26", "Prasna 14 22", "M 1 12", "SakaYM 1 12", "R 1 6", "D 0 6", "Kriya 1 60", "cVela 1 36", "Avas 1 30", "Avsta 1 12",
                "Ephe 0 18", "PLNPOS 19 36", "PLNPOS 50 56", "Muh 0 15", "Muh 20 35", "Bhu 0 8", "Ritu 0 6", "Aga 0 5", "Turn 0 5", "Chan 1 4", "Vela 0 2", "Ekar 0 3", "Bhoo 0 5" })
                ranges.Add("HeadStrings HEDENG " + g);
            foreach (string column in new[] { "GenPower", "WedPow", "HousewarmPow", "FistMealsPow", "EarRingsPow", "StartEducationPow", "NamingPow", "SanchannyamPow" })
                foreach (string g in new[] { "D 0 6", "S 0 26", "T 0 29", "NitYog 0 26", "Kar 0 10" })
                    ranges.Add("Muhoortham " + column + " " + g);
            foreach (string r in ranges)
            {
                string[] p = r.Split(' ');
                // An empty string in the group marks a key with no row.
                Assert.DoesNotContain("", SqlData.GetSqlDataGroupLite(Prophet, p[0], p[1], "IdStr", p[2], int.Parse(p[3]), int.Parse(p[4])));
            }
            // Each PlnStrength name is also a HeadStrings key.
            foreach (string name in Enum.GetNames(typeof(PlnStrength)))
                Assert.NotEqual("", SqlData.GetSqlDataLite(Prophet, "HeadStrings", "HEDENG", "IdStr", name));
            // The karana numbers of TITHI are the keys of the "Heading: text" memos and of the predictions.
            for (int t = 0; t < 30; t++)
                foreach (string half in new[] { "1", "2" })
                {
                    // Each tithi half gives a karana number that keys the memo and the prediction
                    // tables.
                    string karNo = SqlData.GetSqlDataLite(Prophet, "TITHI", "KarNo" + half, "IdStr", "T" + t);
                    // Exactly two parts means the memo holds exactly one ':'.
                    Assert.Equal(2, SqlData.GetSqlDataLite(Prophet, "MemoStrings", "ENG", "IdStr", "Kar" + karNo).Split(':').Length);
                    Assert.NotEqual("", SqlData.GetSqlDataLite(Prophet, "GenPhalM", "PhalENG", "KeyID", "Kar" + karNo));
                    Assert.NotEqual("", SqlData.GetSqlDataLite(Prophet, "TITHI", "KAR" + half + "ENG", "IdStr", "T" + t));
                }
        }

        [Fact]
        public void PlacesAndYearlyTablesKeepWhatTheJobsWrite()
        {
            // The label for a listed place must match the form the jobs parse.
            Assert.Equal("8:31 N|77:0 E|+5:30, Indian Time", Label("TRIVANDRUM, KERALA"));
            SqlData.AddLatLonTZ("51:30 N|0:7 W|+1:00, British Summer Time", "TEST PLACE, UK");
            string[] label = Label("TEST PLACE, UK").Split('|');
            LatLonLoc added = new LatLonLoc(label[0], label[1], label[2], "", "");
            // 0:7 W is -(7/60) = -0.1167 degrees, checked to three places.
            Assert.Equal(-0.1167, added.LonValue, 3);
            // A "+1:00" zone reads as 13.0, the same conversion that gives 7.0 for "-5:0" in the
            // settings test.
            Assert.Equal(13.0, added.TimeZoneValue, 3);

            string customers = Miscellaneous.GetSQLiteCustomerURI();
            DateTime day = new DateTime(2024, 3, 15, 12, 0, 0);
            SqlData.InsertInPanchagaLite(customers, new PanchangaTurn { Engdate = day, MalDate = "m", Panchaga = "p" });
            SqlData.InsertInRasiTurnListLite(customers, new List<rasiTurn> { new rasiTurn { rasiNameFrom = "Aries", turnTime = day, rasiNameTo = "Taurus" } }, "Sun");
            using (SQLiteConnection conn = new SQLiteConnection(customers))
            {
                conn.Open();
                using (SQLiteDataReader r = new SQLiteCommand("SELECT * FROM Panchanga", conn).ExecuteReader())
                {
                    Assert.True(r.Read());
                    Assert.Equal(day, r.GetDateTime(0));
                    // Column 3 holds an empty string when that field is left unset.
                    Assert.Equal("", r.GetString(3));
                }
                using (SQLiteDataReader r = new SQLiteCommand("SELECT * FROM RasiTurn", conn).ExecuteReader())
                {
                    Assert.True(r.Read());
                    // The body passed separately lands in column 0, then the sign left and the
                    // sign entered.
                    Assert.Equal("Sun|Aries|Taurus", r.GetString(0) + "|" + r.GetString(1) + "|" + r.GetString(2));
                    Assert.Equal(day, r.GetDateTime(3));
                }
            }
            // Emptying both tables keeps these rows out of the job tests, which read whole tables.
            SqlData.TruncateTableLite(customers, "Panchanga");
            SqlData.TruncateTableLite(customers, "RasiTurn");
        }

        // The place label as the forms build it from SELECT * FROM LatLon (FrmHDI.InputEvents.cs).
        static string Label(string place)
        {
            using (SQLiteConnection conn = new SQLiteConnection(Miscellaneous.GetSQLiteLatLonURI()))
            {
                conn.Open();
                SQLiteCommand cmd = new SQLiteCommand("SELECT * FROM LatLon WHERE (PLACE = @PLC)", conn);
                cmd.Parameters.AddWithValue("@PLC", place);
                using (SQLiteDataReader r = cmd.ExecuteReader())
                {
                    Assert.True(r.Read());
                    // Columns 2–4, 5–7 and 8–10 join into "deg:min dir|deg:min dir|hours:minutes,
                    // name"; the Trivandrum row gives "8:31 N|77:0 E|+5:30, Indian Time".
                    return r.GetValue(2) + ":" + r.GetValue(3) + " " + r.GetString(4) + "|" + r.GetValue(5) + ":" + r.GetValue(6) + " " + r.GetString(7)
                        + "|" + r.GetString(8) + ":" + r.GetValue(9) + ", " + r.GetString(10);
                }
            }
        }
    }
}
