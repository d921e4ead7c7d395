using System;

namespace Astrology
{
	// SIGNATURES ONLY: the astronomical calculator is being written; every body throws.
	public class Planets
	{
		public Planets(LatLonLoc Location, Ayanamsa Ayanamsa) { }
		public double SidTime { get { throw new NotImplementedException(); } }
		public double Aynamsa(DateTime t) { throw new NotImplementedException(); }
		public double Sun(DateTime t) { throw new NotImplementedException(); }
		public double MoonRahuKethu(DateTime t, out double Rahu, out double Kethu) { throw new NotImplementedException(); }
		public double Mars(DateTime t) { throw new NotImplementedException(); }
		public double Mercury(DateTime t) { throw new NotImplementedException(); }
		public double Jupitar(DateTime t) { throw new NotImplementedException(); }
		public double Venus(DateTime t) { throw new NotImplementedException(); }
		public double Saturn(DateTime t) { throw new NotImplementedException(); }
		public double Uranas(DateTime t) { throw new NotImplementedException(); }
		public double Neptune(DateTime t) { throw new NotImplementedException(); }
		public double Pluto(DateTime t) { throw new NotImplementedException(); }
		public double Lagnam(DateTime t) { throw new NotImplementedException(); }
		public double Satellites(DateTime t, int Satellite, out DateTime Start, out int Part) { throw new NotImplementedException(); }
		public DateTime SunRise(DateTime t) { throw new NotImplementedException(); }
		public DateTime SunSet(DateTime t) { throw new NotImplementedException(); }
		public MalDateTime EngDateToMalayalam(DateTime t) { throw new NotImplementedException(); }
		public DateTime MalToEngDateTime(MalDateTime m) { throw new NotImplementedException(); }
		public Panchaga Panchanga(double Sun, double Moon) { throw new NotImplementedException(); }
		public double[,] Mid12Bhavas(DateTime t) { throw new NotImplementedException(); }
		public int[,] AshtaVargam(DateTime t) { throw new NotImplementedException(); }

		public static string DegreeToString(double Degree, bool InSign) { throw new NotImplementedException(); }
		public static double NormalizeDegree(double Degree) { throw new NotImplementedException(); }
		public static double Distance(double A, double B) { throw new NotImplementedException(); }
		public static PlnStrength PositionalStrength(double Position, PlanetsID Planet) { throw new NotImplementedException(); }
		public static bool IsHaveAspect(PlanetsID Planet, int FromRasi, int ToRasi) { throw new NotImplementedException(); }
		public static int GetKingPlanetofRasi(int Rasi) { throw new NotImplementedException(); }
		public static int[] SpthaVargaOfAPlanet(double Position) { throw new NotImplementedException(); }
		public static bool IsInnerPosition(double Position, double Start, double End) { throw new NotImplementedException(); }
		public static bool IsAkamNaal(int MoonStar, int SunStar) { throw new NotImplementedException(); }
		public static int Agadithya(double Sun, double Moon, out int Nop) { throw new NotImplementedException(); }
		public static string GetRahuKalam(DateTime t, DateTime SunRise, DateTime SunSet) { throw new NotImplementedException(); }
		public static string GetRahuKalamYearly(DateTime t, DateTime SunRise, DateTime SunSet) { throw new NotImplementedException(); }
		public static string GetPlanetDayRiseTime(DateTime t, DateTime SunRise, DateTime SunSet, string ConnStr, string Language) { throw new NotImplementedException(); }

		public static class InternalFunction
		{
			public static double fract(double x) { return x - (long)x; }
		}
	}
}
