/*
 * Runs a Jet OLE DB provider, reached through the agenda extern alias, against a fresh .mdb built
 * from the 003_agenda2/system.sql schema. Each test instance creates its own file and keeps one
 * open connection until Dispose closes it and deletes the file. DAInventarTyp builds an adapter
 * with positional ? parameters and an optimistic-concurrency WHERE clause, and Nacitaj fills a new
 * DataSet through it. The tests cover inserting, updating and deleting through that adapter, the
 * concurrency and duplicate-key errors, settings reads and COUNTER identities, and plain Jet SQL
 * syntax.
 */
extern alias agenda;
using System;
using System.Data;
using OleDbCommand = agenda::System.Data.OleDb.OleDbCommand;
using OleDbConnection = agenda::System.Data.OleDb.OleDbConnection;
using OleDbDataAdapter = agenda::System.Data.OleDb.OleDbDataAdapter;
using OleDbException = agenda::System.Data.OleDb.OleDbException;
using OleDbParameter = agenda::System.Data.OleDb.OleDbParameter;
using OleDbType = agenda::System.Data.OleDb.OleDbType;
using System.IO;
using System.Text;
using Xunit;

namespace Agenda.Tests;

/// <summary>
/// Náhrada Jet OLE DB (stubs/JetOleDb) tak, ako ju používa agenda2: adaptéry nad tabuľkami
/// čerstvej system.mdb zo schémy 003_agenda2/system.sql a Jet SQL, na ktoré sa kód spolieha.
/// </summary>
public class JetOleDbTests : IDisposable
{
	private readonly string m_mdb;
	private readonly OleDbConnection m_conn;

	public JetOleDbTests()
	{
		// A GUID in the temp file name gives every test instance its own database, so tests never
		// see each other's rows.
		m_mdb = Path.Combine(Path.GetTempPath(), "jet-" + Guid.NewGuid().ToString("N") + ".mdb");
		VytvorSystemMdb(m_mdb);
		// This one connection stays open for the instance's lifetime, and every adapter and
		// command in the tests shares it.
		m_conn = new OleDbConnection("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + m_mdb + ";Jet OLEDB:System database=\"agenda2.mdw\";");
		m_conn.Open();
	}

	public void Dispose()
	{
		// The connection is closed before the file is deleted, so nothing still holds the database
		// when it is removed.
		m_conn.Close();
		File.Delete(m_mdb);
	}

	/// <summary>Tak ako krok zostavenia SystemMdb: príkazy schémy cez OleDb do prázdneho súboru.</summary>
	private static void VytvorSystemMdb(string mdb)
	{
		string dir = AppDomain.CurrentDomain.BaseDirectory;
		while (!File.Exists(Path.Combine(dir, "003_agenda2", "system.sql"))) dir = Path.GetDirectoryName(dir);
		// The schema is executed into this zero-length file, which then serves as the test
		// database.
		File.WriteAllBytes(mdb, new byte[0]);
		using var conn = new OleDbConnection("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + mdb);
		conn.Open();
		var sql = new StringBuilder();
		foreach (string line in File.ReadAllLines(Path.Combine(dir, "003_agenda2", "system.sql")))
		{
			// Only whole lines whose trimmed text starts with "--" are dropped; a comment after
			// code on the same line stays in the statement.
			if (line.TrimStart().StartsWith("--")) continue;
			sql.AppendLine(line);
			// Lines build up until one ends with ';', then the gathered text runs as one command;
			// any text after the last ';' is never executed.
			if (!line.TrimEnd().EndsWith(";")) continue;
			new OleDbCommand(sql.ToString(), conn).ExecuteNonQuery();
			sql.Clear();
		}
	}

	/// <summary>DAInventarTyp z komponentu database (Update text v tvare generátora, ostatné ako v kóde).</summary>
	private OleDbDataAdapter DAInventarTyp()
	{
		var da = new OleDbDataAdapter();
		da.SelectCommand = new OleDbCommand("SELECT InventarTypID, p_nazov, p_popis FROM InventarTyp", m_conn);
		// The ? placeholders bind by position, so the parameters must be added in the same order
		// as the columns.
		da.InsertCommand = new OleDbCommand("INSERT INTO `InventarTyp` (`InventarTypID`, `p_nazov`, `p_popis`) VALUES (?, ?, ?)", m_conn);
		da.InsertCommand.Parameters.AddRange(new OleDbParameter[] {
			new OleDbParameter("InventarTypID", OleDbType.Integer, 0, "InventarTypID"),
			new OleDbParameter("p_nazov", OleDbType.VarWChar, 0, "p_nazov"),
			new OleDbParameter("p_popis", OleDbType.VarWChar, 0, "p_popis")});
		// Optimistic concurrency: a row matches only if its key and original values are unchanged.
		// Each nullable column has a pair of tests, where an IsNull flag of 1 matches a NULL and
		// otherwise equality must hold. Example: for a row whose p_popis was NULL, IsNull_p_popis
		// gets 1, so the row still matches even though p_popis = NULL is never true.
		string where = " WHERE ((`InventarTypID` = ?) AND ((? = 1 AND `p_nazov` IS NULL) OR (`p_nazov` = ?)) AND ((? = 1 AND `p_popis` IS NULL) OR (`p_popis` = ?)))";
		// A local function returns new parameter objects on each call, because an OleDbParameter
		// can belong to only one parameter collection.
		OleDbParameter[] original() => new OleDbParameter[] {
			new OleDbParameter("Original_InventarTypID", OleDbType.Integer, 0, ParameterDirection.Input, false, 0, 0, "InventarTypID", DataRowVersion.Original, null),
			new OleDbParameter("IsNull_p_nazov", OleDbType.Integer, 0, ParameterDirection.Input, 0, 0, "p_nazov", DataRowVersion.Original, true, null),
			new OleDbParameter("Original_p_nazov", OleDbType.VarWChar, 0, ParameterDirection.Input, false, 0, 0, "p_nazov", DataRowVersion.Original, null),
			new OleDbParameter("IsNull_p_popis", OleDbType.Integer, 0, ParameterDirection.Input, 0, 0, "p_popis", DataRowVersion.Original, true, null),
			new OleDbParameter("Original_p_popis", OleDbType.VarWChar, 0, ParameterDirection.Input, false, 0, 0, "p_popis", DataRowVersion.Original, null)};
		da.UpdateCommand = new OleDbCommand("UPDATE `InventarTyp` SET `InventarTypID` = ?, `p_nazov` = ?, `p_popis` = ?" + where, m_conn);
		// The three new values come first and the five original-value parameters follow, matching
		// the ? order in SET and then in WHERE.
		da.UpdateCommand.Parameters.AddRange(new OleDbParameter[] {
			new OleDbParameter("InventarTypID", OleDbType.Integer, 0, "InventarTypID"),
			new OleDbParameter("p_nazov", OleDbType.VarWChar, 0, "p_nazov"),
			new OleDbParameter("p_popis", OleDbType.VarWChar, 0, "p_popis")});
		da.UpdateCommand.Parameters.AddRange(original());
		da.DeleteCommand = new OleDbCommand("DELETE FROM `InventarTyp`" + where, m_conn);
		da.DeleteCommand.Parameters.AddRange(original());
		// Maps the default "Table" to InventarTyp, so Fill names the DataTable by the name Nacitaj
		// looks up.
		da.TableMappings.Add("Table", "InventarTyp");
		return da;
	}

	private DataTable Nacitaj()
	{
		var ds = new DataSet();
		// Uses a new adapter and DataSet on each call, so the table shows the database as it is at
		// that moment.
		DAInventarTyp().Fill(ds);
		return ds.Tables["InventarTyp"];
	}

	[Fact]
	public void AdapterFillUpdate_InsertUpdateDeleteWithPositionalParameters()
	{
		var t = Nacitaj();
		Assert.Empty(t.Rows);
		Assert.Equal(typeof(int), t.Columns["InventarTypID"].DataType);
		t.Rows.Add(10, "Lavica", DBNull.Value);
		t.Rows.Add(11, "Stolička", "drevená");
		// Update returns the count of affected rows, here the two inserts.
		Assert.Equal(2, DAInventarTyp().Update(t));

		t = Nacitaj();
		Assert.Equal(2, t.Rows.Count);
		DataRow lavica = t.Select("InventarTypID = 10")[0];
		lavica["p_nazov"] = "Školská lavica";   // riadok s NULL p_popis: zhoda cez "? = 1 AND p_popis IS NULL"
		t.Select("InventarTypID = 11")[0].Delete();
		// One update plus one delete gives 2.
		Assert.Equal(2, DAInventarTyp().Update(t));

		t = Nacitaj();
		Assert.Single(t.Rows);
		Assert.Equal("Školská lavica", t.Rows[0]["p_nazov"]);
		Assert.Equal(DBNull.Value, t.Rows[0]["p_popis"]);
	}

	[Fact]
	public void AdapterUpdate_ChangedMeanwhile_ThrowsConcurrency_DuplicateKey_ThrowsOleDbException()
	{
		var t = Nacitaj();
		t.Rows.Add(20, "Tabuľa", "biela");
		DAInventarTyp().Update(t);

		// Both copies are loaded from the same state, with p_popis "biela" as the original value.
		var prva = Nacitaj();
		var druha = Nacitaj();
		prva.Rows[0]["p_popis"] = "zelená";
		DAInventarTyp().Update(prva);
		druha.Rows[0]["p_popis"] = "čierna";
		// The stored value is now "zelená" but druha still carries "biela" as its original, so the
		// WHERE matches no row and the adapter raises DBConcurrencyException.
		Assert.Throws<DBConcurrencyException>(() => DAInventarTyp().Update(druha));

		var sDuplicitou = Nacitaj();
		// Key 20 already exists, so the insert fails in the provider and not through the
		// concurrency check.
		sDuplicitou.Rows.Add(20, "Tabuľa 2", null);
		// správa Jet-u: skript príkazov (controlHlavneAgendoveOkno) ticho počíta chyby s "index"
		var ex = Assert.Throws<OleDbException>(() => DAInventarTyp().Update(sDuplicitou));
		Assert.Contains("index", ex.Message);
	}

	[Fact]
	public void TemplateVersion_ReadAsText_CaseInsensitive_CounterNumbersInsert()
	{
		// tak ako DataDef.ReadInt: prvý stĺpec posledného riadku
		var cmd = new OleDbCommand("SELECT Hodnota from agSettings WHERE Meno ='verziadb'", m_conn);
		using (var r = cmd.ExecuteReader())
		{
			Assert.True(r.Read());
			Assert.Equal("273", r.GetString(0));
		}
		// DAagSettings vkladá bez ID (COUNTER)
		var ins = new OleDbCommand("INSERT INTO agSettings(Hodnota, HodnotaMemo, Meno) VALUES (?, ?, ?)", m_conn);
		ins.Parameters.AddRange(new OleDbParameter[] {
			new OleDbParameter("Hodnota", OleDbType.VarWChar, 255, "Hodnota") { Value = "x" },
			new OleDbParameter("HodnotaMemo", OleDbType.VarWChar, 0, "HodnotaMemo") { Value = DBNull.Value },
			new OleDbParameter("Meno", OleDbType.VarWChar, 255, "Meno") { Value = "DebugString" }});
		Assert.Equal(1, ins.ExecuteNonQuery());
		// @@IDENTITY gives the COUNTER value of the last insert on this connection; 2 means the
		// schema had already put one row in agSettings.
		object id = new OleDbCommand("SELECT @@IDENTITY", m_conn).ExecuteScalar();
		Assert.Equal(2, id);
		var count = new OleDbCommand("select count(*) from agSettings", m_conn);
		Assert.Equal(2, (int)count.ExecuteScalar());
		// DataDef.LoadTable volá ReadInt s celým ConnectionString ako cestou k databáze
		string vnoreny = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + m_conn.ConnectionString + ";Jet OLEDB:System database=\"agenda2.mdw\";";
		using (var spojenie = new OleDbConnection(vnoreny))
		{
			spojenie.Open();
			using var pocet = new OleDbCommand("select count(*) from agSettings", spojenie).ExecuteReader();
			Assert.True(pocet.Read());
			Assert.Equal(2, pocet.GetInt32(0));
		}
		// DataManag.GetNewID
		new OleDbCommand("UPDATE evbeRaID SET evbeRaID.evbeRaID = evbeRaID.evbeRaID+1;", m_conn).ExecuteNonQuery();
		// The value read after one increment must be 30001.
		Assert.Equal(30001, (int)new OleDbCommand("Select evbeRaID from evbeRaID", m_conn).ExecuteScalar());
	}

	[Fact]
	public void JetSqlForms_DdlDateLiteralBooleanIIfTopConcatLike()
	{
		void exec(string sql) => new OleDbCommand(sql, m_conn).ExecuteNonQuery();
		object scalar(string sql) => new OleDbCommand(sql, m_conn).ExecuteScalar();

		exec("CREATE TABLE Pokus (PokusID COUNTER CONSTRAINT pk PRIMARY KEY, p_meno TEXT(50), p_aktivny BIT, p_datum DATETIME, p_suma CURRENCY)");
		exec("ALTER TABLE Pokus ADD COLUMN p_poznamka MEMO");
		// Covers Jet literal forms: a double-quoted string, #m/d/yyyy# dates and True/False.
		exec("INSERT INTO Pokus (p_meno, p_aktivny, p_datum, p_suma, p_poznamka) VALUES (\"Jana\", True, #3/15/2024#, 12.5, 'a')");
		exec("INSERT INTO Pokus (p_meno, p_aktivny, p_datum) VALUES ('Peter', False, #12/1/2023 08:30:00#)");
		// INSERT ... SELECT without FROM takes the three positional parameters as one row.
		var ins = new OleDbCommand("INSERT INTO Pokus (p_meno, p_aktivny, p_datum) SELECT ?, ?, ?;", m_conn);
		ins.Parameters.Add(new OleDbParameter("p_meno", "Eva"));
		ins.Parameters.Add(new OleDbParameter("p_aktivny", true));
		ins.Parameters.Add(new OleDbParameter("p_datum", new DateTime(2024, 3, 15)));
		ins.ExecuteNonQuery();
		Assert.Equal(3, scalar("SELECT @@IDENTITY"));

		// Jana and Eva share 3/15/2024 and are both active, giving 2.
		Assert.Equal(2, scalar("SELECT count(*) FROM Pokus WHERE p_datum = #3/15/2024# AND p_aktivny = True"));
		Assert.Equal(true, scalar("SELECT p_aktivny FROM Pokus WHERE p_meno = 'JANA'"));
		// A BIT True is stored as -1, so the same two rows match.
		Assert.Equal(2, scalar("SELECT count(*) FROM Pokus WHERE p_aktivny = -1"));
		// Only Peter matches the * wildcard, and he is inactive, so IIf yields 'nie'; & joins the
		// strings.
		Assert.Equal("Peter (nie)", scalar("SELECT p_meno & ' (' & IIf(p_aktivny, 'áno', 'nie') & ')' FROM Pokus WHERE p_meno LIKE 'P*'"));
		// Sorted by name, Eva comes before Jana and Peter.
		Assert.Equal("Eva", scalar("SELECT TOP 1 p_meno FROM Pokus ORDER BY p_meno"));
		Assert.Equal(new DateTime(2023, 12, 1, 8, 30, 0), scalar("SELECT p_datum FROM Pokus WHERE PokusID = 2"));
		Assert.Equal(12.5m, scalar("SELECT p_suma FROM Pokus WHERE PokusID = 1"));

		// DELETE * removes Peter, leaving Jana and Eva.
		exec("DELETE * FROM Pokus WHERE p_aktivny = False");
		Assert.Equal(2, scalar("Select count(*) FROM Pokus"));
	}
}
