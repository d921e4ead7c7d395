namespace Astrology
{
	// Planet indexes as in Horoscope.ThePlanet: 1 Sun ... 7 Saturn, 8 Rahu, 9 Ketu.
	public enum PlanetsID
	{
		Sun = 1, Moon, Mars, Mercury, Jupiter, Venus, Saturn, Rahu, Kethu
	}

	// The names are HeadStrings keys (Horoscope reads PosStreng.ToString()).
	public enum PlnStrength
	{
		NA, Ucham, MoolaTrikana, SwaShethram, Neecham
	}

	public enum Ayanamsa
	{
		Lahiri, LahiriCT, KpNew
	}

	// Upagrahas of Saturn (0), Sun, Moon, Mars, Mercury, Jupiter and Venus: the value is the ruling
	// planet's index, with Saturn's Gulika at 0 as Horoscope passes it.
	public enum Satellite
	{
		Gulika = 0, Kalan, Pridhi, Maranam, ArdhaPraharam, YamaKandakam, Mandi
	}

	public enum RasiID
	{
		Medam = 1, Idavam, Midhunam, Karkkidakam, Chingam, Kanni, Thulam, Vrschikam, Dhanu, Makaram, Kumbham, Meenam
	}

	// Horoscope tests only SouthIndian and NorthIndian; every other value draws the East layout.
	public enum RasiCharStyle
	{
		SouthIndian, NorthIndian, EastIndian, NOTSET
	}

	// Bad, Average and Good count 0, 1 and 2 half points in the star match total.
	public enum Results
	{
		Bad = 0, Average = 1, Good = 2, VeryGood = 3, Neutral = 4
	}

	public enum MatchType
	{
		Star, PapaSamya, KujaPapa, DasaOverlap, EqualDasa
	}
}
