/*
 * Looks up single values by key, runs of numbered keys, and yoga rows by ID and language column
 * suffix. It also inserts places, panchanga rows and rasi turn lists, and empties tables. Each
 * public call opens and disposes its own connection. Only the group read reuses one connection for
 * all its keys.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;

namespace Astrology
{
	/// <summary>
	/// Reads and writes the SQLite databases. Table and column names come from the program's own
	/// code; every value is passed as a parameter. A key with no row gives "".
	/// </summary>
	public static class SqlData
	{
		public static string GetSqlDataLite(string ConnStr, string Table, string Column, string KeyColumn, string Key)
		{
			using (SQLiteConnection conn = new SQLiteConnection(ConnStr))
			{
				conn.Open();
				return GetValue(conn, Table, Column, KeyColumn, Key);
			}
		}

		public static int GetSqlDataIntLite(string ConnStr, string Table, string Column, string KeyColumn, string Key)
		{
			string value = GetSqlDataLite(ConnStr, Table, Column, KeyColumn, Key);
			// Any non-numeric text makes Convert.ToInt32 throw a FormatException.
			return value == "" ? 0 : Convert.ToInt32(value);
		}

		/// <summary>
		/// The values of the keys Prefix+From to Prefix+To, in that order, so index 0 holds
		/// Prefix+From.
		/// </summary>
		public static List<string> GetSqlDataGroupLite(string ConnStr, string Table, string Column, string KeyColumn, string Prefix, int From, int To)
		{
			List<string> values = new List<string>();
			using (SQLiteConnection conn = new SQLiteConnection(ConnStr))
			{
				conn.Open();
				// If From is greater than To, no query runs and the list is empty. With Prefix
				// "P", From 1 and To 3, the keys read are P1, P2 and P3.
				for (int i = From; i <= To; i++)
					values.Add(GetValue(conn, Table, Column, KeyColumn, Prefix + i));
			}
			return values;
		}

		private static string GetValue(SQLiteConnection conn, string Table, string Column, string KeyColumn, string Key)
		{
			using (SQLiteCommand cmd = new SQLiteCommand("SELECT [" + Column + "] FROM [" + Table + "] WHERE [" + KeyColumn + "] = @Key", conn))
			{
				cmd.Parameters.AddWithValue("@Key", Key);
				// ExecuteScalar gives null when no row matches and DBNull when the column is NULL;
				// both become "". When several rows match, only the first is used.
				object value = cmd.ExecuteScalar();
				return value == null || value == DBNull.Value ? "" : Convert.ToString(value);
			}
		}

		public static YogaData GetSqlDataYogaDetailesLite(string ConnStr, int YogaID, string Lang)
		{
			// Empty defaults mean an unknown YogaID returns blank strings rather than nulls.
			YogaData yoga = new YogaData { Name = "", Condition = "", Result = "" };
			using (SQLiteConnection conn = new SQLiteConnection(ConnStr))
			{
				conn.Open();
				// Lang is appended to each column name, so a Lang of X reads NameX, ConditionX and
				// ResultX.
				using (SQLiteCommand cmd = new SQLiteCommand("SELECT [Name" + Lang + "], [Condition" + Lang + "], [Result" + Lang + "] FROM MahaYogas WHERE YogaID = @ID", conn))
				{
					cmd.Parameters.AddWithValue("@ID", YogaID);
					using (SQLiteDataReader reader = cmd.ExecuteReader())
					{
						// Only the first matching row is read.
						if (reader.Read())
						{
							yoga.Name = Convert.ToString(reader.GetValue(0));
							yoga.Condition = Convert.ToString(reader.GetValue(1));
							yoga.Result = Convert.ToString(reader.GetValue(2));
						}
					}
				}
			}
			return yoga;
		}

		/// <summary>
		/// Adds a place to the LatLon database from a label such as
		/// "8:29 N|76:57 E|+5:30, India Standard Time".
		/// </summary>
		public static void AddLatLonTZ(string LatLonTZ, string Place)
		{
			// For "8:29 N|76:57 E|+5:30, India Standard Time", lat becomes [8, 29, N], lon becomes
			// [76, 57, E] and zone becomes [+5, 30]. A label with no comma makes IndexOf return
			// -1, and then Substring throws.
			string[] parts = LatLonTZ.Split('|');
			string[] lat = parts[0].Split(' ', ':');
			string[] lon = parts[1].Split(' ', ':');
			int comma = parts[2].IndexOf(',');
			string[] zone = parts[2].Substring(0, comma).Split(':');

			// The row always goes to the LatLon database, whatever database the other methods use.
			using (SQLiteConnection conn = new SQLiteConnection(Miscellaneous.GetSQLiteLatLonURI()))
			{
				conn.Open();
				using (SQLiteCommand cmd = new SQLiteCommand("INSERT INTO LatLon (PLACE, LatDeg, LatMin, LatDir, LonDeg, LonMin, LonDir, TZHour, TZMin, TZName) " +
					"VALUES (@PLACE, @LatDeg, @LatMin, @LatDir, @LonDeg, @LonMin, @LonDir, @TZHour, @TZMin, @TZName)", conn))
				{
					cmd.Parameters.AddWithValue("@PLACE", Place);
					cmd.Parameters.AddWithValue("@LatDeg", Convert.ToInt32(lat[0]));
					cmd.Parameters.AddWithValue("@LatMin", Convert.ToInt32(lat[1]));
					cmd.Parameters.AddWithValue("@LatDir", lat[2]);
					cmd.Parameters.AddWithValue("@LonDeg", Convert.ToInt32(lon[0]));
					cmd.Parameters.AddWithValue("@LonMin", Convert.ToInt32(lon[1]));
					cmd.Parameters.AddWithValue("@LonDir", lon[2]);
					// The hour is stored as text with its sign, such as "+5". The minutes are
					// stored without a sign, so "-3:30" gives "-3" and 30.
					cmd.Parameters.AddWithValue("@TZHour", zone[0].Trim());
					cmd.Parameters.AddWithValue("@TZMin", Math.Abs(Convert.ToInt32(zone[1])));
					cmd.Parameters.AddWithValue("@TZName", parts[2].Substring(comma + 1).Trim());
					cmd.ExecuteNonQuery();
				}
			}
		}

		public static void TruncateTableLite(string ConnStr, string Table)
		{
			using (SQLiteConnection conn = new SQLiteConnection(ConnStr))
			{
				conn.Open();
				// With no WHERE clause, every row is removed but the table itself remains.
				using (SQLiteCommand cmd = new SQLiteCommand("DELETE FROM [" + Table + "]", conn))
					cmd.ExecuteNonQuery();
			}
		}

		public static void InsertInPanchagaLite(string ConnStr, PanchangaTurn Row)
		{
			using (SQLiteConnection conn = new SQLiteConnection(ConnStr))
			{
				conn.Open();
				using (SQLiteCommand cmd = new SQLiteCommand("INSERT INTO Panchanga (EngDate, MalDate, Panchanga, Remarks) VALUES (@EngDate, @MalDate, @Panchanga, @Remarks)", conn))
				{
					// The date is bound as DbType.DateTime. A null text field is stored as "".
					cmd.Parameters.Add("@EngDate", DbType.DateTime).Value = Row.Engdate;
					cmd.Parameters.AddWithValue("@MalDate", Row.MalDate ?? "");
					cmd.Parameters.AddWithValue("@Panchanga", Row.Panchaga ?? "");
					cmd.Parameters.AddWithValue("@Remarks", Row.Remarks ?? "");
					cmd.ExecuteNonQuery();
				}
			}
		}

		public static void InsertInRasiTurnListLite(string ConnStr, List<rasiTurn> Turns, string PlanetName)
		{
			using (SQLiteConnection conn = new SQLiteConnection(ConnStr))
			{
				conn.Open();
				// All turns are inserted in one transaction. If any insert throws before Commit,
				// disposing the transaction rolls back the earlier inserts. An empty list commits
				// nothing.
				using (SQLiteTransaction tr = conn.BeginTransaction())
				{
					foreach (rasiTurn turn in Turns)
					{
						using (SQLiteCommand cmd = new SQLiteCommand("INSERT INTO RasiTurn (Planet, RasiFrom, RasiTo, TurnTime) VALUES (@Planet, @RasiFrom, @RasiTo, @TurnTime)", conn, tr))
						{
							cmd.Parameters.AddWithValue("@Planet", PlanetName);
							cmd.Parameters.AddWithValue("@RasiFrom", turn.rasiNameFrom ?? "");
							cmd.Parameters.AddWithValue("@RasiTo", turn.rasiNameTo ?? "");
							cmd.Parameters.Add("@TurnTime", DbType.DateTime).Value = turn.turnTime;
							cmd.ExecuteNonQuery();
						}
					}
					tr.Commit();
				}
			}
		}
	}
}
