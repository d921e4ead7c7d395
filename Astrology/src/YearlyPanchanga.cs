/*
 * Builds a day-by-day panchanga table for a date range and location, writing one row per day into
 * the customer SQLite database after clearing its Panchanga table. The constructor does all the
 * work. For each day it computes sunrise, sunset and the Malayalam calendar date at noon. It then
 * goes back to the start of the day and finds when the star, thithi, nitya yoga and karanam next
 * change, each only if the matching flag in the input is set. The private finders share one
 * search: step forward by the hour until the index changes, step back one hour, then step by the
 * minute, so reported times have one-minute resolution.
 */
#region

using System;
using System.Data.SQLite;

#endregion

namespace Astrology
{
	public class YearlyPanchanga
	{
      string ProphetConnString, CustomerConnString,Language;
      Planets Plan;
      public LatLonLoc Location;

		/// <summary>
		/// Every earlier row in Panchanga is removed first, so each run leaves only this range's
		/// days. The loop is a do-while, so at least one day is written even when FromTime is
		/// already past ToTime.
		/// </summary>
		public YearlyPanchanga(PanchangaDataIn panDataIn)
      {
         this.Language = panDataIn.Language;
         ProphetConnString = Miscellaneous.GetSQLiteProphetURI();
         CustomerConnString = Miscellaneous.GetSQLiteCustomerURI();
         SqlData.TruncateTableLite(CustomerConnString, "Panchanga");
         Location = new LatLonLoc(panDataIn.LatLonStr1);
         Plan = new Planets(Location, Ayanamsa.Lahiri);
         panDataIn.FromTime = Miscellaneous.InitTimeto12AM(panDataIn.FromTime);

         string RaKaStr = SqlData.GetSqlDataLite(ProphetConnString, "HeadStrings", "HED" + Language, "IdStr", "Ephe1");
         PanchangaTurn Instance = default(PanchangaTurn);
         Instance.Remarks = "";
         Instance.Panchaga = "";

         do
         {
            // Sunrise, sunset, the Malayalam date and Rahu kalam are taken at noon; the hours are
            // removed again before the transit searches so these start from the day's beginning.
            panDataIn.FromTime = panDataIn.FromTime.AddHours(12.0); // start from noon
            Instance.Engdate = panDataIn.FromTime;
            DateTime sunRiseTime = Plan.SunRise(panDataIn.FromTime);
            DateTime sunSetTime = Plan.SunSet(panDataIn.FromTime);
            MalDateTimeString MalTime = Horoscope.MalDateTimeStr(Plan.EngDateToMalayalam(panDataIn.FromTime), Language);
            Instance.MalDate = MalTime.SakaDate + ", " + MalTime.Date + ", " + MalTime.Week + ", " + MalTime.Rethu + ", " + MalTime.Ayanam;
            Instance.MalDate += " | " + sunRiseTime.ToShortTimeString() + ", " + sunSetTime.ToShortTimeString(); // sunrise-sunset                    
            if(panDataIn.isRahuKal)
            {
               Instance.MalDate += " | " + RaKaStr + ": " + Planets.GetRahuKalamYearly(panDataIn.FromTime, sunRiseTime, sunSetTime);
            }

            panDataIn.FromTime = panDataIn.FromTime.AddHours(-12.0);
            // Panchaga is cleared each day because the same Instance is reused for every row,
            // while MalDate is fully reassigned above.
            Instance.Panchaga = "";

            if(panDataIn.isStar)
            {// Star
               Instance.Panchaga += GetStarRise(panDataIn.FromTime) + " | ";
            }
            if(panDataIn.isThithi)
            {// Thithi
               Instance.Panchaga += GetThithiRise(panDataIn.FromTime) + " | ";
            }
            if(panDataIn.isNithyaYoga)
            {// NityaYoga
               Instance.Panchaga += GetNiYogaRise(panDataIn.FromTime) + " | ";
            }
            DateTime outDateTime;
            if(panDataIn.isKarana)
            {// Karanam
               // The first call (flag 0) gives the current karanam's name, its end time and the
               // next name. The next two calls restart five minutes after the previous change and
               // add only the time and following name. This lists three successive karanam
               // changes.
               Instance.Panchaga = Instance.Panchaga + GetKaranamRise(panDataIn.FromTime, out outDateTime, 0);
               Instance.Panchaga += " " + GetKaranamRise(outDateTime, out outDateTime, 1);
               Instance.Panchaga += " " + GetKaranamRise(outDateTime, out outDateTime, 1);
            }
            if(panDataIn.isGulika)
            {
               Instance.Remarks = Planets.GetPlanetDayRiseTime(panDataIn.FromTime, sunRiseTime, sunSetTime, this.ProphetConnString, Language);
            }
            SqlData.InsertInPanchagaLite(CustomerConnString, Instance);
            // FromTime was moved back to the day's start, so adding one day keeps every iteration
            // aligned to the same time of day.
            panDataIn.FromTime = panDataIn.FromTime.AddDays(1.0);
         }
         while(panDataIn.FromTime <= panDataIn.ToTime);
		}

      private string GetNiYogaRise(DateTime birTime)
      {
         int KaranaNo, YogaNo, NextYogaNo, NityaYoga;
         GetThithiKaranamYogaNumber(birTime, out KaranaNo, out YogaNo);
         string NityaYogaStr = SqlData.GetSqlDataLite(ProphetConnString, "HeadStrings","HED"+Language, 
                                                      "IdStr", "NitYog" + YogaNo);

         NityaYoga = YogaNo;
         do
         {
            birTime = birTime.AddHours(1.0);
            // Only the yoga out value is compared, so the loop stops at the first hour whose yoga
            // differs from the starting one.
            GetThithiKaranamYogaNumber(birTime, out KaranaNo, out NextYogaNo);
         } while(YogaNo == NextYogaNo);

         birTime = birTime.AddHours(-1.0);
         NextYogaNo = YogaNo;

         do
         {
            birTime = birTime.AddMinutes(1.0);
            GetThithiKaranamYogaNumber(birTime, out KaranaNo, out NextYogaNo);
         } while(YogaNo == NextYogaNo);

         return NityaYogaStr + " " + birTime.ToString("dd-MMM hh:mm:ss tt") + " " + SqlData.GetSqlDataLite(ProphetConnString, "HeadStrings", "HED"+Language, "IdStr", "NitYog" + NextYogaNo);
      }

      /// <summary>
      /// The karanam name is looked up in the TITHI table by a column built from the half number (1
      /// or 2) and the language, and by the row of the current thithi, so the same half gives
      /// different names in different thithis.
      /// </summary>
      private string GetKaranamRise(DateTime birTime, out DateTime outbirTime, int flag)
      {
         int ThithiForward, Karana;
         int Thithi = GetThithiKaranamYogaNumber(birTime, out Karana, out ThithiForward);
         string KaranamStr = SqlData.GetSqlDataLite(ProphetConnString, "TITHI", "KAR" + Karana + Language, "IdStr", "T"+Thithi);
         int OldKarana = Karana;
         do
         {
            birTime = birTime.AddHours(1.0);
            Thithi = GetThithiKaranamYogaNumber(birTime, out Karana, out ThithiForward);
         } while(OldKarana == Karana);

         birTime = birTime.AddHours(-1.0);
         Karana = OldKarana;
         do
         {
            birTime = birTime.AddMinutes(1.0);
            Thithi = GetThithiKaranamYogaNumber(birTime, out Karana, out ThithiForward);
         } while(OldKarana == Karana);
         // The five-minute margin puts the next caller past this change, so its starting karanam
         // is the new one.
         outbirTime = birTime.AddMinutes(5.0);
         if(flag == 0)
         {  //Karanam
            return KaranamStr + " " + birTime.ToString("dd-MMM, hh:mm tt") + " " + SqlData.GetSqlDataLite(ProphetConnString, "TITHI", "KAR"+Karana + Language, "IdStr", "T"+Thithi);
         }
         else
         {  //no Karanam
            return " " + birTime.ToString("dd-MMM, hh:mm tt") + " " + SqlData.GetSqlDataLite(ProphetConnString, "TITHI","KAR"+Karana + Language, "IdStr", "T"+Thithi);
         }
      }

      private string GetThithiRise(DateTime birTime)
      {
         int ThithiForward, Karana;
         int Thithi = GetThithiKaranamYogaNumber(birTime,out Karana, out ThithiForward);
         int OldTithi = Thithi;
         string ThithiStr = SqlData.GetSqlDataLite(ProphetConnString, "TITHI","TIT"+Language, "IdStr", "T"+Thithi);
         do
         {
            birTime = birTime.AddHours(1.0);
            // The out parameter and the assignment share ThithiForward; the assignment runs last,
            // so it holds the returned thithi number, not the yoga.
            ThithiForward = GetThithiKaranamYogaNumber(birTime, out Karana, out ThithiForward);
         } while(Thithi == ThithiForward);

         birTime = birTime.AddHours(-1.0);
         ThithiForward = Thithi;

         do
         {
            birTime = birTime.AddMinutes(1.0);
            ThithiForward = GetThithiKaranamYogaNumber(birTime, out Karana, out ThithiForward);
         } while(Thithi == ThithiForward);

         return ThithiStr + " " + birTime.ToString("dd-MMM, hh:mm tt") + " " + SqlData.GetSqlDataLite(ProphetConnString, "TITHI","TIT"+Language, "IdStr", "T"+ThithiForward);
      }

      private string GetStarRise(DateTime birTime)
      {
         double Rahu_c;
         double Ketu_c;
         double dStar = Plan.MoonRahuKethu(birTime,out  Rahu_c,out  Ketu_c);
         // Each star spans 40/3 (about 13.33) degrees, giving 27 stars over 360 degrees; for
         // example, a Moon at 100 degrees gives 300/40 = 7.5, truncated to star 7.
         int star1 = (int) (dStar*3.0/40.0);

         int star2 = star1;
         string StarStr = SqlData.GetSqlDataLite(ProphetConnString, "NAKSHATRA", "NAK"+Language, "IdStr", "S"+star1);
         do
         {
            birTime = birTime.AddHours(1.0);
            dStar = Plan.MoonRahuKethu(birTime,out  Rahu_c,out  Ketu_c);
            star2 = (int) (dStar*3.0/40.0);
         } while(star1 == star2);

         birTime = birTime.AddHours(-1.0);
         star2 = star1;

         do
         {
            birTime = birTime.AddMinutes(1.0);
            dStar = Plan.MoonRahuKethu(birTime,out  Rahu_c,out  Ketu_c);
            star2 = (int) (dStar*3.0/40.0);
         } while(star1 == star2);

         return StarStr + " " + birTime.ToString("dd-MMM, hh:mm tt") + " " + SqlData.GetSqlDataLite(ProphetConnString, "NAKSHATRA","NAK"+Language, "IdStr", "S"+star2);
      }

      /// <summary>
      /// Returns the thithi (0 to 29) and, through the out values, the karanam half (1 or 2) and
      /// the nitya yoga number, all from Moon and Sun longitudes at birTime.
      /// </summary>
      int GetThithiKaranamYogaNumber(DateTime birTime, out int KaranaNo, out int nYogaNo)
      {
         double Rahu_c;
         double Ketu_c;
         double a = Plan.MoonRahuKethu(birTime, out Rahu_c, out Ketu_c);
         double s = Plan.Sun(birTime);
         double d = a - s;
         if (d < 0.0)
            d += 360.0;

         // The cast applies to d before the integer division. For example, Moon 200 and Sun 50
         // give d = 150 and thithi 12.
         int Thithi = (int)d/12;
         /* calculate Karanam */
         if (fract(d/12.0) < 0.5) 
         {
            // For d = 150, d/12 = 12.5 and the fraction is 0.5, so that case falls to the second
            // half (2).
            KaranaNo = 1; // 0,1st, same flow
         } 
         else
         {
            KaranaNo = 2; // 1,2nd, opposit flow
         }
         /* calc nitya Yoga */
         d = (a + s)*3.0/40.0;
         // The summed longitudes are under 720 degrees, so the scaled value is under 54, and one
         // subtraction of 27 brings larger values back. For example, 200 + 50 = 250 gives 18.75,
         // which is yoga 18.
         if(d > 27)
         {
            d -= 27;
         }
         nYogaNo = (int) d;
         return Thithi;
      }
      /// <summary>
      /// Truncation toward zero means a negative x gives a negative fraction; the only caller here
      /// passes d/12 with d not negative.
      /// </summary>
      public static double fract(double x)
      {
         return x - (long)x;
      }
   }
}
