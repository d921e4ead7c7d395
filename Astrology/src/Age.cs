/*
 * Splits a TimeSpan's whole-day count into years, months and days, using fixed 365.25-day years
 * and 30.5-day months. It then renders them as two-digit colon-joined fields, and also fills a
 * caller template's YYY, MMM and DDD placeholders.
 */
using System;

namespace Astrology
{
    public class Age
    {
        private int _Years;
        private int _Months;
        private int _Days;
        private String _AgeString;
        private String _AgeStringLong;

        public Age(TimeSpan TimSpn, String AgeStringDDMMYY)
        {
            // For 1000 days: years = (int)2.74 = 2, months = (int)(269.5 / 30.5) = 8, and days =
            // (int)(269.5 - 244) = 25, so AgeString is "02:08:25".
            _Years = (int)(TimSpn.Days / 365.25);
            _Months = (int)((TimSpn.Days - _Years * 365.25) / 30.5);
            _Days = (int)(TimSpn.Days - _Years * 365.25 - _Months * 30.5);
            _AgeString = _Years.ToString("0#:") + _Months.ToString("0#:") + _Days.ToString("0#");
            _AgeStringLong = AgeStringDDMMYY;
            _AgeStringLong = _AgeStringLong.Replace("YYY", _Years.ToString());
            _AgeStringLong = _AgeStringLong.Replace("MMM", _Months.ToString());
            _AgeStringLong = _AgeStringLong.Replace("DDD", _Days.ToString());
        }

        public int Years
        {
            get { return _Years; }
        }
        public int Months
        {
            get { return _Months; }
        }
        public int Days
        {
            get { return _Days; }
        }
        public string AgeString
        {
            get { return _AgeString; }
        }
        public string AgeStringLong
        {
            get { return _AgeStringLong; }
        }
    }
}
