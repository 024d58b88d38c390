/*
 * Checks that the database file is created or reopened and that rows go in and out through the
 * data adapters. The first test creates the file, then inserts, updates and deletes rows of one
 * table through its adapter, reopening the existing file in between. The second test uses the data
 * manager's fill and update calls for a table whose commands are checked by their prefixes. Both
 * tests refill the form's shared data set table, so they clear it before each fill.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using agenda2;
using Xunit;

namespace Agenda.Tests;

/// <summary>
/// Databáza programu: DataDef otvorí alebo vytvorí agenda2.mdb v čerstvom adresári,
/// adaptéry komponentu database plnia a ukladajú riadky, aj tie, ktorých SQL je v database.resx.
/// </summary>
public class DatabaseTests
{
	[Fact]
	public void VytvorenieAOtvorenieDatabazyAAdapterDAInventarTyp()
	{
		using var a = new AgendaStart(false);
		string mdb = Path.Combine(a.DbDir, "agenda2.mdb");

		// vytvorenie zo system.mdb
		Assert.True(a.Form.m_DataDef.CheckNewDatabase(false));
		// The flag being set shows that the file was created, not found.
		Assert.True(a.Form.m_bPrveSpustenie);
		Assert.True(File.Exists(mdb));
		a.Form.ResetConnectionString(null);

		// zápis a čítanie cez DAInventarTyp (INSERT, DELETE v kóde, UPDATE z database.resx)
		var da = a.Form.m_db.DAInventarTyp;
		DataTable tab = a.Form.GetDataSet().InventarTyp;
		tab.Rows.Add(101, "Lavica", "drevená");
		tab.Rows.Add(102, "Stolička", DBNull.Value);
		// Two added rows give two affected rows. The second row has DBNull as its description, so
		// the insert must store a null.
		Assert.Equal(2, da.Update(tab));

		// druhé spustenie otvorí existujúcu databázu, nevytvorí ju znova
		a.Form.m_bPrveSpustenie = false;
		Assert.True(a.Form.m_DataDef.CheckNewDatabase(false));
		Assert.False(a.Form.m_bPrveSpustenie);

		// Clearing first means the fill shows only what is stored in the file.
		tab.Clear();
		da.Fill(tab);
		Assert.Equal(new[] { "Lavica", "Stolička" }, tab.Select("", "InventarTypID").Select(r => (string)r["p_nazov"]));
		Assert.Equal(DBNull.Value, tab.Select("InventarTypID = 102")[0]["p_popis"]);

		tab.Select("InventarTypID = 101")[0]["p_popis"] = "kovová";
		tab.Select("InventarTypID = 102")[0].Delete();
		// One modified row and one deleted row give a count of 2.
		Assert.Equal(2, da.Update(tab));

		tab.Clear();
		da.Fill(tab);
		DataRow zostal = Assert.Single(tab.Rows.Cast<DataRow>());
		Assert.Equal("kovová", zostal["p_popis"]);
	}

	[Fact]
	public void AdapterSoSQLzResourcesDAKvalifCcezDataManag()
	{
		using var a = new AgendaStart();
		var dm = a.Form.m_DataManag;
		var da = a.Form.m_db.DAKvalifC;
		Assert.StartsWith("SELECT JAZMZNP1,", da.SelectCommand.CommandText);
		Assert.StartsWith("INSERT INTO KvalifC(", da.InsertCommand.CommandText);
		Assert.StartsWith("UPDATE", da.UpdateCommand.CommandText);

		// On a fresh database, -1 leaves the table empty. The later calls pass UcitelID 7 to load
		// the row added here.
		Assert.True(dm.FillKvalifC(-1));
		DataTable tab = a.Form.GetDataSet().KvalifC;
		Assert.Empty(tab.Rows);
		DataRow r = tab.NewRow();
		r["UcitelID"] = 7;
		r["JAZMZNP1"] = "anglický jazyk";
		r["VPREDM2"] = "FYZ";
		tab.Rows.Add(r);
		Assert.True(dm.Update("KvalifC"));

		tab.Clear();
		Assert.True(dm.FillKvalifC(7));
		r = Assert.Single(tab.Rows.Cast<DataRow>());
		Assert.Equal("anglický jazyk", r["JAZMZNP1"]);
		Assert.Equal("FYZ", r["VPREDM2"]);
		// A column not set on the new row comes back as DBNull.
		Assert.Equal(DBNull.Value, r["POVSTP1"]);

		r["VPREDM2"] = "MAT";
		Assert.True(dm.Update("KvalifC"));
		tab.Clear();
		Assert.True(dm.FillKvalifC(7));
		Assert.Equal("MAT", Assert.Single(tab.Rows.Cast<DataRow>())["VPREDM2"]);
		// No step raised a message.
		Assert.Empty(a.Hlasenia);
	}
}
