/*
 * Tests the Planets calculator, holding its longitudes to dated 2023–2024 sky events and then its
 * calendar, panchanga, house, upagraha, ashtakavarga, angle and sign rules to fixed expected
 * values. Two calculators share the Lahiri ayanamsa: P sits at the zero-longitude UTC place and K
 * at Trivandrum in IST, so the same DateTime means a different instant for each. The helpers Moon
 * and Thithi wrap MoonRahuKethu and Panchanga so tests can ask for one value.
 */
using System;
using Astrology;
using Xunit;

namespace PROPHET2024.Tests
{
    /// <summary>
    /// The astronomical calculator against dated events of 2023-2024, and the calendar, panchanga
    /// and chart rules built on it. Times are UT at the UTC place, IST at Trivandrum.
    /// </summary>
    public class PlanetsTests
    {
        static readonly LatLonLoc Utc = new LatLonLoc("0:0 N", "0:0 E", "+0:00, UTC", "-", "-");
        static readonly LatLonLoc Trivandrum = new LatLonLoc("8:31 N", "77:0 E", "+5:30, Indian Time", "KERALA", "TRIVANDRUM");
        readonly Planets P = new Planets(Utc, Ayanamsa.Lahiri);
        readonly Planets K = new Planets(Trivandrum, Ayanamsa.Lahiri);

        /// <summary>
        /// MoonRahuKethu returns the Moon's longitude and hands the nodes back through out
        /// parameters, which this helper discards.
        /// </summary>
        double Moon(Planets p, DateTime t)
        {
            double r, k;
            return p.MoonRahuKethu(t, out r, out k);
        }

        int Thithi(DateTime t)
        {
            // Always reads the UTC calculator P, so t is taken as UT.
            return P.Panchanga(P.Sun(t), Moon(P, t)).Thithi;
        }

        [Fact]
        public void SunAndMoonMeetTheDatedEventsOf2024()
        {
            DateTime equinox = new DateTime(2024, 3, 20, 3, 6, 0), newMoon = new DateTime(2024, 4, 8, 18, 21, 0), fullMoon = new DateTime(2024, 1, 25, 17, 54, 0);
            // Adding the ayanamsa back turns the sidereal Sun into a tropical one, which is 0 at
            // the equinox; 0.002° is about three minutes of the Sun's motion.
            Assert.True(Planets.Distance(P.Sun(equinox) + P.Aynamsa(equinox), 0) < 0.002);
            // The Moon gains about 0.5° an hour on the Sun, so 0.02° allows roughly two and a half
            // minutes of timing error.
            Assert.True(Planets.Distance(Moon(P, newMoon), P.Sun(newMoon)) < 0.02);
            Assert.True(Planets.Distance(Moon(P, fullMoon), P.Sun(fullMoon) + 180) < 0.02);
            // Thithis count from 0 in 12° steps of Moon minus Sun; 15 minutes is only about 0.125°
            // of elongation, so 29 must turn into 0 across the new moon.
            Assert.Equal(29, Thithi(newMoon.AddMinutes(-15)));
            Assert.Equal(0, Thithi(newMoon.AddMinutes(15)));
        }

        [Fact]
        public void JupiterStandsStillInTaurusAtTheEndOf2023()
        {
            DateTime t = new DateTime(2023, 12, 31);
            // Tropical 35°34′ is Taurus; the two checks below show retrograde motion before the
            // station and direct motion after it.
            Assert.True(Planets.Distance(P.Jupitar(t) + P.Aynamsa(t), 35 + 34 / 60.0) < 0.1);
            Assert.True(Math.Abs(P.Jupitar(t) - P.Jupitar(t.AddDays(-1))) < 0.005);
            Assert.True(P.Jupitar(t.AddDays(-10)) < P.Jupitar(t.AddDays(-20)));
            Assert.True(P.Jupitar(t.AddDays(20)) > P.Jupitar(t.AddDays(10)));
        }

        [Fact]
        public void TheChosenAyanamsaIsTakenOffEveryLongitude()
        {
            DateTime t = new DateTime(2024, 1, 1);
            Planets kp = new Planets(Utc, Ayanamsa.KpNew);
            double lahiri = P.Aynamsa(t);
            // Lahiri on 1 January 2024 must fall between 24°10.5′ and 24°12′.
            Assert.InRange(lahiri, 24 + 10.5 / 60, 24 + 12 / 60.0);
            Assert.InRange(lahiri - kp.Aynamsa(t), 2 / 60.0, 10 / 60.0);
            // Sidereal longitude is tropical minus ayanamsa, so a smaller ayanamsa raises every
            // longitude by exactly the difference.
            Assert.Equal(lahiri - kp.Aynamsa(t), kp.Saturn(t) - P.Saturn(t), 9);
            Assert.Equal(lahiri, new Planets(Utc, Ayanamsa.LahiriCT).Aynamsa(t), 12);
        }

        [Fact]
        public void LongitudesStayInRangeAndTheMeanNodesOppose2022To2300()
        {
            double previous = -1;
            // The 97.3-day step gives about 1,040 samples up to 2300, and its fractional part
            // moves each sample to a different time of day.
            for (DateTime t = new DateTime(2022, 1, 1); t.Year < 2300; t = t.AddDays(97.3))
            {
                double rahu, ketu;
                double[] all = { P.Sun(t), P.MoonRahuKethu(t, out rahu, out ketu), rahu, ketu, P.Mercury(t), P.Venus(t), P.Mars(t), P.Jupitar(t), P.Saturn(t), P.Uranas(t), P.Neptune(t), P.Pluto(t), P.Lagnam(t) };
                foreach (double x in all)
                    Assert.True(x >= 0 && x < 360, x + " at " + t);
                Assert.Equal(180, Planets.Distance(rahu, ketu), 9);
                if (previous >= 0)
                    Assert.InRange(Planets.NormalizeDegree(rahu - previous), 354, 356);
                previous = rahu;
            }
        }

        [Fact]
        public void SunRisesAndSetsOnTheCivilDateOfTheArgument()
        {
            // At 23:30 on 21 June the sunrise and sunset must still be that same day's, not the
            // next morning's.
            DateTime t = new DateTime(2024, 6, 21, 23, 30, 0);
            Assert.InRange(K.SunRise(t), new DateTime(2024, 6, 21, 6, 4, 0), new DateTime(2024, 6, 21, 6, 7, 0));
            Assert.InRange(K.SunSet(t), new DateTime(2024, 6, 21, 18, 41, 0), new DateTime(2024, 6, 21, 18, 44, 0));
        }

        [Theory]
        [InlineData(10, 100, 7, 3, 7, 2, 8, 30, 2, 1)]
        [InlineData(350, 30, 2, 2, 3, 1, 1, 15, 0, 0)]
        [InlineData(300, 250, 18, 4, 25, 2, 14, 45, 0, 1)]
        public void PanchangaOfTwoLongitudes(double sun, double moon, int star, int pada, int thithi, int karanam, int yoga, int starNazika, int ganam, int yoni)
        {
            // For the first row, the Moon at 100° is 7.5 star-widths of 13°20′, giving star 7,
            // pada 3 from the half-way point and star nazika 30 (0.5 × 60). The elongation of 90°
            // gives thithi 7, and the sum of 110° gives yoga 8.
            Panchaga p = P.Panchanga(sun, moon);
            Assert.Equal(new[] { star, pada, thithi, karanam, yoga, starNazika, ganam, yoni }, new[] { p.Star, p.StarPada, p.Thithi, p.Karanam, p.NithayYoga, p.StarNazika, p.Ganam, p.Yoni });
        }

        [Fact]
        public void KeralaDatesAndTheirInverse()
        {
            // Chingam 1, 1200 (a Saturday); the day before ends Karkidakam 1199 with 32 days;
            // Vishu (Medam 1); before sunrise the night of 1 January 2024 (a Monday); Kanni 1 after
            // a 32-day Chingam.
            DateTime[] times = { new DateTime(2024, 8, 17, 10, 0, 0), new DateTime(2024, 8, 16, 10, 0, 0), new DateTime(2024, 4, 14, 10, 0, 0), new DateTime(2024, 1, 2, 5, 0, 0), new DateTime(2023, 9, 18, 10, 0, 0) };
            // Columns are year, month, date and weekday. The weekdays run 0 for Sunday to 6 for
            // Saturday, and months count from 1 at Chingam, so Medam is 9 and Kanni is 2.
            int[,] expected = { { 1200, 1, 1, 6 }, { 1199, 12, 32, 5 }, { 1199, 9, 1, 0 }, { 1199, 5, 16, 1 }, { 1199, 2, 1, 1 } };
            for (int i = 0; i < times.Length; i++)
            {
                MalDateTime m = K.EngDateToMalayalam(times[i]);
                Assert.Equal(new[] { expected[i, 0], expected[i, 1], expected[i, 2], expected[i, 3] }, new[] { m.Year, m.Month, m.Date, m.Week });
                // Only 5:00 on 2 January falls before sunrise, so only that date is flagged as
                // after sunset and keeps Monday.
                Assert.Equal(i == 3, m.AfterSunSet);
                // Converting back must land at the input or up to 24 seconds before it.
                Assert.InRange((times[i] - K.MalToEngDateTime(m)).TotalSeconds, 0, 24);
            }
            MalDateTime d = K.EngDateToMalayalam(new DateTime(2024, 1, 1, 12, 0, 0));
            Assert.Equal("1945 10 11", d.SakaDate);
            Assert.Equal(1871845, d.Kalidhinam);
        }

        [Fact]
        public void HousesUpagrahasAndAshtakavargaOfAChart()
        {
            DateTime t = new DateTime(2024, 3, 20, 8, 36, 0), start;
            // Each row holds a bhava's start, middle and end; the first middle is the lagna and
            // each end is the next start, with house 12 wrapping to house 1.
            double[,] b = K.Mid12Bhavas(t);
            Assert.Equal(K.Lagnam(t), b[0, 1], 9);
            for (int j = 0; j < 12; j++)
                Assert.Equal(b[j, 2], b[(j + 1) % 12, 0], 9);
            // A Wednesday: the day parts run Mercury, Jupiter, Venus, Saturn ...; the night before
            // sunrise is Tuesday's, whose first part is Saturn's.
            int part;
            double gulika = K.Satellites(t, (int)Satellite.Gulika, out start, out part);
            DateTime rise = K.SunRise(t);
            Assert.Equal(4, part);
            // Part 4 of the day begins three eighths of the daylight after sunrise, to within a
            // second.
            Assert.InRange((start - rise).TotalSeconds - (K.SunSet(t) - rise).TotalSeconds * 3 / 8, -1, 1);
            // Gulika's longitude is the lagna rising at the start of its part.
            Assert.Equal(K.Lagnam(start), gulika, 9);
            // At 4:00 the time is still in the night after the previous sunset, so part 1 starts
            // at yesterday's sunset.
            K.Satellites(t.Date.AddHours(4), (int)Satellite.Gulika, out start, out part);
            Assert.Equal(1, part);
            Assert.Equal(K.SunSet(t).AddDays(-1), start);
            int[,] a = K.AshtaVargam(t);
            // Column 12 holds row totals for the seven planets, and the eighth row holds the total
            // over all of them: 48+49+39+54+56+52+39 = 337.
            int[] totals = { 48, 49, 39, 54, 56, 52, 39, 337 };
            for (int i = 0; i < 8; i++)
                Assert.Equal(totals[i], a[i, 12]);
        }

        [Fact]
        public void AngleHelpersHandleWrapAndOutOfRangeInput()
        {
            Assert.Equal(330, Planets.NormalizeDegree(-30), 9);
            // 29000 is 80 × 360 + 200.
            Assert.Equal(200, Planets.NormalizeDegree(29000), 9);
            // A tiny negative value must not round up to 360.
            Assert.True(Planets.NormalizeDegree(-1e-15) < 360);
            Assert.Equal(20, Planets.Distance(10, 350), 9);
            Assert.True(Planets.IsInnerPosition(5, 350, 20));
            // The bounds 700 and 730 normalize to 340 and 10, so the arc wraps through 0 and
            // contains 355.
            Assert.True(Planets.IsInnerPosition(355, 700, 730));
            Assert.False(Planets.IsInnerPosition(100, -15, 15));
            // Passing true gives two-digit degrees with seconds.
            Assert.Equal("05\u00B030'00\"", Planets.DegreeToString(5.5, true));
            Assert.StartsWith("125\u00B015'", Planets.DegreeToString(125.25, false));
        }

        [Fact]
        public void SignRulesOfDignityAspectAndDivision()
        {
            Assert.Equal(PlnStrength.Ucham, Planets.PositionalStrength(10, PlanetsID.Sun));
            Assert.Equal(PlnStrength.Neecham, Planets.PositionalStrength(190, PlanetsID.Sun));
            Assert.Equal(PlnStrength.MoolaTrikana, Planets.PositionalStrength(35, PlanetsID.Moon));
            Assert.Equal(PlnStrength.SwaShethram, Planets.PositionalStrength(175, PlanetsID.Mercury));
            Assert.Equal(PlnStrength.NA, Planets.PositionalStrength(100, PlanetsID.Venus));
            // Mars in house 1 reaches house 8 but not house 9.
            Assert.True(Planets.IsHaveAspect(PlanetsID.Mars, 1, 8));
            Assert.False(Planets.IsHaveAspect(PlanetsID.Mars, 1, 9));
            Assert.True(Planets.IsHaveAspect(PlanetsID.Jupiter, 10, 2));
            Assert.True(Planets.IsHaveAspect(PlanetsID.Saturn, 12, 9));
            Assert.False(Planets.IsHaveAspect(PlanetsID.Sun, 3, 3));
            Assert.Equal(1, Planets.GetKingPlanetofRasi(5));
            // Cancer 10 deg: rasi 4, Moon's hora, Scorpio drekkana, Pisces saptamsa, Libra navamsa,
            // Gemini dasamsa, Scorpio dwadasamsa, Virgo shodasamsa, Mercury's trimsamsa.
            Assert.Equal(new[] { 4, 2, 8, 12, 7, 3, 8, 6, 4 }, Planets.SpthaVargaOfAPlanet(100));
            Assert.True(Planets.IsAkamNaal(1, 20));
            Assert.False(Planets.IsAkamNaal(20, 0));
            int half;
            Assert.Equal(3, Planets.Agadithya(0, 185, out half));
            Assert.Equal(2, half);
        }

        [Fact]
        public void RahuKalamIsTheWeekdaysEighthOfDaytime()
        {
            DateTime rise = new DateTime(2024, 3, 20, 6, 0, 0), set = rise.AddHours(12);
            // With 12 hours of daylight each eighth is 1.5 hours, and this Wednesday's Rahu Kalam
            // is 12:00 to 13:30.
            Assert.Equal("?" + rise.AddHours(6).ToString("hh:mm:ss tt") + " To " + rise.AddHours(7.5).ToString("hh:mm:ss tt"), Planets.GetRahuKalam(rise, rise, set));
            // Four days later is a Sunday, whose Rahu Kalam starts 10.5 hours after the given
            // rise.
            Assert.StartsWith(rise.AddHours(10.5).ToString("hh:mm:ss tt"), Planets.GetRahuKalamYearly(rise.AddDays(4), rise, set));
        }
    }
}
