// Stand-in for System.Data.OleDb.OleDbConnection with the Jet provider (Microsoft.Jet.OLEDB.4.0).
// Mono's OleDb throws NotImplementedException and the Jet engine is not to be had, so the .mdb
// file named by "Data Source" is opened as a SQLite database (Mono.Data.Sqlite). Jet keys such
// as the password or the workgroup file ("Jet OLEDB:System database") are ignored.
using System.Data.Common;
using System.IO;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
	public sealed class OleDbConnection : DbConnection, ICloneable
	{
		private string m_connectionString = "";
		private SqliteConnection m_inner;

		public OleDbConnection()
		{
		}

		public OleDbConnection(string connectionString)
		{
			ConnectionString = connectionString;
		}

		internal SqliteConnection Inner => m_inner;

		public override string ConnectionString
		{
			get => m_connectionString;
			set
			{
				if (m_inner != null && m_inner.State != ConnectionState.Closed)
					throw new InvalidOperationException("Spojenie je otvorené, ConnectionString nemožno zmeniť.");
				m_connectionString = value ?? "";
			}
		}

		public override string DataSource => GetKey(m_connectionString, "Data Source") ?? "";
		public override string Database => DataSource;
		public override string ServerVersion => "04.00.0000";
		public string Provider => GetKey(m_connectionString, "Provider") ?? "";

		public override ConnectionState State => m_inner == null ? ConnectionState.Closed : m_inner.State;

		/// <summary>
		/// Value of a key of an OLE DB connection string; a key given twice takes the last value.
		/// Values may be quoted with " or '.
		/// </summary>
		internal static string GetKey(string connectionString, string key)
		{
			string result = null;
			int i = 0;
			string s = connectionString ?? "";
			while (i < s.Length)
			{
				int eq = s.IndexOf('=', i);
				if (eq < 0) break;
				string name = s.Substring(i, eq - i).Trim(' ', ';', '\t', '\r', '\n');
				int j = eq + 1;
				while (j < s.Length && s[j] == ' ') j++;
				string value;
				if (j < s.Length && (s[j] == '"' || s[j] == '\''))
				{
					char q = s[j];
					int end = s.IndexOf(q, j + 1);
					if (end < 0) end = s.Length;
					value = s.Substring(j + 1, end - j - 1);
					i = s.IndexOf(';', Math.Min(end + 1, s.Length));
					if (i < 0) i = s.Length; else i++;
				}
				else
				{
					int end = s.IndexOf(';', j);
					if (end < 0) end = s.Length;
					value = s.Substring(j, end - j).Trim();
					i = end + 1;
				}
				if (string.Equals(name, key, StringComparison.OrdinalIgnoreCase)) result = value;
			}
			return result;
		}

		/// <summary>Path of the database file for this machine (backslashes of Windows paths become /).</summary>
		internal static string FilePath(string dataSource)
		{
			string path = dataSource;
			if (Path.DirectorySeparatorChar == '/') path = path.Replace('\\', '/');
			return path;
		}

		public override void Open()
		{
			if (State == ConnectionState.Open)
				throw new InvalidOperationException("Spojenie je už otvorené.");
			string path = FilePath(DataSource);
			if (path == "")
				throw new InvalidOperationException("ConnectionString neobsahuje Data Source.");
			// Jet ohlási chýbajúci súbor, SQLite by vytvoril prázdny
			if (!File.Exists(path))
				throw new OleDbException("Could not find file '" + DataSource + "'.", -1, null);
			var inner = new SqliteConnection("Data Source=" + path + ";Version=3;");
			try
			{
				inner.Open();
				using (var cmd = inner.CreateCommand())
				{
					cmd.CommandText = "PRAGMA busy_timeout = 10000";
					cmd.ExecuteNonQuery();
				}
			}
			catch (SqliteException ex)
			{
				inner.Dispose();
				throw OleDbException.Z(ex, null);
			}
			m_inner = inner;
			OnStateChange(new StateChangeEventArgs(ConnectionState.Closed, ConnectionState.Open));
		}

		public override void Close()
		{
			if (m_inner == null) return;
			var inner = m_inner;
			m_inner = null;
			inner.Close();
			inner.Dispose();
			OnStateChange(new StateChangeEventArgs(ConnectionState.Open, ConnectionState.Closed));
		}

		public override void ChangeDatabase(string databaseName)
		{
			throw new NotSupportedException("Jet nepodporuje ChangeDatabase.");
		}

		public new OleDbTransaction BeginTransaction() => BeginTransaction(IsolationLevel.ReadCommitted);

		public new OleDbTransaction BeginTransaction(IsolationLevel isolationLevel)
		{
			if (State != ConnectionState.Open)
				throw new InvalidOperationException("Spojenie nie je otvorené.");
			return new OleDbTransaction(this, m_inner.BeginTransaction());
		}

		protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel) => BeginTransaction(isolationLevel);

		public new OleDbCommand CreateCommand() => new OleDbCommand("", this);

		protected override DbCommand CreateDbCommand() => CreateCommand();

		public object Clone() => new OleDbConnection(m_connectionString);

		protected override void Dispose(bool disposing)
		{
			if (disposing) Close();
			base.Dispose(disposing);
		}
	}
}
