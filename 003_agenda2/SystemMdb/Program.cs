using System;
using System.Data.OleDb;
using System.IO;
using System.Text;

namespace agenda2.SystemMdb
{
	/// <summary>
	/// Urobí prázdnu databázu system.mdb zo schémy system.sql: vykoná jej príkazy (oddelené
	/// bodkočiarkou na konci riadku) cez OleDb, teda cez náhradu Jet OLE DB.
	/// Použitie: SystemMdb.exe system.sql system.mdb
	/// </summary>
	internal static class Program
	{
		private static int Main(string[] args)
		{
			if (args.Length != 2)
			{
				Console.Error.WriteLine("Použitie: SystemMdb.exe system.sql system.mdb");
				return 2;
			}
			string schema = args[0];
			string mdb = Path.GetFullPath(args[1]);
			string tmp = mdb + ".tmp";
			File.WriteAllBytes(tmp, new byte[0]);
			int pocet = 0;
			using (var conn = new OleDbConnection("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + tmp))
			{
				conn.Open();
				var prikaz = new StringBuilder();
				foreach (string riadok in File.ReadAllLines(schema, Encoding.UTF8))
				{
					if (riadok.TrimStart().StartsWith("--")) continue;
					prikaz.AppendLine(riadok);
					if (!riadok.TrimEnd().EndsWith(";")) continue;
					string sql = prikaz.ToString().Trim();
					prikaz.Clear();
					try
					{
						new OleDbCommand(sql, conn).ExecuteNonQuery();
						pocet++;
					}
					catch (OleDbException ex)
					{
						Console.Error.WriteLine(schema + ": " + ex.Message + "\n" + sql);
						conn.Close();
						File.Delete(tmp);
						return 1;
					}
				}
			}
			if (File.Exists(mdb)) File.Delete(mdb);
			File.Move(tmp, mdb);
			Console.WriteLine("system.mdb: " + pocet + " príkazov -> " + mdb);
			return 0;
		}
	}
}
