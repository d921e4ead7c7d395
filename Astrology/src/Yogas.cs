using System;
using System.Collections;
using System.Data.SQLite;

namespace Astrology
{
	/// <summary>
	/// The yogas of the MahaYogas table that hold for a birth chart. The rules count houses by
	/// whole signs from the reference (1 = the same sign); each rule is the one its row's
	/// Condition text states, picked by YogaID.
	/// </summary>
	public class Yogas
	{
		public ArrayList AllYogaList = new ArrayList();
		public ArrayList AllApplicableYogaList = new ArrayList();
		public ArrayList AllApplicableBenificialYogaList = new ArrayList();

		// Indexes of Horoscope.ThePlanet: 0 Lagna, 1 Sun, 2 Moon, 3 Mars ... 7 Saturn, 8 Rahu, 9 Ketu.
		static readonly int[] Seven = { 1, 2, 3, 4, 5, 6, 7 }, Five = { 3, 4, 5, 6, 7 }, Benefics = { 4, 5, 6 }, Malefics = { 1, 3, 7, 8, 9 };
		static readonly int[] Kendra = { 1, 4, 7, 10 }, KendraTrikona = { 1, 4, 5, 7, 9, 10 };
		// Exaltation sign of the Sun to Saturn.
		static readonly int[] Exaltation = { 0, 1, 2, 10, 6, 4, 12, 7 };

		int[] sign = new int[10];

		public Yogas(HoroscopeInData HoroInData)
		{
			Horoscope horo = new Horoscope(HoroInData, "", Miscellaneous.GetRegistryHoroPapaExceptions());
			for (int i = 0; i < 10; i++)
				sign[i] = horo.ThePlanet[i].RasiNumber;
			bool[] holds = Rules();
			using (SQLiteConnection conn = new SQLiteConnection(Miscellaneous.GetSQLiteProphetURI()))
			{
				conn.Open();
				using (SQLiteCommand cmd = new SQLiteCommand("SELECT YogaID, Benefic, [Name" + HoroInData.Language + "] FROM MahaYogas ORDER BY YogaID", conn))
				using (SQLiteDataReader reader = cmd.ExecuteReader())
				{
					while (reader.Read())
					{
						YogaIdName yoga = new YogaIdName(Convert.ToInt32(reader.GetValue(0)), Convert.ToString(reader.GetValue(2)));
						AllYogaList.Add(yoga);
						if (yoga.YogaID > 0 && yoga.YogaID < holds.Length && holds[yoga.YogaID])
						{
							AllApplicableYogaList.Add(yoga);
							if (Convert.ToString(reader.GetValue(1)) == "1")
								AllApplicableBenificialYogaList.Add(yoga);
						}
					}
				}
			}
		}

		// Whether each yoga holds, indexed by YogaID.
		private bool[] Rules()
		{
			bool moon2 = Any(Five, 2, 2), moon12 = Any(Five, 2, 12), sun2 = Any(Five, 1, 2), sun12 = Any(Five, 1, 12);
			int lord1 = Lord(1), lord4 = Lord(4), lord9 = Lord(9);
			return new bool[]
			{
				false,
				In(5, 2, Kendra),                                           // 1 Gajakesari
				sign[1] == sign[4],                                         // 2 Budha-Aditya
				Mahapurusha(3), Mahapurusha(4), Mahapurusha(5), Mahapurusha(6), Mahapurusha(7), // 3-7 Ruchaka, Bhadra, Hamsa, Malavya, Sasa
				In(3, 2, 1, 7),                                             // 8 Chandra-Mangala
				moon2 && !moon12, moon12 && !moon2, moon2 && moon12,        // 9-11 Sunapha, Anapha, Durudhara
				!moon2 && !moon12 && !Any(Five, 2, 1),                      // 12 Kemadruma
				sun2 && !sun12, sun12 && !sun2, sun2 && sun12,              // 13-15 Vesi, Vasi, Ubhayachari
				Array.TrueForAll(Benefics, p => In(p, 2, 6, 7, 8)),         // 16 Adhi
				Any(Benefics, 0, 10) || Any(Benefics, 2, 10),               // 17 Amala
				In(5, 2, 6, 8, 12) && !In(5, 0, Kendra),                    // 18 Shakata
				In(lord9, lord4, Kendra) && Dignified(lord1),               // 19 Kahala
				Dignified(lord9) && In(lord9, 0, KendraTrikona) && In(lord1, 0, KendraTrikona), // 20 Lakshmi
				Array.Exists(Seven, p => Array.Exists(Seven, q => q != p && Owner(sign[p]) == q && Owner(sign[q]) == p)), // 21 Parivartana
				sign[5] == sign[8] || sign[5] == sign[9],                   // 22 Guru-Chandala
				Array.TrueForAll(Seven, p => House(p, 8) <= 7) || Array.TrueForAll(Seven, p => House(p, 9) <= 7), // 23 Kala Sarpa
				Any(Benefics, 0, 2) && Any(Benefics, 0, 12),                // 24 Shubha Kartari
				Any(Malefics, 0, 2) && Any(Malefics, 0, 12)                 // 25 Papa Kartari
			};
		}

		// The house of planet p counted from the sign of planet From.
		private int House(int p, int From)
		{
			return (sign[p] - sign[From] + 12) % 12 + 1;
		}

		private bool In(int p, int From, params int[] Houses)
		{
			return Array.IndexOf(Houses, House(p, From)) >= 0;
		}

		private bool Any(int[] Set, int From, params int[] Houses)
		{
			return Array.Exists(Set, p => In(p, From, Houses));
		}

		private static int Owner(int Sign)
		{
			return (int)Horoscope.BhavaAdhipan(Sign, 1);
		}

		// The lord of the given house from the lagna.
		private int Lord(int House)
		{
			return (int)Horoscope.BhavaAdhipan(sign[0], House);
		}

		// In its own or exaltation sign.
		private bool Dignified(int p)
		{
			return Owner(sign[p]) == p || Exaltation[p] == sign[p];
		}

		private bool Mahapurusha(int p)
		{
			return In(p, 0, Kendra) && Dignified(p);
		}
	}
}
