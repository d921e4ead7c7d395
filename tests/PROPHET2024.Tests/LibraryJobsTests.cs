using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Text.RegularExpressions;
using Astrology;
using Xunit;

namespace PROPHET2024.Tests
{
    /// <summary>
    /// The library jobs as the app calls them, at Trivandrum on fixed dates, held to Planets.
    /// </summary>
    public class LibraryJobsTests
    {
        static readonly LatLonStr Trivandrum = new LatLonStr { Latitude = "8:31 N", Longitude = "77:0 E", TimeZone = "+5:30, Indian Time", State = "KERALA", Place = "TRIVANDRUM, KERALA" };
        static readonly Planets Plan = new Planets(new LatLonLoc(Trivandrum), Ayanamsa.Lahiri);
        static readonly DateTime Birth = new DateTime(2024, 3, 15, 10, 0, 0);
        readonly string Prophet;

        public LibraryJobsTests()
        {
            TestData.Use();
            Prophet = Miscellaneous.GetSQLiteProphetURI();
        }

        static Horoscope Chart(DateTime time, bool male, PapaExceptions exceptions = default(PapaExceptions))
        {
            return new Horoscope(new HoroscopeInData { Name = "N", Sex = male, BirTime = time, Location = Trivandrum, Language = "ENG" }, "", exceptions);
        }

        string Head(string key)
        {
            return SqlData.GetSqlDataLite(Prophet, "HeadStrings", "HEDENG", "IdStr", key);
        }

        // Every string field is printed: none may be empty, nor have an empty '?' or '|' cell.
        static void Filled(object result)
        {
            foreach (var f in result.GetType().GetFields())
                if (f.FieldType == typeof(string))
                    Assert.DoesNotMatch(@"^\s*$|\?\||\|\?|\?\?", (string)f.GetValue(result));
        }

        static int Sign(double longitude) { return (int)(longitude / 30); }

        // The Moon (0), Rahu (1) or Ketu (2).
        static double Moon(DateTime t, int body)
        {
            double rahu, ketu, moon = Plan.MoonRahuKethu(t, out rahu, out ketu);
            return body == 0 ? moon : body == 1 ? rahu : ketu;
        }

        [Fact]
        public void HoroscopeBothConstructorsGiveTheWholeChart()
        {
            Horoscope h = Chart(Birth, false);
            Horoscope h2 = new Horoscope("N", true, Birth, new LatLonLoc(Trivandrum), "ENG", "", new PapaExceptions());
            for (int i = 0; i < 23; i++)
            {
                Planet p = h.ThePlanet[i];
                Assert.Equal(p.Position, h2.ThePlanet[i].Position);
                Assert.InRange(p.Position, 0, 359.99999);
                Assert.DoesNotContain("", new[] { p.ShortName, p.LongName, p.RasiName, p.RasiStar.Split(',')[0] });
            }
            Assert.Equal(h.RasiChart, h2.RasiChart);
            Filled(Horoscope.PanchangaStr(h.Panchanga, "ENG"));
            // Lagna Aries, Moon Taurus, Venus Aquarius: Sun, Rahu 12th from the Lagna; none from the
            // Moon; Saturn 1st, Sun, Rahu 2nd, Ketu 8th, Mars 12th from Venus.
            Assert.Equal("From Lagna?-?-?-?-?-?SuRa?2.00", h.PapaValuesRasi.PapaStr[0]);
            Assert.Equal(4.5f, h.PapaValuesRasi.Total);
            // Exalted Mars and Saturn (moolatrikona, near the Sun) no longer count from Venus.
            Assert.Equal(3.5f, Chart(Birth, false, new PapaExceptions { Ucham = true, MoolaTrikona = true, Mowddyam = true }).PapaValuesRasi.Total);

            // Nine dasas in turn from birth; the sub-periods fill their dasa.
            DasaPeriod[] dasas = Horoscope.BuildDasaList(h.BalanceDasa, h.Time, "ENG");
            Assert.Equal(h.Time, dasas[0].StartDT);
            for (int j = 1; j < 9; j++)
            {
                Assert.Equal(dasas[j - 1].EndDT, dasas[j].StartDT);
                Assert.Equal((dasas[j - 1].DasaNo + 1) % 9, dasas[j].DasaNo);
            }
            List<DasaPeriod> antar = Horoscope.BuildAntardasaList(dasas[1], h.Time, "ENG");
            Assert.InRange((antar[8].EndDT - dasas[1].EndDT).TotalDays, -2, 2);
            Assert.Equal(antar[0].EndDT, Horoscope.BuildPraAntardasaList(dasas[1].DasaNo, antar[0], h.Time, "ENG")[8].EndDT);

            // Each Saturn period starts on a day Saturn changes sign, counted from the Moon's sign.
            foreach (string text in new[] { h.SevenHalfSaturnPeriods(), h.KandakaSaturnPeriods(), h.AshtamnSaturnPeriods() })
            {
                Assert.NotEmpty(text);
                foreach (string line in text.Split(new[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries))
                {
                    DateTime day = DateTime.ParseExact(line.Substring(line.IndexOf(", ") + 2, 10), "dd-MM-yyyy", null) + Birth.TimeOfDay;
                    Assert.NotEqual(Sign(Plan.Saturn(day.AddDays(-1))), Sign(Plan.Saturn(day)));
                }
            }
        }

        [Fact]
        public void EphemerisBeforeSunriseIsTheNightOfThePreviousDay()
        {
            // 5 AM on Monday 8 April 2024, before sunrise: Sunday's night.
            Ephemeris e = new Ephemeris(new DateTime(2024, 4, 8, 5, 0, 0), new LatLonLoc(Trivandrum), "ENG");
            Filled(e);
            Assert.StartsWith(Head("PG16") + "?" + Head("D0") + ",", e.Day);
            // The part of the night that holds the moment is marked once in each table.
            foreach (string table in new[] { e.PlanetRiseTimes, e.KalaHora, e.MuhoorthaTime, e.BhodhodhayaTime, e.RithuKalodhyam })
                Assert.Single(Regex.Matches(table, "<<<-"));
            // A window spans the nazhikas its label gives: the ushna one (8 or 10) as the visha one (4).
            Func<string, double> perNazhika = window =>
            {
                var m = Regex.Match(window, @"\(([\d.]+) - ([\d.]+)\)\?(.{22}) To (.{22})");
                TimeSpan span = DateTime.ParseExact(m.Groups[4].Value, "dd-MM-yyyy hh:mm:ss tt", null) - DateTime.ParseExact(m.Groups[3].Value, "dd-MM-yyyy hh:mm:ss tt", null);
                return span.TotalSeconds / (double.Parse(m.Groups[2].Value) - double.Parse(m.Groups[1].Value));
            };
            Assert.InRange(perNazhika(e.UshnaShikaTime), perNazhika(e.VishaTime) - 1, perNazhika(e.VishaTime) + 1);
        }

        [Fact]
        public void MuhoorthamTextAndPowerOfADay()
        {
            // Noon, Monday 8 April 2024: Revati (26), Amavasya (29) in its first half (Chatushpada,
            // Kar8 from Bava 0), Indra yoga (25).
            DateTime noon = new DateTime(2024, 4, 8, 12, 0, 0);
            Muhoortham m = new Muhoortham(Trivandrum, "ENG");
            string[] text = m.GetPanchangaStrings(noon).Split(new[] { "\r\n\r\n" }, StringSplitOptions.None);
            Assert.Equal(8, text.Length);
            for (int i = 0; i < 7; i++)
                Assert.NotEqual("", text[i].Trim());
            Assert.StartsWith("Revati", text[2]);
            PanchangaPower p = m.GetPanchangaPower(noon, "Wedding");
            Assert.Equal(new[] { 1, 26, 29, 25, 8 }, new[] { p.DayNo, p.StarNo, p.ThithiNo, p.NithyaYogaNo, p.KaranaNo });
            Assert.Equal(Array.ConvertAll(new[] { "D1", "S26", "T29", "NitYog25", "Kar8" }, k => SqlData.GetSqlDataIntLite(Prophet, "Muhoortham", "WedPow", "IdStr", k)),
                new[] { p.DayPower, p.StarPower, p.ThithiPower, p.NithyaYogaPower, p.KaranaPower });
            // The graph's first draw asks for "Multipurpose": general purpose.
            Assert.Equal(m.GetPanchangaPower(noon, "General purpose"), m.GetPanchangaPower(noon, "Multipurpose"));
        }

        [Fact]
        public void MatchOfAChartWithItself()
        {
            MatchNeedFlags flags = new MatchNeedFlags { StarMatch = true, Papasamya = true, RasiBased = true, DasaMatch = true };
            Astrology.Match match = new Astrology.Match(Chart(Birth, false), Chart(Birth, true), flags);
            // Same star (Krittika, a female yoni) and sign: rasi, lord, gana and vedha Good, yoni
            // Average, the rest Bad: (2+2+2+2+1) / 2 = 4, Average.
            Assert.Equal(new[] { Results.Good, Results.Good, Results.Bad, Results.Good, Results.Average, Results.Bad, Results.Bad, Results.Bad, Results.Bad, Results.Good },
                Array.ConvertAll(match.StarMatch.StarMatchList, e => e.MatchResult));
            Assert.Equal(4, match.StarMatch.Total);
            // Equal papa, no Kuja dosha; the same dasas start together.
            Assert.Equal(new[] { Results.Average, Results.Good, Results.VeryGood, Results.Bad, Results.Bad }, new[] { match.StarMatch.Result,
                match.PapaSamya.ResultPapa, match.PapaSamya.ResultKuja, match.DasaMatch.DasaOverlapResult, match.DasaMatch.EqualDasaResult });
            foreach (object result in new object[] { match.StarMatch, match.StarMatch.StarMatchList[9], match.PapaSamya, match.DasaMatch })
                Filled(result);
            Assert.Equal(5, match.FinalResult.ResultList.Count);
            Assert.Equal(Results.Average, match.FinalResult.FinalResult);
            Assert.Equal(Head("MatPapa30"), match.FinalResult.FinalResultStr);
        }

        [Fact]
        public void MatchVerdictBadOverridesAndSkippedChecksCountGood()
        {
            // The bride's papa (5.25, born 2023) above the groom's (4.50) is Bad, whatever else.
            Astrology.Match match = new Astrology.Match(Chart(new DateTime(2023, 7, 1, 6, 30, 0), false), Chart(Birth, true), new MatchNeedFlags { StarMatch = true, Papasamya = true, RasiBased = true, DasaMatch = true });
            Assert.Equal(-0.75f, match.PapaSamya.Difference);
            Assert.Equal(Head("MatPapa23"), match.PapaSamya.ResultPapaStr);
            Assert.Equal(Results.Bad, match.FinalResult.FinalResult);
            Assert.Equal(Head("MatPapa29"), match.FinalResult.FinalResultStr);
            Horoscope h = Chart(Birth, false);
            match = new Astrology.Match(h, h, new MatchNeedFlags());
            Assert.Empty(match.FinalResult.ResultList);
            Assert.Equal(Head("MatPapa28"), match.FinalResult.FinalResultStr);
        }

        // Takes the rows a job wrote, leaving the table empty for the other tests.
        static List<DataRow> Rows(string table)
        {
            DataTable rows = new DataTable();
            new SQLiteDataAdapter("SELECT * FROM " + table, Miscellaneous.GetSQLiteCustomerURI()).Fill(rows);
            SqlData.TruncateTableLite(Miscellaneous.GetSQLiteCustomerURI(), table);
            return new List<DataRow>(rows.Select());
        }

        [Fact]
        public void RasiTurnWritesTheSignChangesOfEveryBody()
        {
            new RasiTurn(new RasiTurnDataIn { FromTime = new DateTime(2024, 4, 12), ToTime = new DateTime(2024, 4, 14), LatLonStr1 = Trivandrum, Language = "ENG",
                isLagnam = true, isSun = true, isMoon = true, isMars = true, isMercury = true, isJupiter = true, isVenus = true, isSaturn = true, isRahu = true, isKethu = true });
            Func<DateTime, double>[] bodies = { Plan.Lagnam, Plan.Sun, t => Moon(t, 0), Plan.Mars, Plan.Mercury, Plan.Jupitar, Plan.Venus, Plan.Saturn, t => Moon(t, 1), t => Moon(t, 2) };
            List<DataRow> rows = Rows("RasiTurn");
            for (int b = 0; b < 10; b++)
            {
                List<DataRow> turns = rows.FindAll(r => (string)r[0] == Head("PL" + b));
                Assert.NotEmpty(turns);
                // The last second in the old sign, then the first in the new one.
                foreach (DataRow r in turns)
                {
                    DateTime t = (DateTime)r[3];
                    Assert.Equal(Head("RASI" + (Sign(bodies[b](t)) + 1)), r[1]);
                    Assert.Equal(Head("RASI" + (Sign(bodies[b](t.AddSeconds(1))) + 1)), r[2]);
                }
            }
            // The ascendant: about 12 a day, the last one past ToTime.
            Assert.InRange(rows.FindAll(r => (string)r[0] == Head("PL0")).Count, 24, 26);
        }

        [Fact]
        public void YearlyPanchangaWritesOneRowADay()
        {
            new YearlyPanchanga(new PanchangaDataIn { FromTime = new DateTime(2024, 4, 7, 9, 0, 0), ToTime = new DateTime(2024, 4, 9, 9, 0, 0), LatLonStr1 = Trivandrum, Language = "ENG",
                isRahuKal = true, isStar = true, isThithi = true, isNithyaYoga = true, isKarana = true, isGulika = true });
            List<DataRow> rows = Rows("Panchanga");
            Assert.Equal(3, rows.Count);
            for (int d = 0; d < 3; d++)
            {
                Assert.Equal(new DateTime(2024, 4, 7 + d, 12, 0, 0), rows[d][0]);
                foreach (string part in ((string)rows[d][1]).Split('|'))
                    Assert.DoesNotMatch("^ *$|, *,", part);
                string[] parts = ((string)rows[d][2]).Split('|');
                Assert.Equal(4, parts.Length);
                Assert.Equal(9, ((string)rows[d][3]).Split('|').Length);
                // The star and the thithi end at the minute printed.
                for (int k = 0; k < 2; k++)
                {
                    DateTime end = DateTime.ParseExact(Regex.Match(parts[k], @"\d\d-\w{3}, \d\d:\d\d [AP]M").Value + " 2024", "dd-MMM, hh:mm tt yyyy", null);
                    Panchaga before = Plan.Panchanga(Plan.Sun(end.AddMinutes(-1)), Moon(end.AddMinutes(-1), 0)), after = Plan.Panchanga(Plan.Sun(end), Moon(end, 0));
                    Assert.Equal(k == 0 ? (before.Star + 1) % 27 : (before.Thithi + 1) % 30, k == 0 ? after.Star : after.Thithi);
                }
            }
        }
    }
}
