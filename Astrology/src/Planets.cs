using System;
using System.Collections.Generic;
using System.Globalization;

namespace Astrology
{
	/// <summary>
	/// Positions for one place. Times in are local civil times of the place; longitudes out are
	/// sidereal degrees in [0, 360), the ayanamsa chosen in the constructor taken off. Sun: the
	/// VSOP87 Earth series as truncated in Meeus, Astronomical Algorithms (App. III); Moon: the
	/// ELP-2000/82 terms of Meeus ch. 47; Mercury to Neptune: mean elements of date (P. Schlyter)
	/// with the main Jupiter, Saturn and Uranus perturbations; Pluto: JPL (Standish) mean
	/// elements; Rahu: the mean node. Positions are referred to the mean equinox and so is the
	/// ayanamsa taken off, which gives the same as apparent longitude less true ayanamsa.
	/// </summary>
	public class Planets
	{
		const double Rad = Math.PI / 180;
		static readonly long J2000 = new DateTime(2000, 1, 1, 12, 0, 0).Ticks;
		readonly double Lat, Lon, Zone, Ayan0, AyanT0;
		double sidTime;

		public Planets(LatLonLoc Location, Ayanamsa Ayanamsa)
		{
			Lat = Location.LatValue;
			Lon = Location.LonValue;
			Zone = Location.TimeZoneValue - 12;
			// Lahiri: 23 deg 15'00.658" true (23.245525 deg mean) on 1956-03-21; Krishnamurti (KP):
			// 22.363889 deg at 1900.0. Both move with the general precession in longitude.
			Ayan0 = Ayanamsa == Ayanamsa.KpNew ? 22.363889 : 23.245524743;
			AyanT0 = Ayanamsa == Ayanamsa.KpNew ? -1 : -0.4378234;
		}

		/// <summary>Local sidereal time in hours, left by the last Lagnam or Aynamsa call.</summary>
		public double SidTime
		{
			get { return sidTime; }
		}

		// Julian centuries (TT) from J2000 for a local time; ut gets the days of UT from J2000.
		double Cent(DateTime t, out double ut)
		{
			ut = (t.Ticks - J2000) / 864e9 - Zone / 24;
			double y = 2000 + ut / 365.25, u = (y - 1820) / 100;
			// Delta T in seconds: 69.2 s now, then the Espenak-Meeus expressions.
			double dt = y < 2025 ? 69.2 : y < 2050 ? 69.2 + 0.0381 * (y - 2025) * (y - 2025) : -20 + 32 * u * u - (y < 2150 ? 0.5628 * (2150 - y) : 0);
			return (ut + dt / 86400) / 36525;
		}

		static double Precession(double T)
		{
			return (5029.0966 * T + 1.11113 * T * T) / 3600;
		}

		double Sid(double Tropical, double T)
		{
			return NormalizeDegree(Tropical - Ayan0 - Precession(T) + Precession(AyanT0));
		}

		// Local mean sidereal time in degrees.
		double Lst(double ut, double T)
		{
			return NormalizeDegree(280.46061837 + 360.98564736629 * ut + 0.000387933 * T * T + Lon);
		}

		static double Obliquity(double T)
		{
			return (23.4392911 - 0.0130042 * T) * Rad;
		}

		/// <summary>True ayanamsa in degrees: the mean value plus the nutation in longitude (Meeus ch. 22, short form).</summary>
		public double Aynamsa(DateTime t)
		{
			double ut, T = Cent(t, out ut), om = (125.04452 - 1934.136261 * T) * Rad;
			sidTime = Lst(ut, T) / 15;
			double nut = -17.2 * Math.Sin(om) - 1.32 * Math.Sin((560.933 + 72001.5396 * T) * Rad)
				- 0.23 * Math.Sin((436.633 + 962535.7626 * T) * Rad) + 0.21 * Math.Sin(2 * om);
			return Ayan0 + Precession(T) - Precession(AyanT0) + nut / 3600;
		}

		// Heliocentric longitude of the Earth (degrees, mean equinox of date) and its distance.
		static double Earth(double T, out double R)
		{
			R = Series(ER, T / 10) * 1e-8;
			return Series(EL, T / 10) * 1e-8 / Rad;
		}

		static double Series(double[][] s, double tau)
		{
			double sum = 0, p = 1;
			foreach (double[] a in s)
			{
				double x = 0;
				for (int i = 0; i < a.Length; i += 3)
					x += a[i] * Math.Cos(a[i + 1] + a[i + 2] * tau);
				sum += x * p;
				p *= tau;
			}
			return sum;
		}

		public double Sun(DateTime t)
		{
			double ut, R, T = Cent(t, out ut);
			// FK5 correction and aberration.
			return Sid(Earth(T, out R) + 180 - (0.09033 + 20.4898 / R) / 3600, T);
		}

		/// <summary>The Moon; Rahu is the mean ascending node and Kethu is opposite it.</summary>
		public double MoonRahuKethu(DateTime t, out double Rahu, out double Kethu)
		{
			double ut, T = Cent(t, out ut), T2 = T * T, T3 = T2 * T, T4 = T3 * T;
			Rahu = Sid(125.0445479 - 1934.1362891 * T + 0.0020754 * T2 + T3 / 467441 - T4 / 60616000, T);
			Kethu = NormalizeDegree(Rahu + 180);
			double L = 218.3164477 + 481267.88123421 * T - 0.0015786 * T2 + T3 / 538841 - T4 / 65194000;
			double[] a = {
				(297.8501921 + 445267.1114034 * T - 0.0018819 * T2 + T3 / 545868 - T4 / 113065000) * Rad,
				(357.5291092 + 35999.0502909 * T - 0.0001536 * T2 + T3 / 24490000) * Rad,
				(134.9633964 + 477198.8675055 * T + 0.0087414 * T2 + T3 / 69699 - T4 / 14712000) * Rad,
				(93.2720950 + 483202.0175233 * T - 0.0036539 * T2 - T3 / 3526000 + T4 / 863310000) * Rad };
			double E = 1 - 0.002516 * T - 0.0000074 * T2, sum = 0;
			int[] k = MoonTerms;
			for (int i = 0; i < k.Length; i += 5)
			{
				double c = k[i + 4] * Math.Sin(k[i] * a[0] + k[i + 1] * a[1] + k[i + 2] * a[2] + k[i + 3] * a[3]);
				sum += k[i + 1] == 0 ? c : k[i + 1] == 1 || k[i + 1] == -1 ? c * E : c * E * E;
			}
			sum += 3958 * Math.Sin((119.75 + 131.849 * T) * Rad) + 1962 * Math.Sin(L * Rad - a[3]) + 318 * Math.Sin((53.09 + 479264.29 * T) * Rad);
			return Sid(L + sum / 1e6, T);
		}

		public double Mercury(DateTime t)
		{
			return Geocentric(0, t);
		}

		public double Venus(DateTime t)
		{
			return Geocentric(1, t);
		}

		public double Mars(DateTime t)
		{
			return Geocentric(2, t);
		}

		public double Jupitar(DateTime t)
		{
			return Geocentric(3, t);
		}

		public double Saturn(DateTime t)
		{
			return Geocentric(4, t);
		}

		public double Uranas(DateTime t)
		{
			return Geocentric(5, t);
		}

		public double Neptune(DateTime t)
		{
			return Geocentric(6, t);
		}

		public double Pluto(DateTime t)
		{
			return Geocentric(7, t);
		}

		// Geocentric longitude: the planet at the time light left it, less the Earth, with the
		// annual aberration.
		double Geocentric(int p, DateTime t)
		{
			double ut, R, x = 0, y = 0, z = 0, d = 0, T = Cent(t, out ut), l = Earth(T, out R) * Rad;
			for (int k = 0; k < 2; k++)
			{
				Helio(p, T * 36525 + 1.5 - 0.0057755183 * d, out x, out y, out z);
				x -= R * Math.Cos(l);
				y -= R * Math.Sin(l);
				d = Math.Sqrt(x * x + y * y + z * z);
			}
			double lam = Math.Atan2(y, x);
			lam -= 20.49552 / 3600 * Rad * Math.Cos(l + Math.PI - lam) * d / Math.Sqrt(x * x + y * y);
			return Sid(lam / Rad, T);
		}

		// Heliocentric ecliptic coordinates (AU, mean equinox of date) at d days from 2000-01-00.0.
		static void Helio(int p, double d, out double x, out double y, out double z)
		{
			double[] k = Elements[p];
			double N, i, w, a, e, M;
			if (p < 7)
			{
				N = k[0] + k[1] * d; i = k[2] + k[3] * d; w = k[4] + k[5] * d;
				a = k[6] + k[7] * d; e = k[8] + k[9] * d; M = k[10] + k[11] * d;
			}
			else
			{
				// JPL elements: a, e, I, mean longitude, perihelion, node of J2000, per century.
				double T = (d - 1.5) / 36525;
				a = k[0] + k[1] * T; e = k[2] + k[3] * T; i = k[4] + k[5] * T;
				double L = k[6] + k[7] * T, pi = k[8] + k[9] * T;
				N = k[10] + k[11] * T;
				M = L - pi;
				w = pi - N;
				N += Precession(T);
			}
			double E = M * Rad;
			for (int n = 0; n < 6; n++)
				E -= (E - e * Math.Sin(E) - M * Rad) / (1 - e * Math.Cos(E));
			double xv = a * (Math.Cos(E) - e), yv = a * Math.Sqrt(1 - e * e) * Math.Sin(E);
			double r = Math.Sqrt(xv * xv + yv * yv), u = Math.Atan2(yv, xv) + w * Rad;
			N *= Rad;
			i *= Rad;
			double lon = Math.Atan2(Math.Sin(N) * Math.Cos(u) + Math.Cos(N) * Math.Sin(u) * Math.Cos(i),
				Math.Cos(N) * Math.Cos(u) - Math.Sin(N) * Math.Sin(u) * Math.Cos(i));
			double lat = Math.Asin(Math.Sin(u) * Math.Sin(i));
			// The largest mutual perturbations of Jupiter, Saturn and Uranus (degrees).
			if (p >= 3 && p <= 5)
			{
				double Mj = (19.895 + 0.0830853001 * d) * Rad, Ms = (316.967 + 0.0334442282 * d) * Rad, Mu = (142.5905 + 0.011725806 * d) * Rad;
				if (p == 3)
					lon += (-0.332 * Sin(2 * Mj - 5 * Ms, -67.6) - 0.056 * Sin(2 * Mj - 2 * Ms, 21) + 0.042 * Sin(3 * Mj - 5 * Ms, 21) - 0.036 * Sin(Mj - 2 * Ms, 0)
						+ 0.022 * Sin(Mj - Ms, 90) + 0.023 * Sin(2 * Mj - 3 * Ms, 52) - 0.016 * Sin(Mj - 5 * Ms, -69)) * Rad;
				else if (p == 4)
				{
					lon += (0.812 * Sin(2 * Mj - 5 * Ms, -67.6) - 0.229 * Sin(2 * Mj - 4 * Ms, 88) + 0.119 * Sin(Mj - 2 * Ms, -3) + 0.046 * Sin(2 * Mj - 6 * Ms, -69)
						+ 0.014 * Sin(Mj - 3 * Ms, 32)) * Rad;
					lat += (-0.020 * Sin(2 * Mj - 4 * Ms, 88) + 0.018 * Sin(2 * Mj - 6 * Ms, -49)) * Rad;
				}
				else
					lon += (0.04 * Sin(Ms - 2 * Mu, 6) + 0.035 * Sin(Ms - 3 * Mu, 33) - 0.015 * Sin(Mj - Mu, 20)) * Rad;
			}
			x = r * Math.Cos(lat) * Math.Cos(lon);
			y = r * Math.Cos(lat) * Math.Sin(lon);
			z = r * Math.Sin(lat);
		}

		static double Sin(double x, double Degrees)
		{
			return Math.Sin(x + Degrees * Rad);
		}

		// Tropical ascendant and midheaven (degrees, mean equinox) at the place.
		void Angles(DateTime t, out double Asc, out double Mc, out double T)
		{
			double ut;
			T = Cent(t, out ut);
			double ra = Lst(ut, T), eps = Obliquity(T);
			sidTime = ra / 15;
			ra *= Rad;
			Asc = Math.Atan2(Math.Cos(ra), -(Math.Sin(ra) * Math.Cos(eps) + Math.Tan(Lat * Rad) * Math.Sin(eps))) / Rad;
			Mc = Math.Atan2(Math.Sin(ra), Math.Cos(ra) * Math.Cos(eps)) / Rad;
		}

		public double Lagnam(DateTime t)
		{
			double asc, mc, T;
			Angles(t, out asc, out mc, out T);
			return Sid(asc, T);
		}

		/// <summary>
		/// Houses by the Sripati scheme: middles at the Lagna, the quadrant arcs trisected, the
		/// tenth at the midheaven; start and end are the midpoints to the neighbouring middles.
		/// Row 0 is the house of the Lagna; columns are start, middle and end.
		/// </summary>
		public double[,] Mid12Bhavas(DateTime t)
		{
			double asc, mc, T;
			Angles(t, out asc, out mc, out T);
			// q: the arc from the Lagna on to the fourth (the lower midheaven); the next quadrant
			// has 180 - q.
			double q = NormalizeDegree(mc + 180 - asc);
			double[] mid = new double[12];
			for (int j = 0; j < 12; j++)
				mid[j] = Sid(asc + (j / 6) * 180 + (j / 3 % 2) * q + (j / 3 % 2 == 0 ? q : 180 - q) * (j % 3) / 3, T);
			double[,] b = new double[12, 3];
			for (int j = 0; j < 12; j++)
			{
				b[j, 0] = NormalizeDegree(mid[(j + 11) % 12] + NormalizeDegree(mid[j] - mid[(j + 11) % 12]) / 2);
				b[j, 1] = mid[j];
				b[j, 2] = NormalizeDegree(mid[j] + NormalizeDegree(mid[(j + 1) % 12] - mid[j]) / 2);
			}
			return b;
		}

		public DateTime SunRise(DateTime t)
		{
			return RiseSet(t, -1);
		}

		public DateTime SunSet(DateTime t)
		{
			return RiseSet(t, 1);
		}

		// The upper limb on the horizon with 34' of refraction (altitude -0.833 deg) on the civil
		// date of t: three steps from six hours before (rise) or after (set) local mean noon.
		DateTime RiseSet(DateTime t, int Sign)
		{
			DateTime e = t.Date.AddHours(12 + Zone - Lon / 15 + 6 * Sign);
			for (int n = 0; n < 3; n++)
			{
				double ut, R, T = Cent(e, out ut), l = (Earth(T, out R) + 180) * Rad, eps = Obliquity(T);
				double dec = Math.Asin(Math.Sin(eps) * Math.Sin(l)), ra = Math.Atan2(Math.Cos(eps) * Math.Sin(l), Math.Cos(l)) / Rad;
				double h = (Math.Sin(-0.833 * Rad) - Math.Sin(Lat * Rad) * Math.Sin(dec)) / (Math.Cos(Lat * Rad) * Math.Cos(dec));
				h = Sign * Math.Acos(Math.Max(-1, Math.Min(1, h))) / Rad;
				e = e.AddHours((NormalizeDegree(h - Lst(ut, T) + ra + 180) - 180) / 15.04107);
			}
			return e;
		}

		/// <summary>
		/// An upagraha: the Lagna at the start of its lord's eighth part of the day or night, the
		/// parts ruled as in Ephemeris.GetPlanetRiseTime. Satellite is the lord's planet index with
		/// Saturn at 0 (0 = Gulika); Part gets the part number 1..8.
		/// </summary>
		public double Satellites(DateTime t, int Satellite, out DateTime Start, out int Part)
		{
			DateTime rise = SunRise(t), set = SunSet(t);
			double len = (set - rise).TotalSeconds;
			int w = (int)t.DayOfWeek;
			Start = rise;
			if (t < rise || t >= set)
			{
				// Night parts (24 h less the day) begin with the fifth lord; before sunrise they are
				// the previous night's.
				Start = t < rise ? set.AddDays(-1) : set;
				w += t < rise ? 10 : 4;
				len = 86400 - len;
			}
			Part = ((Satellite + 6) % 7 - w % 7 + 7) % 7;
			Start = Start.AddSeconds(len / 8 * Part++);
			return Lagnam(Start);
		}

		// The sign (0 = Aries) of the Sun at three fifths of the daytime of Day, and its degrees in
		// that sign. A Kerala month begins on the day whose moment is past the sankranti.
		int MonthSign(DateTime Day, out double Degrees)
		{
			DateTime rise = SunRise(Day);
			double s = Sun(rise.AddSeconds((SunSet(Day) - rise).TotalSeconds * 0.6));
			Degrees = s % 30;
			return (int)(s / 30);
		}

		/// <summary>
		/// The Kerala date: the day (and weekday) runs from sunrise; Month 1 is Chingam (Sun in
		/// Leo); the time is counted from sunrise, or from sunset at night.
		/// </summary>
		public MalDateTime EngDateToMalayalam(DateTime t)
		{
			MalDateTime m = new MalDateTime();
			DateTime day = t.Date, rise = SunRise(t), set = SunSet(t);
			m.AfterSunSet = t < rise || t >= set;
			if (t < rise)
			{
				day = day.AddDays(-1);
				set = SunSet(day);
			}
			double s = (t - (m.AfterSunSet ? set : rise)).TotalSeconds, deg;
			m.Nazika = (int)(s / 1440);
			m.Vinazika = (int)(s - m.Nazika * 1440) / 24;
			m.Week = (int)day.DayOfWeek;
			int sign = MonthSign(day, out deg);
			DateTime first = day.AddDays(-(int)deg);
			while (MonthSign(first, out deg) != sign)
				first = first.AddDays(1);
			while (MonthSign(first.AddDays(-1), out deg) == sign)
				first = first.AddDays(-1);
			m.Date = (day - first).Days + 1;
			m.Month = (sign + 8) % 12 + 1;
			// The Kollam year begins with Chingam.
			m.Year = day.Year - (m.Month <= 5 && day.Month >= 8 ? 824 : 825);
			// Ritus from Vasanta (Sun in Pisces and Aries); Ayanam true for Dakshinayana.
			m.Rethu = (sign + 1) / 2 % 6 + 1;
			m.Ayanam = sign >= 3 && sign <= 8;
			// Days from the Kali epoch, JD 588465.5.
			m.Kalidhinam = (int)(day.Ticks / 864000000000L) + 1132960;
			// Saka (Indian national) date: Chaitra 1 is 22 March (21 in a leap year, when Chaitra
			// has 31 days); months 2 to 6 have 31 days, the rest 30.
			int y = day.Year, mo = 1, len;
			if (day < new DateTime(y, 3, DateTime.IsLeapYear(y) ? 21 : 22))
				y--;
			int n = (day - new DateTime(y, 3, DateTime.IsLeapYear(y) ? 21 : 22)).Days;
			for (len = DateTime.IsLeapYear(y) ? 31 : 30; n >= len; len = mo <= 6 ? 31 : 30)
			{
				n -= len;
				mo++;
			}
			m.SakaDate = (y - 78) + " " + mo + " " + (n + 1);
			return m;
		}

		/// <summary>The moment of a Kerala date and time (Year, Month, Date, AfterSunSet, Nazika, Vinazika).</summary>
		public DateTime MalToEngDateTime(MalDateTime m)
		{
			DateTime d = new DateTime(m.Year + 824, 8, 17).AddDays((int)((m.Month - 1) * 30.44) + m.Date - 1);
			for (int n = 0; n < 6; n++)
			{
				MalDateTime x = EngDateToMalayalam(d.AddHours(12));
				int months = (m.Year - x.Year) * 12 + m.Month - x.Month;
				if (months == 0 && m.Date == x.Date)
					break;
				// Into the next or previous month first, then to the date.
				d = d.AddDays(months == 0 ? m.Date - x.Date : months > 1 || months < -1 ? months * 30 : months < 0 ? -x.Date : 33 - x.Date);
			}
			return (m.AfterSunSet ? SunSet(d) : SunRise(d)).AddSeconds(m.Nazika * 1440 + m.Vinazika * 24);
		}

		/// <summary>
		/// Star, pada, thithi, karanam (half of the thithi) and nithya yoga of two sidereal
		/// longitudes, by the same formulas as the boundary searches; each *Nazika pair is the part
		/// of the element gone, in sixtieths. Ganam: 0 Rakshasa, 1 Manushya, 2 Deva; Yoni: 0 female,
		/// 1 male star.
		/// </summary>
		public Panchaga Panchanga(double Sun, double Moon)
		{
			Panchaga p = new Panchaga();
			double star = NormalizeDegree(Moon) * 3 / 40, th = NormalizeDegree(Moon - Sun) / 12, yoga = star + NormalizeDegree(Sun) * 3 / 40;
			if (yoga >= 27)
				yoga -= 27;
			p.Star = (int)star;
			p.StarPada = (int)(InternalFunction.fract(star) * 4) + 1;
			p.Thithi = (int)th;
			p.Karanam = InternalFunction.fract(th) < 0.5 ? 1 : 2;
			p.NithayYoga = (int)yoga;
			Sixtieths(star, out p.StarNazika, out p.StarVnazika);
			Sixtieths(th, out p.ThithiNazika, out p.ThithiVnazika);
			Sixtieths(th * 2, out p.KaranamNazika, out p.KaranamVnazika);
			Sixtieths(yoga, out p.NithyaYogaNazika, out p.NithyaYogaVnazika);
			p.Ganam = "210121220011202020011200112"[p.Star] - '0';
			p.Yoni = "110100011101001101111000100"[p.Star] - '0';
			return p;
		}

		static void Sixtieths(double x, out int Nazika, out int Vinazika)
		{
			double f = InternalFunction.fract(x) * 60;
			Nazika = (int)f;
			Vinazika = (int)((f - Nazika) * 60);
		}

		// Benefic places (hex 1..C) counted from the Sun, Moon, Mars, Mercury, Jupiter, Venus,
		// Saturn and Lagna, in the ashtakavarga of the Sun .. Saturn (Brihat Parasara Hora Sastra).
		static readonly string[] Bindus = {
			"124789AB 36AB 124789AB 3569ABC 569B 67C 124789AB 346ABC",
			"3678AB 1367AB 23569AB 134578AB 1478ABC 34579AB 356B 36AB",
			"356AB 36B 12478AB 356B 6ABC 68BC 14789AB 136AB",
			"569BC 2468AB 124789AB 13569ABC 68BC 1234589B 124789AB 12468AB",
			"1234789AB 2579B 12478AB 124569AB 123478AB 2569AB 356C 1245679AB",
			"8BC 1234589BC 3569BC 3569B 589AB 1234589AB 34589AB 1234589B",
			"12478AB 36B 356ABC 689ABC 56BC 6BC 356B 1346AB" };

		/// <summary>Rows Sun .. Saturn and the total; columns Aries .. Pisces and the row total.</summary>
		public int[,] AshtaVargam(DateTime t)
		{
			double r, k;
			double[] lon = { Sun(t), MoonRahuKethu(t, out r, out k), Mars(t), Mercury(t), Jupitar(t), Venus(t), Saturn(t), Lagnam(t) };
			int[,] a = new int[8, 13];
			for (int p = 0; p < 7; p++)
			{
				string[] from = Bindus[p].Split(' ');
				for (int c = 0; c < 8; c++)
					foreach (char h in from[c])
					{
						int s = ((int)(lon[c] / 30) + Convert.ToInt32(h.ToString(), 16) - 1) % 12;
						a[p, s]++;
						a[p, 12]++;
						a[7, s]++;
						a[7, 12]++;
					}
			}
			return a;
		}

		/// <summary>Degrees, minutes and seconds; InSign pads the degrees to two digits.</summary>
		public static string DegreeToString(double Degree, bool InSign)
		{
			long s = (long)(Math.Abs(Degree) * 3600 + 1e-6);
			return (Degree < 0 ? "-" : "") + (s / 3600).ToString(InSign ? "00" : "0") + "\u00B0" + (s / 60 % 60).ToString("00") + "'" + (s % 60).ToString("00") + "\"";
		}

		public static double NormalizeDegree(double Degree)
		{
			Degree %= 360;
			if (Degree < 0)
				Degree += 360;
			return Degree >= 360 ? 0 : Degree;
		}

		/// <summary>The shorter arc between two longitudes, 0..180.</summary>
		public static double Distance(double A, double B)
		{
			double d = NormalizeDegree(A - B);
			return d > 180 ? 360 - d : d;
		}

		// Sun .. Kethu: exaltation sign and the degrees it lasts; moolatrikona sign, from, to.
		static readonly int[,] Dignity = { { 1, 30, 5, 0, 20 }, { 2, 3, 2, 3, 30 }, { 10, 30, 1, 0, 12 }, { 6, 15, 6, 15, 20 }, { 4, 30, 9, 0, 10 }, { 12, 30, 7, 0, 15 }, { 7, 30, 11, 0, 20 }, { 2, 30, 0, 0, 0 }, { 8, 30, 0, 0, 0 } };

		/// <summary>Moolatrikona, exaltation, own sign, debilitation (opposite the exaltation), else NA.</summary>
		public static PlnStrength PositionalStrength(double Position, PlanetsID Planet)
		{
			int p = (int)Planet - 1;
			double x = NormalizeDegree(Position), d = x % 30;
			int r = (int)(x / 30) + 1;
			if (p < 0 || p > 8)
				return PlnStrength.NA;
			if (r == Dignity[p, 2] && d >= Dignity[p, 3] && d < Dignity[p, 4])
				return PlnStrength.MoolaTrikana;
			if (r == Dignity[p, 0] && d < Dignity[p, 1])
				return PlnStrength.Ucham;
			if (p < 7 && GetKingPlanetofRasi(r) == p + 1)
				return PlnStrength.SwaShethram;
			return r == (Dignity[p, 0] + 5) % 12 + 1 ? PlnStrength.Neecham : PlnStrength.NA;
		}

		/// <summary>
		/// Sign aspect of a planet in FromRasi on ToRasi: all the 7th; Mars also the 4th and 8th,
		/// Jupiter, Rahu and Kethu the 5th and 9th, Saturn the 3rd and 10th.
		/// </summary>
		public static bool IsHaveAspect(PlanetsID Planet, int FromRasi, int ToRasi)
		{
			int h = ((ToRasi - FromRasi) % 12 + 12) % 12 + 1;
			switch (Planet)
			{
				case PlanetsID.Mars:
					return h == 4 || h == 7 || h == 8;
				case PlanetsID.Jupiter:
				case PlanetsID.Rahu:
				case PlanetsID.Kethu:
					return h == 5 || h == 7 || h == 9;
				case PlanetsID.Saturn:
					return h == 3 || h == 7 || h == 10;
				default:
					return h == 7;
			}
		}

		public static int GetKingPlanetofRasi(int Rasi)
		{
			return (int)Horoscope.BhavaAdhipan(Rasi, 1);
		}

		/// <summary>
		/// Rasi, hora lord (1 Sun, 2 Moon), drekkana, saptamsa, navamsa, dasamsa, dwadasamsa,
		/// shodasamsa (signs 1..12) and trimsamsa lord (planet index), by Parasara's rules.
		/// </summary>
		public static int[] SpthaVargaOfAPlanet(double Position)
		{
			double x = NormalizeDegree(Position), d = x % 30;
			int r = (int)(x / 30);
			bool odd = r % 2 == 0;
			int[] v = { r, 0, r + 4 * (int)(d / 10), r + (odd ? 0 : 6) + (int)(d * 7 / 30), (int)(x * 3 / 10), r + (odd ? 0 : 8) + (int)(d / 3), r + (int)(d / 2.5), r % 3 * 4 + (int)(d * 16 / 30), 0 };
			for (int i = 0; i < 8; i++)
				v[i] = v[i] % 12 + 1;
			v[1] = (d < 15) == odd ? 1 : 2;
			// Trimsamsa: Mars, Saturn, Jupiter, Mercury, Venus over 5, 5, 8, 7, 5 degrees in odd
			// signs, reversed in even signs.
			int k = 0;
			int[] end = odd ? new int[] { 5, 10, 18, 25 } : new int[] { 5, 12, 20, 25 };
			while (k < 4 && d >= end[k])
				k++;
			v[8] = (odd ? "37546" : "64573")[k] - '0';
			return v;
		}

		/// <summary>Whether Position lies on the arc from Start up to End, across 0 if need be.</summary>
		public static bool IsInnerPosition(double Position, double Start, double End)
		{
			double p = NormalizeDegree(Position), s = NormalizeDegree(Start), e = NormalizeDegree(End);
			return s <= e ? p >= s && p < e : p >= s || p < e;
		}

		/// <summary>Akam naal: the Moon's star is one of the 14 stars from the Sun's star on.</summary>
		public static bool IsAkamNaal(int MoonStar, int SunStar)
		{
			return ((MoonStar - SunStar) % 27 + 27) % 27 < 14;
		}

		/// <summary>
		/// The ruling bird of the Moon's star (1 vulture, 2 owl, 3 crow, 4 cock, 5 peacock), the
		/// order reversed in the dark half; Nop gets the half, 1 bright or 2 dark.
		/// </summary>
		public static int Agadithya(double Sun, double Moon, out int Nop)
		{
			int star = (int)(NormalizeDegree(Moon) * 3 / 40), g = star < 5 ? 0 : star < 11 ? 1 : star < 17 ? 2 : star < 22 ? 3 : 4;
			Nop = NormalizeDegree(Moon - Sun) < 180 ? 1 : 2;
			return Nop == 1 ? g + 1 : 5 - g;
		}

		/// <summary>"?" and the Rahu kalam of the day (see GetRahuKalamYearly).</summary>
		public static string GetRahuKalam(DateTime t, DateTime SunRise, DateTime SunSet)
		{
			return "?" + GetRahuKalamYearly(t, SunRise, SunSet);
		}

		/// <summary>
		/// The eighth of the daytime ruled by Rahu: Sunday the 8th, Monday 2nd, Tuesday 7th,
		/// Wednesday 5th, Thursday 6th, Friday 4th, Saturday 3rd.
		/// </summary>
		public static string GetRahuKalamYearly(DateTime t, DateTime SunRise, DateTime SunSet)
		{
			double h8 = (SunSet - SunRise).TotalSeconds / 8;
			DateTime s = SunRise.AddSeconds(h8 * ("7164532"[(int)t.DayOfWeek] - '0'));
			return s.ToString("hh:mm:ss tt") + " To " + s.AddSeconds(h8).ToString("hh:mm:ss tt");
		}

		/// <summary>
		/// The eight parts of the daytime of t's date with their names and Vela labels, ruled from
		/// the weekday's lord as in Ephemeris.GetPlanetRiseTime: "name?from To to, vela|" each.
		/// </summary>
		public static string GetPlanetDayRiseTime(DateTime t, DateTime SunRise, DateTime SunSet, string ConnStr, string Language)
		{
			List<string> s = SqlData.GetSqlDataGroupLite(ConnStr, "HeadStrings", "HED" + Language, "IdStr", "PLNPOS", 29, 36);
			List<string> v = SqlData.GetSqlDataGroupLite(ConnStr, "HeadStrings", "HED" + Language, "IdStr", "Vela", 0, 2);
			double h8 = (SunSet - SunRise).TotalSeconds / 8;
			int w = (int)t.DayOfWeek;
			string str = "";
			for (int i = 0; i < 8; i++)
				str += s[i < 7 ? (w + i) % 7 : 7] + "?" + SunRise.AddSeconds(h8 * i).ToString("hh:mm tt") + " To " + SunRise.AddSeconds(h8 * (i + 1)).ToString("hh:mm tt") + ", " + v[(w + i) % 3] + "|";
			return str;
		}

		static double[][] Parse(params string[] s)
		{
			return Array.ConvertAll(s, x => Array.ConvertAll(x.Split(' '), y => double.Parse(y, CultureInfo.InvariantCulture)));
		}

		// VSOP87 Earth (Meeus App. III): amplitude (1e-8), phase, frequency per millennium for
		// L0..L5 and R0..R3.
		static readonly double[][] EL = Parse(
			"175347046 0 0 3341656 4.6692568 6283.07585 34894 4.6261 12566.1517 3497 2.7441 5753.3849 3418 2.8289 3.5231 3136 3.6277 77713.7715 2676 4.4181 7860.4194 2343 6.1352 3930.2097 1324 0.7425 11506.7698 1273 2.0371 529.691 "
				+ "1199 1.1096 1577.3435 990 5.233 5884.927 902 2.045 26.298 857 3.508 398.149 780 1.179 5223.694 753 2.533 5507.553 505 4.583 18849.228 492 4.205 775.523 357 2.92 0.067 317 5.849 11790.629 "
				+ "284 1.899 796.298 271 0.315 10977.079 243 0.345 5486.778 206 4.806 2544.314 205 1.869 5573.143 202 2.458 6069.777 156 0.833 213.299 132 3.411 2942.463 126 1.083 20.775 115 0.645 0.98 "
				+ "103 0.636 4694.003 102 0.976 15720.839 102 4.267 7.114 99 6.21 2146.17 98 0.68 155.42 86 5.98 161000.69 85 1.3 6275.96 85 3.67 71430.7 80 1.81 17260.15 79 3.04 12036.46 "
				+ "75 1.76 5088.63 74 3.5 3154.69 74 4.68 801.82 70 0.83 9437.76 62 3.98 8827.39 61 1.82 7084.9 57 2.78 6286.6 56 4.39 14143.5 56 3.47 6279.55 52 0.19 12139.55 "
				+ "52 1.33 1748.02 51 0.28 5856.48 49 0.49 1194.45 41 5.37 8429.24 41 2.4 19651.05 39 6.17 10447.39 37 6.04 10213.29 37 2.57 1059.38 36 1.71 2352.87 36 1.78 6812.77 "
				+ "33 0.59 17789.85 30 0.44 83996.85 30 2.74 1349.87 25 3.16 4690.48",
			"628331966747 0 0 206059 2.678235 6283.07585 4303 2.6351 12566.1517 425 1.59 3.523 119 5.796 26.298 109 2.966 1577.344 93 2.59 18849.23 72 1.14 529.69 68 1.87 398.15 67 4.41 5507.55 "
				+ "59 2.89 5223.69 56 2.17 155.42 45 0.4 796.3 36 0.47 775.52 29 2.65 7.11 21 5.34 0.98 19 1.85 5486.78 19 4.97 213.3 17 2.99 6275.96 16 0.03 2544.31 "
				+ "16 1.43 2146.17 15 1.21 10977.08 12 2.83 1748.02 12 3.26 5088.63 12 5.27 1194.45 12 2.08 4694 11 0.77 553.57 10 1.3 6286.6 10 4.24 1349.87 9 2.7 242.73 "
				+ "9 5.64 951.72 8 5.3 2352.87 6 2.65 9437.76 6 4.67 4690.48",
			"52919 0 0 8720 1.0721 6283.0758 309 0.867 12566.152 27 0.05 3.52 16 5.19 26.3 16 3.68 155.42 10 0.76 18849.23 9 2.06 77713.77 7 0.83 775.52 5 4.66 1577.34 "
				+ "4 1.03 7.11 4 3.44 5573.14 3 5.14 796.3 3 6.05 5507.55 3 1.19 242.73 3 6.12 529.69 3 0.31 398.15 3 2.28 553.57 2 4.38 5223.69 2 3.75 0.98",
			"289 5.844 6283.076 35 0 0 17 5.49 12566.15 3 5.2 155.42 1 4.72 3.52 1 5.3 18849.23 1 5.97 242.73", "114 3.142 0 8 4.13 6283.08 1 3.84 12566.15", "1 3.14 0");
		static readonly double[][] ER = Parse("100013989 0 0 1670700 3.0984635 6283.07585 13956 3.05525 12566.1517 3084 5.1985 77713.7715 1628 1.1739 5753.3849 1576 2.8469 7860.4194 925 5.453 11506.77 542 4.564 3930.21 472 3.661 5884.927 346 0.964 5507.553 "
				+ "329 5.9 5223.694 307 0.299 5573.143 243 4.273 11790.629 212 5.847 1577.344 186 5.022 10977.079 175 3.012 18849.228",
			"103019 1.10749 6283.07585 1721 1.0644 12566.1517 702 3.142 0 32 1.02 18849.23 31 2.84 5507.55 25 1.32 5223.69", "4359 5.7846 6283.0758 124 5.579 12566.152", "145 4.273 6283.076");

		// Moon (Meeus table 47.A): multiples of D, M, M', F and the amplitude in 1e-6 degrees.
		static readonly int[] MoonTerms = Array.ConvertAll(("0 0 1 0 6288774 2 0 -1 0 1274027 2 0 0 0 658314 0 0 2 0 213618 0 1 0 0 -185116 0 0 0 2 -114332 2 0 -2 0 58793 2 -1 -1 0 57066 "
				+ "2 0 1 0 53322 2 -1 0 0 45758 0 1 -1 0 -40923 1 0 0 0 -34720 0 1 1 0 -30383 2 0 0 -2 15327 0 0 1 2 -12528 0 0 1 -2 10980 "
				+ "4 0 -1 0 10675 0 0 3 0 10034 4 0 -2 0 8548 2 1 -1 0 -7888 2 1 0 0 -6766 1 0 -1 0 -5163 1 1 0 0 4987 2 -1 1 0 4036 "
				+ "2 0 2 0 3994 4 0 0 0 3861 2 0 -3 0 3665 0 1 -2 0 -2689 2 0 -1 2 -2602 2 -1 -2 0 2390 1 0 1 0 -2348 2 -2 0 0 2236 "
				+ "0 1 2 0 -2120 0 2 0 0 -2069 2 -2 -1 0 2048 2 0 1 -2 -1773 2 0 0 2 -1595 4 -1 -1 0 1215 0 0 2 2 -1110 3 0 -1 0 -892 "
				+ "2 1 1 0 -810 4 -1 -2 0 759 0 2 -1 0 -713 2 2 -1 0 -700 2 1 -2 0 691 2 -1 0 -2 596 4 0 1 0 549 0 0 4 0 537 "
				+ "4 -1 0 0 520 1 0 -2 0 -487 2 1 0 -2 -399 0 0 2 -2 -381 1 1 1 0 351 3 0 -2 0 -340 4 0 -3 0 330 2 -1 2 0 327 "
				+ "0 2 1 0 -323 1 1 -1 0 299 2 0 3 0 294").Split(' '), int.Parse);

		// Mercury .. Neptune: N, i, w, a, e, M with their daily rates (degrees, AU) from 2000-01-00.0;
		// Pluto: a, e, I, L, perihelion, node of J2000 with their rates per century.
		static readonly double[][] Elements = Parse(
			"48.3313 3.24587E-5 7.0047 5E-8 29.1241 1.01444E-5 0.387098 0 0.205635 5.59E-10 168.6562 4.0923344368",
			"76.6799 2.4659E-5 3.3946 2.75E-8 54.891 1.38374E-5 0.72333 0 0.006773 -1.302E-9 48.0052 1.6021302244",
			"49.5574 2.11081E-5 1.8497 -1.78E-8 286.5016 2.92961E-5 1.523688 0 0.093405 2.516E-9 18.6021 0.5240207766",
			"100.4542 2.76854E-5 1.303 -1.557E-7 273.8777 1.64505E-5 5.20256 0 0.048498 4.469E-9 19.895 0.0830853001",
			"113.6634 2.3898E-5 2.4886 -1.081E-7 339.3939 2.97661E-5 9.55475 0 0.055546 -9.499E-9 316.967 0.0334442282",
			"74.0005 1.3978E-5 0.7733 1.9E-8 96.6612 3.0565E-5 19.18171 -1.55E-8 0.047318 7.45E-9 142.5905 0.011725806",
			"131.7806 3.0173E-5 1.77 -2.55E-7 272.8461 -6.027E-6 30.05826 3.313E-8 0.008606 2.15E-9 260.2471 0.005995147",
			"39.48211675 -0.00031596 0.2488273 5.17E-5 17.14001206 4.818E-5 238.92903833 145.20780515 224.06891629 -0.04062942 110.30393684 -0.01183482");

		public static class InternalFunction
		{
			public static double fract(double x)
			{
				return x - (long)x;
			}
		}
	}
}
