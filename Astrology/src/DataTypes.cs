using System;
using System.Collections.Generic;

namespace Astrology
{
	// One row of Horoscope.ThePlanet. A struct: the array is written without creating its items.
	public struct Planet
	{
		public double Position;
		public double Position2;
		public int RasiNumber;
		public string ShortName;
		public string LongName;
		public string RasiName;
		public string RasiDegree;
		public string DegreeString;
		public string RasiStar;
		public PlnStrength PosStreng;
		public string StrPosStreng;
		public string StrDhristi;

		// The same test as the ">"/"<" mark Horoscope adds to RasiDegree: "<" when the position a day
		// later is smaller.
		public string Direction
		{
			get { return Position2 < Position ? "<" : ">"; }
		}
	}

	// A Kerala (Kollam era) date: Month 1 is Chingam, Week 0 is Sunday.
	public struct MalDateTime
	{
		public int Year;
		public int Month;
		public int Date;
		public int Week;
		public int Rethu;
		public bool Ayanam;
		public bool AfterSunSet;
		public int Nazika;
		public int Vinazika;
		public int Kalidhinam;
		public string SakaDate;
	}

	public struct MalDateTimeString
	{
		public string SakaDate;
		public string Ayanam;
		public string Rethu;
		public string Date;
		public string Week;
		public string Time;
		public string Kalidhinam;
	}

	// The five limbs for a Sun and Moon longitude: Star 0..26, StarPada 1..4, Thithi 0..29,
	// Karanam 1 or 2 (half of the thithi), NithayYoga 0..26.
	public struct Panchaga
	{
		public int Star;
		public int StarPada;
		public int Thithi;
		public int Karanam;
		public int NithayYoga;
		public int StarNazika;
		public int StarVnazika;
		public int ThithiNazika;
		public int ThithiVnazika;
		public int KaranamNazika;
		public int KaranamVnazika;
		public int NithyaYogaNazika;
		public int NithyaYogaVnazika;
		public int Ganam;
		public int Yoni;
	}

	public struct PanchagaString
	{
		public string StarHD;
		public string Star;
		public string StarMis1HD;
		public string StarMis1;
		public string StarMis2HD;
		public string StarMis2;
		public string StarPada;
		public string StarNazika;
		public string ThithiHD;
		public string Thithi;
		public string ThithiNazika;
		public string KaranamHD;
		public string Karanam;
		public string KaranamNazika;
		public string NithayYogaHD;
		public string NithayYoga;
		public string NithayYogaNazika;
	}

	public struct BalanceDasa
	{
		public int DasaNo;
		public string DasaName;
		public int Years;
		public int Months;
		public int Days;
		public int TotalDays;
	}

	// A struct: the dasa lists add one variable repeatedly and then change it.
	public struct DasaPeriod
	{
		public DateTime StartDT;
		public DateTime EndDT;
		public int DasaNo;
		public string DasaName;
		public string AgeString;
		public string DasaPrdIndxStr;
	}

	public struct PapaValues
	{
		public string[] PapaStr;
		public float Total;
		public int KujaPosition;
		public bool KujaPapam;
	}

	public struct PapaExceptions
	{
		public bool Ucham;
		public bool MoolaTrikona;
		public bool SwaShethram;
		public bool Neecham;
		public bool JupiterAspect;
		public bool Mowddyam;
		public bool Ret;
	}

	// Latitude "deg:min N", Longitude "deg:min E", TimeZone "+h:mm, name", as LatLonLoc parses them.
	public struct LatLonStr
	{
		public string Latitude;
		public string Longitude;
		public string TimeZone;
		public string State;
		public string Place;
	}

	public struct HoroscopeInData
	{
		public string Name;
		public bool Sex;
		public DateTime BirTime;
		public LatLonStr Location;
		public string Language;
	}

	public struct MatchInData
	{
		public HoroscopeInData FemaleHoroscopeInput;
		public HoroscopeInData MaleHoroscopeInput;
	}

	public struct MatchNeedFlags
	{
		public bool FacePage;
		public bool RasiChart;
		public bool NavamsaChart;
		public bool StarMatch;
		public bool Papasamya;
		public bool RasiBased;
		public bool DasaMatch;
		public bool FinalResult;
	}

	public struct MatchArray
	{
		public MatchType MatchType;
		public Results MatchResult;
		public string MatchResultString;
	}

	public struct StarMatchEntries
	{
		public string MatchName;
		public Results MatchResult;
		public string MatchValueStr;
	}

	public struct StarMatch
	{
		public StarMatchEntries[] StarMatchList;
		public int Total;
		public Results Result;
		public string TotalHeading;
		public string ResultHeading;
		public string ResultString;
	}

	public struct PapaSamya
	{
		public float Difference;
		public string DifferenceStr;
		public Results ResultPapa;
		public Results ResultKuja;
		public string ResultPapaStr;
		public string ResultKujaStr;
	}

	public struct DasaMatch
	{
		public DasaPeriod[] FemaleDasaList;
		public DasaPeriod[] MaleDasaList;
		public Results DasaOverlapResult;
		public Results EqualDasaResult;
		public string DasaOverlapStr;
		public string EqualDasaStr;
	}

	public struct GenOptions
	{
		public string ConLanguage;
		public string ConFontName;
		public float ConFontSize;
		public string RelSymbol;
		public string OwnAddress;
		public bool RasiChartSouth;
		public bool RasiChartNorth;
		public bool RasiChartBW;
	}

	public struct PanchangaPower
	{
		public int DayNo;
		public int DayPower;
		public int StarNo;
		public int StarPower;
		public int ThithiNo;
		public int ThithiPower;
		public int NithyaYogaNo;
		public int NithyaYogaPower;
		public int KaranaNo;
		public int KaranaPower;
	}

	// One row of the Customers Panchanga table.
	public struct PanchangaTurn
	{
		public DateTime Engdate;
		public string MalDate;
		public string Panchaga;
		public string Remarks;
	}

	// One sign change; a struct because RasiTurn changes and adds the same variable in a loop.
	public struct rasiTurn
	{
		public string rasiNameFrom;
		public DateTime turnTime;
		public string rasiNameTo;
	}

	public struct RasiTurnDataIn
	{
		public DateTime FromTime;
		public DateTime ToTime;
		public LatLonStr LatLonStr1;
		public string Language;
		public bool isLagnam;
		public bool isSun;
		public bool isMoon;
		public bool isMars;
		public bool isMercury;
		public bool isJupiter;
		public bool isVenus;
		public bool isSaturn;
		public bool isRahu;
		public bool isKethu;
	}

	// A struct: YearlyPanchanga advances its own copy's FromTime.
	public struct PanchangaDataIn
	{
		public DateTime FromTime;
		public DateTime ToTime;
		public LatLonStr LatLonStr1;
		public string Language;
		public bool isRahuKal;
		public bool isStar;
		public bool isThithi;
		public bool isNithyaYoga;
		public bool isKarana;
		public bool isGulika;
	}

	public struct YogaData
	{
		public string Name;
		public string Condition;
		public string Result;
	}

	// Bound by list boxes through DisplayMember "YogaName" and ValueMember "YogaID".
	public class YogaIdName
	{
		public YogaIdName(int id, string name)
		{
			YogaID = id;
			YogaName = name;
		}

		public int YogaID { get; private set; }
		public string YogaName { get; private set; }
	}
}
