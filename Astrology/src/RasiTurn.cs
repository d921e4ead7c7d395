/*
 * Finds the moments at which the lagnam, the sun, the moon, five planets, rahu and kethu pass from
 * one 30-degree sign to another over a time range, and stores them in the RasiTurn table of the
 * customer database. All work runs in the constructor. It loads sign and planet names for the
 * chosen language, empties the table, and builds a Lahiri-based Planets for the location. Then,
 * for each flag that is set, it runs the matching Fill method and inserts that list under the
 * body's name. Each Fill method walks forward from FromTime: its Get search lands on the last
 * second before the sign changes, the from-sign and to-sign names are recorded, and the walk skips
 * ahead by a fixed step until it passes ToTime. Each Get search narrows the time in stages of days
 * (hours for the lagnam), hours, minutes and seconds.
 */
using System;
using System.Collections.Generic;

namespace Astrology
{
    /// <summary>
    /// Has no public methods; constructing an instance performs the whole computation and leaves
    /// the results in the customer database.
    /// </summary>
    public class RasiTurn
    {
        //Input
        private string ProphetConnString;
        private string CustomerConnString;
        private string Language;
        private Planets Plan;
        public LatLonLoc Location;
        private List<string> RasiStr;
        private List<string> PlanetNameStr;
        /// <summary>
        /// The name lists must be loaded before any Fill method runs, since every Fill indexes
        /// RasiStr. PlanetNameStr positions 0 to 9 serve as the labels for lagnam, sun, moon, mars,
        /// mercury, jupiter, venus, saturn, rahu and kethu, in the order of the inserts below.
        /// </summary>
        public RasiTurn(RasiTurnDataIn rasiTurnDataIn)
        {
            //Source
            Language = rasiTurnDataIn.Language;
            ProphetConnString = Miscellaneous.GetSQLiteProphetURI();
            // Fill methods index this list with (int)(longitude / 30), so a longitude of 75.4
            // degrees reads entry 2.
            RasiStr = SqlData.GetSqlDataGroupLite(ProphetConnString, "HeadStrings", "HED" + Language, "IdStr", "RASI", 1, 12);
            PlanetNameStr = SqlData.GetSqlDataGroupLite(ProphetConnString, "HeadStrings", "HED" + Language, "IdStr", "PL", 0, 13);
            //Result
            CustomerConnString = Miscellaneous.GetSQLiteCustomerURI();
            // The table is emptied before any insert, so after construction it holds only the
            // turns of this request.
            SqlData.TruncateTableLite(CustomerConnString, "RasiTurn");
            LatLonLoc Location1 = new LatLonLoc(rasiTurnDataIn.LatLonStr1);
            Plan = new Planets(Location1, Ayanamsa.Lahiri);
            // Each selected body adds its own rows; an unselected body runs no search at all.
            if (rasiTurnDataIn.isLagnam) SqlData.InsertInRasiTurnListLite(CustomerConnString, FillLagnamRiseSet(rasiTurnDataIn.FromTime, rasiTurnDataIn.ToTime), PlanetNameStr[0]);
            if (rasiTurnDataIn.isSun) SqlData.InsertInRasiTurnListLite(CustomerConnString, FillSunRiseSet(rasiTurnDataIn.FromTime, rasiTurnDataIn.ToTime), PlanetNameStr[1]);
            if (rasiTurnDataIn.isMoon) SqlData.InsertInRasiTurnListLite(CustomerConnString, FillMoonRiseSet(rasiTurnDataIn.FromTime, rasiTurnDataIn.ToTime), PlanetNameStr[2]);
            if (rasiTurnDataIn.isMars) SqlData.InsertInRasiTurnListLite(CustomerConnString, FillMarsRiseSet(rasiTurnDataIn.FromTime, rasiTurnDataIn.ToTime), PlanetNameStr[3]);
            if (rasiTurnDataIn.isMercury) SqlData.InsertInRasiTurnListLite(CustomerConnString, FillMercuryRiseSet(rasiTurnDataIn.FromTime, rasiTurnDataIn.ToTime), PlanetNameStr[4]);
            if (rasiTurnDataIn.isJupiter) SqlData.InsertInRasiTurnListLite(CustomerConnString, FillJupitarRiseSet(rasiTurnDataIn.FromTime, rasiTurnDataIn.ToTime), PlanetNameStr[5]);
            if (rasiTurnDataIn.isVenus) SqlData.InsertInRasiTurnListLite(CustomerConnString, FillVenusRiseSet(rasiTurnDataIn.FromTime, rasiTurnDataIn.ToTime), PlanetNameStr[6]);
            if (rasiTurnDataIn.isSaturn) SqlData.InsertInRasiTurnListLite(CustomerConnString, FillSaturnRiseSet(rasiTurnDataIn.FromTime, rasiTurnDataIn.ToTime), PlanetNameStr[7]);
            if (rasiTurnDataIn.isRahu) SqlData.InsertInRasiTurnListLite(CustomerConnString, FillRahuRiseSet(rasiTurnDataIn.FromTime, rasiTurnDataIn.ToTime), PlanetNameStr[8]);
            if (rasiTurnDataIn.isKethu) SqlData.InsertInRasiTurnListLite(CustomerConnString, FillKethuRiseSet(rasiTurnDataIn.FromTime, rasiTurnDataIn.ToTime), PlanetNameStr[9]);
        }
        /// <summary>
        /// turnTime comes from GetRahuRiseSet, while the sign names on both sides of each turn are
        /// read from dKethu.
        /// </summary>
        private List<rasiTurn> FillKethuRiseSet(DateTime FromTime, DateTime ToTime)
        {
            Plan.MoonRahuKethu(FromTime, out double dRahu, out double dKethu);
            List<rasiTurn> rasiTurns = new List<rasiTurn>();
            rasiTurn rasiTurn = new rasiTurn();
            rasiTurn.rasiNameTo = RasiStr[(int)(dKethu / 30)];
            // Each pass carries the previous to-sign over as the from-sign, searches for the next
            // turn, then jumps a day past it and reads the sign there as the to-sign. Because
            // FromTime is reassigned to the turn time, the next search begins after this turn
            // rather than at the original start.
            do
            {
                rasiTurn.rasiNameFrom = rasiTurn.rasiNameTo;
                FromTime = rasiTurn.turnTime = GetRahuRiseSet(FromTime);
                // Without this jump the next search would start on the last second of the old sign
                // and find the same turn again, so the loop would never advance.
                FromTime = FromTime.AddDays(1);
                Plan.MoonRahuKethu(FromTime, out dRahu, out dKethu);
                rasiTurn.rasiNameTo = RasiStr[(int)(dKethu / 30)];
                rasiTurns.Add(rasiTurn);
            } while (FromTime <= ToTime);
            return rasiTurns;
        }
        /// <summary>
        /// Same walk as the kethu list, but the sign names on both sides of each turn are read from
        /// rahu.
        /// </summary>
        private List<rasiTurn> FillRahuRiseSet(DateTime FromTime, DateTime ToTime)
        {
            // The starting sign here is taken from dRahu, matching the value that GetRahuRiseSet
            // tracks.
            Plan.MoonRahuKethu(FromTime, out double dRahu, out double dKethu);
            List<rasiTurn> rasiTurns = new List<rasiTurn>();
            rasiTurn rasiTurn = new rasiTurn();
            rasiTurn.rasiNameTo = RasiStr[(int)(dRahu / 30)];
            do
            {
                rasiTurn.rasiNameFrom = rasiTurn.rasiNameTo;
                FromTime = rasiTurn.turnTime = GetRahuRiseSet(FromTime);
                FromTime = FromTime.AddDays(1);
                Plan.MoonRahuKethu(FromTime, out dRahu, out dKethu);
                rasiTurn.rasiNameTo = RasiStr[(int)(dRahu / 30)];
                rasiTurns.Add(rasiTurn);
            } while (FromTime <= ToTime);
            return rasiTurns;
        }
        /// <summary>
        /// The lagnam changes sign within hours, so after each turn the walk moves one hour ahead
        /// instead of a day.
        /// </summary>
        private List<rasiTurn> FillLagnamRiseSet(DateTime FromTime, DateTime ToTime)
        {
            List<rasiTurn> rasiTurns = new List<rasiTurn>();
            rasiTurn rasiTurn = new rasiTurn();
            rasiTurn.rasiNameTo = RasiStr[(int)(Plan.Lagnam(FromTime) / 30)];
            do
            {
                rasiTurn.rasiNameFrom = rasiTurn.rasiNameTo;
                FromTime = rasiTurn.turnTime = GetLagnamRiseSet(FromTime);
                // Example: a turn found at 06:41:13 sends the next search from 07:41:13, and the
                // sign read there becomes rasiNameTo.
                FromTime = FromTime.AddHours(1);
                rasiTurn.rasiNameTo = RasiStr[(int)(Plan.Lagnam(FromTime) / 30)];
                rasiTurns.Add(rasiTurn);
            } while (FromTime <= ToTime);
            return rasiTurns;
        }
        /// <summary>
        /// The Saturn, Venus, Jupitar, Mercury and Mars lists follow this pattern with a one-day
        /// jump after each turn, each using its own planet's longitude and search.
        /// </summary>
        private List<rasiTurn> FillSaturnRiseSet(DateTime FromTime, DateTime ToTime)
        {
            List<rasiTurn> rasiTurns = new List<rasiTurn>();
            rasiTurn rasiTurn = new rasiTurn();
            rasiTurn.rasiNameTo = RasiStr[(int)(Plan.Saturn(FromTime) / 30)];
            do
            {
                rasiTurn.rasiNameFrom = rasiTurn.rasiNameTo;
                FromTime = rasiTurn.turnTime = GetSaturnRiseSet(FromTime);
                FromTime = FromTime.AddDays(1);
                rasiTurn.rasiNameTo = RasiStr[(int)(Plan.Saturn(FromTime) / 30)];
                rasiTurns.Add(rasiTurn);
            } while (FromTime <= ToTime);
            return rasiTurns;
        }
        private List<rasiTurn> FillVenusRiseSet(DateTime FromTime, DateTime ToTime)
        {
            List<rasiTurn> rasiTurns = new List<rasiTurn>();
            rasiTurn rasiTurn = new rasiTurn();
            rasiTurn.rasiNameTo = RasiStr[(int)(Plan.Venus(FromTime) / 30)];
            do
            {
                rasiTurn.rasiNameFrom = rasiTurn.rasiNameTo;
                FromTime = rasiTurn.turnTime = GetVenusRiseSet(FromTime);
                FromTime = FromTime.AddDays(1);
                rasiTurn.rasiNameTo = RasiStr[(int)(Plan.Venus(FromTime) / 30)];
                rasiTurns.Add(rasiTurn);
            } while (FromTime <= ToTime);
            return rasiTurns;
        }
        /// <summary>
        /// Uses Plan.Jupitar both for the sign names and, through GetJupitarRiseSet, for the turn
        /// search.
        /// </summary>
        private List<rasiTurn> FillJupitarRiseSet(DateTime FromTime, DateTime ToTime)
        {
            List<rasiTurn> rasiTurns = new List<rasiTurn>();
            rasiTurn rasiTurn = new rasiTurn();
            rasiTurn.rasiNameTo = RasiStr[(int)(Plan.Jupitar(FromTime) / 30)];
            do
            {
                rasiTurn.rasiNameFrom = rasiTurn.rasiNameTo;
                FromTime = rasiTurn.turnTime = GetJupitarRiseSet(FromTime);
                FromTime = FromTime.AddDays(1);
                rasiTurn.rasiNameTo = RasiStr[(int)(Plan.Jupitar(FromTime) / 30)];
                rasiTurns.Add(rasiTurn);
            } while (FromTime <= ToTime);
            return rasiTurns;
        }
        private List<rasiTurn> FillMercuryRiseSet(DateTime FromTime, DateTime ToTime)
        {
            List<rasiTurn> rasiTurns = new List<rasiTurn>();
            rasiTurn rasiTurn = new rasiTurn();
            rasiTurn.rasiNameTo = RasiStr[(int)(Plan.Mercury(FromTime) / 30)];
            do
            {
                rasiTurn.rasiNameFrom = rasiTurn.rasiNameTo;
                FromTime = rasiTurn.turnTime = GetMercuryRiseSet(FromTime);
                FromTime = FromTime.AddDays(1);
                rasiTurn.rasiNameTo = RasiStr[(int)(Plan.Mercury(FromTime) / 30)];
                rasiTurns.Add(rasiTurn);
            } while (FromTime <= ToTime);
            return rasiTurns;
        }
        private List<rasiTurn> FillMarsRiseSet(DateTime FromTime, DateTime ToTime)
        {
            List<rasiTurn> rasiTurns = new List<rasiTurn>();
            rasiTurn rasiTurn = new rasiTurn();
            rasiTurn.rasiNameTo = RasiStr[(int)(Plan.Mars(FromTime) / 30)];
            do
            {
                rasiTurn.rasiNameFrom = rasiTurn.rasiNameTo;
                FromTime = rasiTurn.turnTime = GetMarsRiseSet(FromTime);
                FromTime = FromTime.AddDays(1);
                rasiTurn.rasiNameTo = RasiStr[(int)(Plan.Mars(FromTime) / 30)];
                rasiTurns.Add(rasiTurn);
            } while (FromTime <= ToTime);
            return rasiTurns;
        }
        /// <summary>
        /// The moon's sign comes from the return value of MoonRahuKethu; the rahu and kethu outputs
        /// are not used here.
        /// </summary>
        private List<rasiTurn> FillMoonRiseSet(DateTime FromTime, DateTime ToTime)
        {
            List<rasiTurn> rasiTurns = new List<rasiTurn>();
            rasiTurn rasiTurn = new rasiTurn();
            rasiTurn.rasiNameTo = RasiStr[(int)(Plan.MoonRahuKethu(FromTime, out double dRahu, out double dKethu) / 30)];
            do
            {
                rasiTurn.rasiNameFrom = rasiTurn.rasiNameTo;
                FromTime = rasiTurn.turnTime = GetMoonRiseSet(FromTime);
                FromTime = FromTime.AddDays(1);
                rasiTurn.rasiNameTo = RasiStr[(int)(Plan.MoonRahuKethu(FromTime, out dRahu, out dKethu) / 30)];
                rasiTurns.Add(rasiTurn);
            } while (FromTime <= ToTime);
            return rasiTurns;
        }
        private List<rasiTurn> FillSunRiseSet(DateTime FromTime, DateTime ToTime)
        {
            List<rasiTurn> rasiTurns = new List<rasiTurn>();
            rasiTurn rasiTurn = new rasiTurn();
            rasiTurn.rasiNameTo = RasiStr[(int)(Plan.Sun(FromTime) / 30)];
            do
            {
                rasiTurn.rasiNameFrom = rasiTurn.rasiNameTo;
                FromTime = rasiTurn.turnTime = GetSunRiseSet(FromTime);
                // The sun spends about a month in each sign, so landing 25 days on keeps the start
                // inside the new sign while cutting the day steps of the next search to a few.
                FromTime = FromTime.AddDays(25);
                rasiTurn.rasiNameTo = RasiStr[(int)(Plan.Sun(FromTime) / 30)];
                rasiTurns.Add(rasiTurn);
            } while (FromTime <= ToTime);
            return rasiTurns;
        }
        /// <summary>
        /// This searches on the Rahu output of MoonRahuKethu. The step sizes match the moon's,
        /// which needs about two days or more per sign.
        /// </summary>
        private DateTime GetRahuRiseSet(DateTime birTime)
        {
            Plan.MoonRahuKethu(birTime, out double dRahu, out double dKethu);
            // Sign numbers run 1 to 12 here, but only equality is tested, so the offset does not
            // change the result. Any change ends a loop, forward or back, so rahu's backward
            // motion is caught the same way as forward motion.
            int iNowRasi = (int)(dRahu / 30d) + 1;
            int iNextRasi = iNowRasi;
            do
            {
                birTime = birTime.AddDays(1);
                Plan.MoonRahuKethu(birTime, out dRahu, out dKethu);
                iNextRasi = (int)(dRahu / 30d) + 1;
            } while (iNowRasi == iNextRasi);
            // Stepping back one day puts birTime inside the old sign again for the hour loop.
            // Without it, the hour loop would start in the new sign and run on to the change after
            // that.
            birTime = birTime.AddDays(-1);
            iNextRasi = iNowRasi;
            do
            {
                birTime = birTime.AddHours(1);
                Plan.MoonRahuKethu(birTime, out dRahu, out dKethu);
                iNextRasi = (int)(dRahu / 30d) + 1;
            } while (iNowRasi == iNextRasi);
            birTime = birTime.AddHours(-1);
            iNextRasi = iNowRasi;
            do
            {
                birTime = birTime.AddMinutes(1);
                Plan.MoonRahuKethu(birTime, out dRahu, out dKethu);
                iNextRasi = (int)(dRahu / 30d) + 1;
            } while (iNowRasi == iNextRasi);
            birTime = birTime.AddMinutes(-1);
            iNextRasi = iNowRasi;
            do
            {
                birTime = birTime.AddSeconds(1);
                Plan.MoonRahuKethu(birTime, out dRahu, out dKethu);
                iNextRasi = (int)(dRahu / 30d) + 1;
            } while (iNowRasi == iNextRasi);
            // The result is the last whole second still in the old sign. Example: if the new sign
            // is reached between 14:07:32 and 14:07:33, 14:07:32 is returned.
            birTime = birTime.AddSeconds(-1);
            iNextRasi = iNowRasi;
            return birTime;
        }
        /// <summary>
        /// Starts at hour resolution because the lagnam goes round all signs in about a day; a
        /// day-sized step could come back to the same sign and miss the change.
        /// </summary>
        private DateTime GetLagnamRiseSet(DateTime birTime)
        {
            // Same narrowing as the other searches, in three stages of hours, minutes and seconds.
            int iNowRasi = (int)(Plan.Lagnam(birTime) / 30d) + 1;
            int iNextRasi = iNowRasi;
            do
            {
                birTime = birTime.AddHours(1);
                iNextRasi = (int)(Plan.Lagnam(birTime) / 30d) + 1;
            } while (iNowRasi == iNextRasi);
            // Backing off one hour restarts the minute loop inside the old sign.
            birTime = birTime.AddHours(-1);
            iNextRasi = iNowRasi;
            do
            {
                birTime = birTime.AddMinutes(1);
                iNextRasi = (int)(Plan.Lagnam(birTime) / 30d) + 1;
            } while (iNowRasi == iNextRasi);
            birTime = birTime.AddMinutes(-1);
            iNextRasi = iNowRasi;
            do
            {
                birTime = birTime.AddSeconds(1);
                iNextRasi = (int)(Plan.Lagnam(birTime) / 30d) + 1;
            } while (iNowRasi == iNextRasi);
            birTime = birTime.AddSeconds(-1);
            iNextRasi = iNowRasi;
            return birTime;
        }
        /// <summary>
        /// Each stage steps until the sign number differs from the starting one, then backs off one
        /// step so the next finer stage starts in the old sign. The work grows with the time left
        /// in the sign, up to about 30 day steps for the sun.
        /// </summary>
        private DateTime GetSunRiseSet(DateTime birTime)
        {
            int iNowRasi = (int)(Plan.Sun(birTime) / 30d) + 1;
            int iNextRasi = iNowRasi;
            do
            {
                birTime = birTime.AddDays(1);
                iNextRasi = (int)(Plan.Sun(birTime) / 30d) + 1;
            } while (iNowRasi == iNextRasi);
            birTime = birTime.AddDays(-1);
            iNextRasi = iNowRasi;
            do
            {
                birTime = birTime.AddHours(1);
                iNextRasi = (int)(Plan.Sun(birTime) / 30d) + 1;
            } while (iNowRasi == iNextRasi);
            birTime = birTime.AddHours(-1);
            iNextRasi = iNowRasi;
            do
            {
                birTime = birTime.AddMinutes(1);
                iNextRasi = (int)(Plan.Sun(birTime) / 30d) + 1;
            } while (iNowRasi == iNextRasi);
            birTime = birTime.AddMinutes(-1);
            iNextRasi = iNowRasi;
            do
            {
                birTime = birTime.AddSeconds(1);
                iNextRasi = (int)(Plan.Sun(birTime) / 30d) + 1;
            } while (iNowRasi == iNextRasi);
            // Example: starting at 10:00, with the new sign first seen at 15:20:46, the day loop
            // overshoots to 10:00 the next day and backs off. The hour loop stops at 16:00 and
            // backs to 15:00, the minute loop stops at 15:21 and backs to 15:20, and the second
            // loop stops at 15:20:46 and returns 15:20:45.
            birTime = birTime.AddSeconds(-1);
            return birTime;
        }
        /// <summary>
        /// Same four-stage search on the moon longitude returned by MoonRahuKethu; the moon changes
        /// sign every two to three days, so the day loop runs only a few steps.
        /// </summary>
        private DateTime GetMoonRiseSet(DateTime birTime)
        {
            int iNowRasi = (int)(Plan.MoonRahuKethu(birTime, out double dRahu, out double dKethu) / 30d) + 1;
            int iNextRasi = iNowRasi;
            do
            {
                birTime = birTime.AddDays(1);
                iNextRasi = (int)(Plan.MoonRahuKethu(birTime, out dRahu, out dKethu) / 30d) + 1;
            } while (iNowRasi == iNextRasi);
            birTime = birTime.AddDays(-1);
            iNextRasi = iNowRasi;
            do
            {
                birTime = birTime.AddHours(1);
                iNextRasi = (int)(Plan.MoonRahuKethu(birTime, out dRahu, out dKethu) / 30d) + 1;
            } while (iNowRasi == iNextRasi);
            birTime = birTime.AddHours(-1);
            iNextRasi = iNowRasi;
            do
            {
                birTime = birTime.AddMinutes(1);
                iNextRasi = (int)(Plan.MoonRahuKethu(birTime, out dRahu, out dKethu) / 30d) + 1;
            } while (iNowRasi == iNextRasi);
            birTime = birTime.AddMinutes(-1);
            iNextRasi = iNowRasi;
            do
            {
                birTime = birTime.AddSeconds(1);
                iNextRasi = (int)(Plan.MoonRahuKethu(birTime, out dRahu, out dKethu) / 30d) + 1;
            } while (iNowRasi == iNextRasi);
            birTime = birTime.AddSeconds(-1);
            iNextRasi = iNowRasi;
            return birTime;
        }
        /// <summary>
        /// Saturn stays in a sign for years, so the day loop here can run for hundreds of steps.
        /// </summary>
        private DateTime GetSaturnRiseSet(DateTime birTime)
        {
            int iNowRasi = (int)(Plan.Saturn(birTime) / 30d) + 1;
            int iNextRasi = iNowRasi;
            do
            {
                birTime = birTime.AddDays(1);
                iNextRasi = (int)(Plan.Saturn(birTime) / 30d) + 1;
            } while (iNowRasi == iNextRasi);
            birTime = birTime.AddDays(-1);
            iNextRasi = iNowRasi;
            do
            {
                birTime = birTime.AddHours(1);
                iNextRasi = (int)(Plan.Saturn(birTime) / 30d) + 1;
            } while (iNowRasi == iNextRasi);
            birTime = birTime.AddHours(-1);
            iNextRasi = iNowRasi;
            do
            {
                birTime = birTime.AddMinutes(1);
                iNextRasi = (int)(Plan.Saturn(birTime) / 30d) + 1;
            } while (iNowRasi == iNextRasi);
            birTime = birTime.AddMinutes(-1);
            iNextRasi = iNowRasi;
            do
            {
                birTime = birTime.AddSeconds(1);
                iNextRasi = (int)(Plan.Saturn(birTime) / 30d) + 1;
            } while (iNowRasi == iNextRasi);
            birTime = birTime.AddSeconds(-1);
            iNextRasi = iNowRasi;
            return birTime;
        }
        /// <summary>
        /// Search on Venus's longitude; the inequality test also ends the search when retrograde
        /// motion takes Venus back into the previous sign.
        /// </summary>
        private DateTime GetVenusRiseSet(DateTime birTime)
        {
            int iNowRasi = (int)(Plan.Venus(birTime) / 30d) + 1;
            int iNextRasi = iNowRasi;
            do
            {
                birTime = birTime.AddDays(1);
                iNextRasi = (int)(Plan.Venus(birTime) / 30d) + 1;
            } while (iNowRasi == iNextRasi);
            birTime = birTime.AddDays(-1);
            iNextRasi = iNowRasi;
            do
            {
                birTime = birTime.AddHours(1);
                iNextRasi = (int)(Plan.Venus(birTime) / 30d) + 1;
            } while (iNowRasi == iNextRasi);
            birTime = birTime.AddHours(-1);
            iNextRasi = iNowRasi;
            do
            {
                birTime = birTime.AddMinutes(1);
                iNextRasi = (int)(Plan.Venus(birTime) / 30d) + 1;
            } while (iNowRasi == iNextRasi);
            birTime = birTime.AddMinutes(-1);
            iNextRasi = iNowRasi;
            do
            {
                birTime = birTime.AddSeconds(1);
                iNextRasi = (int)(Plan.Venus(birTime) / 30d) + 1;
            } while (iNowRasi == iNextRasi);
            birTime = birTime.AddSeconds(-1);
            iNextRasi = iNowRasi;
            return birTime;
        }
        /// <summary>
        /// Jupiter stays about a year in a sign, so most of the work here falls in the day loop.
        /// </summary>
        private DateTime GetJupitarRiseSet(DateTime birTime)
        {
            int iNowRasi = (int)(Plan.Jupitar(birTime) / 30d) + 1;
            int iNextRasi = iNowRasi;
            do
            {
                birTime = birTime.AddDays(1);
                iNextRasi = (int)(Plan.Jupitar(birTime) / 30d) + 1;
            } while (iNowRasi == iNextRasi);
            birTime = birTime.AddDays(-1);
            iNextRasi = iNowRasi;
            do
            {
                birTime = birTime.AddHours(1);
                iNextRasi = (int)(Plan.Jupitar(birTime) / 30d) + 1;
            } while (iNowRasi == iNextRasi);
            birTime = birTime.AddHours(-1);
            iNextRasi = iNowRasi;
            do
            {
                birTime = birTime.AddMinutes(1);
                iNextRasi = (int)(Plan.Jupitar(birTime) / 30d) + 1;
            } while (iNowRasi == iNextRasi);
            birTime = birTime.AddMinutes(-1);
            iNextRasi = iNowRasi;
            do
            {
                birTime = birTime.AddSeconds(1);
                iNextRasi = (int)(Plan.Jupitar(birTime) / 30d) + 1;
            } while (iNowRasi == iNextRasi);
            birTime = birTime.AddSeconds(-1);
            iNextRasi = iNowRasi;
            return birTime;
        }
        /// <summary>
        /// Search on Mercury's longitude with the same four stages.
        /// </summary>
        private DateTime GetMercuryRiseSet(DateTime birTime)
        {
            int iNowRasi = (int)(Plan.Mercury(birTime) / 30d) + 1;
            int iNextRasi = iNowRasi;
            do
            {
                birTime = birTime.AddDays(1);
                iNextRasi = (int)(Plan.Mercury(birTime) / 30d) + 1;
            } while (iNowRasi == iNextRasi);
            birTime = birTime.AddDays(-1);
            iNextRasi = iNowRasi;
            do
            {
                birTime = birTime.AddHours(1);
                iNextRasi = (int)(Plan.Mercury(birTime) / 30d) + 1;
            } while (iNowRasi == iNextRasi);
            birTime = birTime.AddHours(-1);
            iNextRasi = iNowRasi;
            do
            {
                birTime = birTime.AddMinutes(1);
                iNextRasi = (int)(Plan.Mercury(birTime) / 30d) + 1;
            } while (iNowRasi == iNextRasi);
            birTime = birTime.AddMinutes(-1);
            iNextRasi = iNowRasi;
            do
            {
                birTime = birTime.AddSeconds(1);
                iNextRasi = (int)(Plan.Mercury(birTime) / 30d) + 1;
            } while (iNowRasi == iNextRasi);
            birTime = birTime.AddSeconds(-1);
            iNextRasi = iNowRasi;
            return birTime;
        }
        /// <summary>
        /// Search on Mars's longitude; like the others, it returns one second before the first
        /// second found in a different sign.
        /// </summary>
        private DateTime GetMarsRiseSet(DateTime birTime)
        {
            int iNowRasi = (int)(Plan.Mars(birTime) / 30d) + 1;
            int iNextRasi = iNowRasi;
            do
            {
                birTime = birTime.AddDays(1);
                iNextRasi = (int)(Plan.Mars(birTime) / 30d) + 1;
            } while (iNowRasi == iNextRasi);
            birTime = birTime.AddDays(-1);
            iNextRasi = iNowRasi;
            do
            {
                birTime = birTime.AddHours(1);
                iNextRasi = (int)(Plan.Mars(birTime) / 30d) + 1;
            } while (iNowRasi == iNextRasi);
            birTime = birTime.AddHours(-1);
            iNextRasi = iNowRasi;
            do
            {
                birTime = birTime.AddMinutes(1);
                iNextRasi = (int)(Plan.Mars(birTime) / 30d) + 1;
            } while (iNowRasi == iNextRasi);
            birTime = birTime.AddMinutes(-1);
            iNextRasi = iNowRasi;
            do
            {
                birTime = birTime.AddSeconds(1);
                iNextRasi = (int)(Plan.Mars(birTime) / 30d) + 1;
            } while (iNowRasi == iNextRasi);
            birTime = birTime.AddSeconds(-1);
            iNextRasi = iNowRasi;
            return birTime;
        }
    }
}
