using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;
using System.Reflection;
using Microsoft.Win32;

namespace Astrology
{
	/// <summary>
	/// Where the databases and the saved options are. The databases live in the per-user
	/// Soldavo2024 data folder; one that is missing there is created from the script built into
	/// this library.
	/// </summary>
	public static class Miscellaneous
	{
		const string RegistryRoot = @"Software\SoldavoPROPHET2024\";

		public static string GetSQLiteProphetURI()
		{
			return GetSQLiteURI("Prophet2014lite.db");
		}

		public static string GetSQLiteLatLonURI()
		{
			return GetSQLiteURI("LatLon2015.db");
		}

		public static string GetSQLiteCustomerURI()
		{
			return GetSQLiteURI("Customers2010.db");
		}

		private static string GetSQLiteURI(string FileName)
		{
			string dataDir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Soldavo2024");
			string dbPath = Path.Combine(dataDir, FileName);
			string connStr = "Data Source=" + dbPath;
			if (!File.Exists(dbPath))
			{
				Directory.CreateDirectory(dataDir);
				string script;
				using (Stream stream = Assembly.GetExecutingAssembly().GetManifestResourceStream(Path.ChangeExtension(FileName, ".sql")))
				using (StreamReader reader = new StreamReader(stream))
					script = reader.ReadToEnd();
				using (SQLiteConnection conn = new SQLiteConnection(connStr))
				{
					conn.Open();
					using (SQLiteCommand cmd = new SQLiteCommand(script, conn))
						cmd.ExecuteNonQuery();
				}
			}
			return connStr;
		}

		public static DateTime InitTimeto12AM(DateTime Time)
		{
			return Time.Date;
		}

		public static GenOptions GetRegistryGenOptions()
		{
			GenOptions options = new GenOptions();
			// Not disposed: under Mono, closing one handle of a key empties the others open on it.
			RegistryKey key = Registry.CurrentUser.OpenSubKey(RegistryRoot + "GenOptions");
			options.ConLanguage = GetString(key, "ConLanguage", "ENG");
			options.ConFontName = GetString(key, "ConFontName", "Arial");
			options.ConFontSize = float.Parse(GetString(key, "ConFontSize", "10"), System.Globalization.CultureInfo.InvariantCulture);
			options.RelSymbol = GetString(key, "RelSymbol", "*");
			options.OwnAddress = GetString(key, "OwnAddress", "");
			options.RasiChartSouth = bool.Parse(GetString(key, "RasiChartSouth", "True"));
			options.RasiChartNorth = bool.Parse(GetString(key, "RasiChartNorth", "False"));
			options.RasiChartBW = bool.Parse(GetString(key, "RasiChartBW", "False"));
			return options;
		}

		public static PapaExceptions GetRegistryHoroPapaExceptions()
		{
			return GetRegistryPapaExceptions("HoroOptions");
		}

		public static PapaExceptions GetRegistryMatchPapaExceptions()
		{
			return GetRegistryPapaExceptions("MatchOptions");
		}

		// The Ex* values that FrmHDI and FrmMatch write; an absent value counts as set, as FrmMatch
		// reads it.
		private static PapaExceptions GetRegistryPapaExceptions(string SubKey)
		{
			PapaExceptions exceptions = new PapaExceptions();
			RegistryKey key = Registry.CurrentUser.OpenSubKey(RegistryRoot + SubKey);
			exceptions.Ucham = bool.Parse(GetString(key, "ExUcham", "True"));
			exceptions.MoolaTrikona = bool.Parse(GetString(key, "ExMoolaTrikona", "True"));
			exceptions.SwaShethram = bool.Parse(GetString(key, "ExSwaShethram", "True"));
			exceptions.Neecham = bool.Parse(GetString(key, "ExNeecham", "True"));
			exceptions.JupiterAspect = bool.Parse(GetString(key, "ExJupiterAspect", "True"));
			exceptions.Mowddyam = bool.Parse(GetString(key, "ExMowddyam", "True"));
			exceptions.Ret = bool.Parse(GetString(key, "ExRet", "True"));
			return exceptions;
		}

		private static string GetString(RegistryKey Key, string Name, string Default)
		{
			object value = Key == null ? null : Key.GetValue(Name);
			return value == null ? Default : value.ToString();
		}

		/// <summary>
		/// Heading is the "PapaException" text: a caption and the seven exception names, split by
		/// '?', in the order of the PapaExceptions fields. Gives the caption and the names of the
		/// exceptions that are set.
		/// </summary>
		public static string BuildExceptionsHeds(PapaExceptions Exceptions, string Heading)
		{
			string[] names = Heading.Split('?');
			bool[] set = { Exceptions.Ucham, Exceptions.MoolaTrikona, Exceptions.SwaShethram, Exceptions.Neecham,
				Exceptions.JupiterAspect, Exceptions.Mowddyam, Exceptions.Ret };
			List<string> applied = new List<string>();
			for (int i = 0; i < set.Length && i + 1 < names.Length; i++)
				if (set[i]) applied.Add(names[i + 1]);
			return names[0] + " " + string.Join(", ", applied);
		}
	}
}
