/*
 * Reads attendance punches from daily log files in the dochadzka folder under the database
 * directory and returns them as DochItem objects. Whole files are first skipped by the day in
 * their name, then each semicolon line is filtered by exact time, card and terminal. Sorting the
 * names ordinally gives day order, and lines within a day keep file order.
 */
using System;
using System.Collections;
using System.Globalization;
using System.IO;
using MainTools;

namespace agenda2.Dochadzka
{
	/// <summary>
	/// Dochadzka z ciarovych citaciek: zaznamy, ktore dochadzkovy terminal (DochTerminal.saveToLog)
	/// zapisuje do dennych suborov dochadzka\logRRRRMMDD.log, riadok cas;karta;terminal;akcia.
	/// </summary>
	public class DochDataProviderBar : DochDataProvider
	{
		public DochDataProviderBar(MainForm form) : base(form)
		{
			PROVIDER_ID = DochManagement.DOCHSYSTEM_BARCODE;
			PROVIDER_NAME = "Čiarové čítačky";
		}

		private static string GetLogDir()
		{
			// The folder name is appended to the returned directory string as is, without
			// Path.Combine.
			return Tools.GetDBDirectoryMU() + "dochadzka";
		}

		/// <summary>
		/// Interval je polootvoreny: from patri, to nie. DateTime.MinValue znamena bez hranice.
		/// </summary>
		public override ArrayList GetDataDevices(DateTime from, DateTime to, string[] device_ids, string user_id)
		{
			ArrayList rez = new ArrayList();
			string directory = GetLogDir();
			if (!Directory.Exists(directory))
			{
				return rez;
			}

			string[] subory = Directory.GetFiles(directory, "log*.log");
			Array.Sort(subory, StringComparer.Ordinal);
			foreach (string subor in subory)
			{
				DateTime den;
				string meno = Path.GetFileNameWithoutExtension(subor);
				// Substring(3) drops the log prefix; a file whose remaining name does not parse as
				// yyyyMMdd is skipped.
				if (!DateTime.TryParseExact(meno.Substring(3), "yyyyMMdd", CultureInfo.InvariantCulture, DateTimeStyles.None, out den))
				{
					continue;
				}
				// cely den mimo intervalu preskocime
				if (!from.Equals(DateTime.MinValue) && den.AddDays(1) <= from) continue;
				// A day's file is skipped when the day starts at or after to, since to is
				// exclusive: to at midnight drops that day, while to at 08:00 keeps the file for
				// the per-line check.
				if (!to.Equals(DateTime.MinValue) && den >= to) continue;

				string[] riadky;
				try
				{
					riadky = File.ReadAllLines(subor);
				}
				catch (Exception ex)
				{
					Console.WriteLine(ex.ToString());
					// An unreadable file is reported on the console and skipped; the other files
					// are still read.
					continue;
				}
				foreach (string riadok in riadky)
				{
					string[] polia = riadok.Trim().Split(';');
					if (polia.Length < 3) continue;
					DateTime cas;
					if (!DateTime.TryParseExact(polia[0], "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture, DateTimeStyles.None, out cas))
					{
						continue;
					}
					if (!from.Equals(DateTime.MinValue) && cas < from) continue;
					if (!to.Equals(DateTime.MinValue) && cas >= to) continue;
					// A null or empty user_id turns off the card filter.
					if (user_id != null && user_id.Length > 0 && user_id != polia[1]) continue;
					// A null array allows every terminal; an empty array matches none.
					if (device_ids != null && Array.IndexOf(device_ids, polia[2]) < 0) continue;

					rez.Add(new DochItem(cas, polia[1], polia[2], polia.Length > 3 ? polia[3] : ""));
				}
			}
			return rez;
		}
	}
}
