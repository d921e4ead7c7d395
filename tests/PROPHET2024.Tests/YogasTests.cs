using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Globalization;
using System.Linq;
using Astrology;
using Xunit;

namespace PROPHET2024.Tests
{
    public class YogasTests
    {
        public YogasTests()
        {
            TestData.Use();
        }

        static HoroscopeInData Birth(string time)
        {
            return new HoroscopeInData
            {
                Name = "Test", Sex = true, Language = "ENG",
                BirTime = DateTime.ParseExact(time, "yyyy-MM-dd HH:mm", CultureInfo.InvariantCulture),
                Location = new LatLonStr { Latitude = "8:31 N", Longitude = "77:0 E", TimeZone = "+5:30, Indian Time", State = "", Place = "TRIVANDRUM, KERALA" }
            };
        }

        static int[] Ids(ArrayList list)
        {
            return list.Cast<YogaIdName>().Select(y => y.YogaID).ToArray();
        }

        // Signs: Lagna Capricorn; Sun, Moon, Mars, Mercury Sagittarius; Jupiter Aries; Venus Scorpio;
        // Saturn Aquarius; Rahu Pisces. Mars and Jupiter exchange signs; Saturn (the lagna lord)
        // is in its own sign; Venus alone is 12th from the Moon and the Sun.
        [Fact]
        public void ListsEveryYogaAndThoseThatHoldForABirth()
        {
            Yogas yogas = new Yogas(Birth("2024-01-11 07:33"));
            Assert.Equal(Enumerable.Range(1, 25), Ids(yogas.AllYogaList));
            Assert.Equal("Gajakesari", ((YogaIdName)yogas.AllYogaList[0]).YogaName);
            Assert.Equal(new[] { 2, 8, 10, 14, 19, 21, 25 }, Ids(yogas.AllApplicableYogaList));
            // Papa Kartari (25) holds but is not beneficial.
            Assert.Equal(new[] { 2, 8, 10, 14, 19, 21 }, Ids(yogas.AllApplicableBenificialYogaList));
        }

        // Each chart's signs (L Sun Mo Ma Me Ju Ve Sa Ra Ke, 1 = Aries) were checked by hand
        // against every Condition; over the five charts each yoga holds at least once and fails
        // at least once.
        [Theory]
        [InlineData("2023-05-24 18:43", new[] { 1, 7, 8, 10, 15, 17, 20, 22 })]    // 8 2 4 4 1 1 3 11 1 7
        [InlineData("2023-03-06 02:18", new[] { 2, 5, 6, 12, 13, 16 })]            // 9 11 5 2 11 12 12 11 1 7
        [InlineData("2023-12-12 05:53", new[] { 3, 7, 8, 11, 15, 18, 19, 24 })]    // 8 8 8 8 9 1 7 11 12 6
        [InlineData("2026-07-12 05:21", new[] { 2, 4, 8, 9, 15, 19, 23 })]         // 3 3 2 2 3 4 5 12 11 5
        public void RulesHoldExactlyAsTheirConditionsSay(string time, int[] expected)
        {
            Assert.Equal(expected, Ids(new Yogas(Birth(time)).AllApplicableYogaList));
        }

        // The reports read these keys one by one (a missing one prints nothing), in any of the six
        // languages; the database editor saves through SQLiteCommandBuilder, which needs a key.
        [Fact]
        public void PredictionTablesHoldEveryKeyInEveryLanguage()
        {
            Func<string, int, int, IEnumerable<string>> range = (p, from, to) => Enumerable.Range(from, to - from + 1).Select(i => p + i);
            string[] gen = new[] { "SevenHalf", "Kandakan", "Ashtama" }.Concat(range("Leg", 1, 12)).Concat(range("Nak", 1, 27))
                .Concat(range("Nak", 1, 27).SelectMany(n => range(n + ",", 1, 4))).Concat(range("TiTi", 1, 30))
                .Concat(range("Kar", 1, 11)).Concat(range("Yog", 1, 27)).Concat(range("Day", 1, 7)).ToArray();
            string[] rasi = new[] { "1_0_", "1_2_", "1_3_", "1_4_", "4_0_", "2_0_", "0_0_", "7_0_", "3_0_", "12_0_", "6_0_", "5_0_" }
                .SelectMany(f => range(f, 1, 12)).ToArray();
            string[] dasa = range("", 0, 8).SelectMany(n => new[] { n + "__0" }.Concat(range(n + "_", 0, 8))).ToArray();
            var tables = new[]
            {
                Tuple.Create("GenPhalM", "KeyID", "Phal", gen), Tuple.Create("GenPhalF", "KeyID", "Phal", gen),
                Tuple.Create("RasiPhalM", "Pl_Di_Bh", "Detl", rasi), Tuple.Create("RasiPhalF", "Pl_Di_Bh", "Detl", rasi),
                Tuple.Create("DhasaPhal10", "DA_AP", "Phal", dasa), Tuple.Create("DhasaPhal20", "DA_AP", "Phal", dasa),
                Tuple.Create("MahaYogas", "YogaID", "Name", range("", 1, 25).ToArray())
            };
            using (SQLiteConnection conn = new SQLiteConnection(Miscellaneous.GetSQLiteProphetURI()))
            {
                conn.Open();
                foreach (var t in tables)
                {
                    SQLiteDataAdapter adapter = new SQLiteDataAdapter("SELECT * FROM " + t.Item1, conn);
                    Assert.NotNull(new SQLiteCommandBuilder(adapter).GetUpdateCommand());
                    var rows = new System.Data.DataTable();
                    adapter.Fill(rows);
                    Assert.Equal(t.Item4.OrderBy(k => k), rows.Rows.Cast<System.Data.DataRow>().Select(r => Convert.ToString(r[t.Item2])).OrderBy(k => k));
                    foreach (System.Data.DataRow row in rows.Rows)
                        foreach (string lang in new[] { "ENG", "MAL", "HIN", "TLG", "KAN", "TML" })
                        {
                            Assert.NotEqual("", Convert.ToString(row[t.Item3 + lang]));
                            if (t.Item1.EndsWith("F"))
                                Assert.DoesNotMatch(@"\b(he|his|him)\b", Convert.ToString(row[t.Item3 + lang]));
                        }
                }
            }
        }
    }
}
