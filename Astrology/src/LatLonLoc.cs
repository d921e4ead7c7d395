/*
 * Converts between place coordinates written as "degrees:minutes direction" text and signed
 * decimal degrees, and holds one place's district, state, coordinates and time zone. The static
 * formatters produce the same text form that the constructors parse, so a formatted value can be
 * read back, with minutes truncated. Both constructors run identical parsing and keep the original
 * strings beside the numbers.
 */
using System;

namespace Astrology
{
	public class LatLonLoc
	{
		private string DistName;
		private string StateName;
		private double Latitude;
		private double Longitude;
		private double TimeZone;
		private string TimeZoneStr;
		private string LatStr;
		private string LonStr;

		/// <summary>
		/// Negative latitudes are south; e.g. -12.5 gives "12:30 S".
		/// </summary>
		public static string ParseLatitude(double value)
		{
			string direction = value < 0 ? " S" : " N";
			return ParseLatituteOrLongitude(value, direction);
		}

		public static string ParseLongitude(double value)
		{
			string direction = value < 0 ? " W" : " E";
			return ParseLatituteOrLongitude(value, direction);
		}

		/// <summary>
		/// The sign is dropped once the direction is chosen. Parts are whole numbers without zero
		/// padding, so 5.05 gives "5:3".
		/// </summary>
		private static string ParseLatituteOrLongitude(double value, string direction)
		{
			value = Math.Abs(value);

			double degrees = Math.Truncate(value);
			// Seconds are truncated, not rounded: 12.99 becomes "12:59 N". The rounding at nine
			// places only takes off floating-point error, so 28 + 36/60 gives "28:36 N" again.
			value = (value - degrees) * 60.0;
			double minutes = Math.Truncate(Math.Round(value, 9));

			return degrees.ToString() + ":" + minutes.ToString() + direction;
		}

		public LatLonLoc(string Lat, string Lon, string TZone, string StName, string DisName)
		{
			LatStr = Lat;
			// Expects "deg:min dir", so "28:36 N" splits into 28, 36 and N. Fewer than three parts
			// throws IndexOutOfRangeException, and non-integer parts make Convert.ToInt16 throw
			// FormatException.
			string[] str = Lat.Split(new Char[] { ' ', ':' });
			Latitude = Convert.ToInt16(str[0]) + Convert.ToInt16(str[1]) / 60.0;
			// Only the first letter of the direction is checked, in any case; anything but S stays
			// positive.
			if (char.ToUpper(str[2][0]) == 'S')
			{
				Latitude = Latitude * -1;
			}

			LonStr = Lon;
			str = Lon.Split(new Char[] { ' ', ':' });
			Longitude = Convert.ToInt16(str[0]) + Convert.ToInt16(str[1]) / 60.0;
			if (char.ToUpper(str[2][0]) == 'W')
			{
				Longitude = Longitude * -1;
			}

			// Hours and minutes may be split by a comma or a colon, so "5:30" and "5,30" both give
			// 5.5 before the shift.
			str = TZone.Split(new Char[] { ',' , ':'});
			int tzHours = Convert.ToInt16(str[0]);
			int tzMinutes = Convert.ToInt16(str[1]);
			TimeZone = Math.Abs(tzHours)+ tzMinutes / 60.0;
			
			// Minutes are added to the absolute hours before the sign is applied, so "-3:30" gives
			// -3.5 and not -2.5.
			if (tzHours < 0)
				TimeZone = TimeZone * -1;

			// The stored value is offset by 12, so UTC+5:30 is kept as 17.5 and UTC-3:30 as 8.5;
			// TimeZoneValue returns this shifted number.
			TimeZone = TimeZone + 12.0;

			TimeZoneStr = TZone;
			DistName = DisName;
			StateName = StName;
		}

		/// <summary>
		/// Runs the same parsing on the fields of a LatLonStr; Place becomes the district.
		/// </summary>
		public LatLonLoc(LatLonStr LatLonString)
		{
			LatStr = LatLonString.Latitude;
			string[] str = LatLonString.Latitude.Split(new Char[] { ' ', ':' });
			Latitude = Convert.ToInt16(str[0]) + Convert.ToInt16(str[1]) / 60.0;
			if (char.ToUpper(str[2][0]) == 'S')
			{
				Latitude = Latitude * -1;
			}

			LonStr = LatLonString.Longitude;
			str = LatLonString.Longitude.Split(new Char[] { ' ', ':' });
			Longitude = Convert.ToInt16(str[0]) + Convert.ToInt16(str[1]) / 60.0;
			if (char.ToUpper(str[2][0]) == 'W')
			{
				Longitude = Longitude * -1;
			}

			str = LatLonString.TimeZone.Split(new Char[] { ',', ':' });
			int tzHours = Convert.ToInt16(str[0]);
			int tzMinutes = Convert.ToInt16(str[1]);
			TimeZone = Math.Abs(tzHours) + tzMinutes / 60.0;

			if (tzHours < 0)
				TimeZone = TimeZone * -1;

			TimeZone = TimeZone + 12.0;

			TimeZoneStr = LatLonString.TimeZone;
			DistName = LatLonString.Place;
			StateName = LatLonString.State;
		}

		public string District
		{
			get { return DistName; }
		}

		public string State
		{
			get { return StateName; }
		}

		public double LatValue
		{
			get { return Latitude; }
		}

		public double LonValue
		{
			get { return Longitude; }
		}

		public double TimeZoneValue
		{
			get { return TimeZone; }
		}

		public string TimeZoneString
		{
			get { return TimeZoneStr; }
		}

		public string LatString
		{
			get { return LatStr; }
		}

		public string LonString
		{
			get { return LonStr; }
		}
	}

}
