/*
 * Tests reporter template commands one at a time against an in-memory sheet, and in full runs that
 * read a generated .xls template from a temporary working directory. Xls builds workbooks with
 * NPOI, Sheet opens an empty one through NativeExcel, and Ziaci supplies a four-row student table;
 * Vykonaj joins them and returns what a command wrote into C3. GetData renders the same table as
 * getData's XML, so the full runs and the single commands see the same rows. The two full runs set
 * private fields and call private handlers through reflection, and delete their temporary files in
 * finally.
 */
using System;
using System.Collections;
using System.Data;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Xml;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using reporter;
using Xunit;

namespace Agenda.Tests;

/// Tests of the reporter: template command parsing (Prikaz, PrikazSimple, PrikazSelect), the WHERE
/// tree (VyStrom) and a whole run that fills a real .xls template through getData.
public class ReporterTests
{
	// Workbook with the given sheets, each a list of (address, text) pairs, as .xls bytes.
	static byte[] Xls(params string[][] listy)
	{
		// Each argument becomes one sheet, named List1, List2 and so on, filled from its (address,
		// text) pairs.
		HSSFWorkbook wb = new HSSFWorkbook();
		for (int i = 0; i < listy.Length; i++)
		{
			ISheet s = wb.CreateSheet("List" + (i + 1));
			// Stopping at j + 1 ignores a trailing address that has no text after it.
			for (int j = 0; j + 1 < listy[i].Length; j += 2)
			{
				NPOI.SS.Util.CellReference cr = new NPOI.SS.Util.CellReference(listy[i][j]);
				// GetRow is null for a row not created yet; reusing an existing row keeps cells
				// such as A1 and B1 on one row.
				IRow r = s.GetRow(cr.Row) ?? s.CreateRow(cr.Row);
				// Every value is stored as text, including the "#select" commands that the full
				// runs read.
				r.CreateCell(cr.Col).SetCellValue(listy[i][j + 1]);
			}
		}
		MemoryStream ms = new MemoryStream();
		wb.Write(ms);
		return ms.ToArray();
	}

	static NativeExcel.IWorksheet Sheet()
	{
		Reporter.executeThreadCount = 1;
		// An empty array still gives one sheet with no cells; Worksheets is indexed from 1 here.
		return NativeExcel.Factory.OpenWorkbook(new MemoryStream(Xls(new string[0]))).Worksheets[1];
	}

	// student table as nacitajData builds it: all columns text, plus "selected"
	static DataSet Ziaci()
	{
		DataSet ds = new DataSet("reporter");
		DataTable t = ds.Tables.Add("student");
		foreach (string c in new[] { "rocnik", "meno", "body", "selected" })
			t.Columns.Add(c);
		// Adam, Jana and Eva have selected "1" and Boris has "0", which is what ibaSelected
		// filters on.
		t.Rows.Add("1", "Adam", "3", "1");
		t.Rows.Add("1", "Boris", "4", "0");
		t.Rows.Add("2", "Jana", "5", "1");
		// A rocnik of "10" separates numeric from text order: as text "10" sorts before "2".
		t.Rows.Add("10", "Eva", "4", "1");
		return ds;
	}

	static object Vykonaj(string prikaz, DataSet ds, bool ibaSelected = false)
	{
		NativeExcel.IWorksheet sheet = Sheet();
		// The command is bound to C3, row 3 and column 3, and its result is read back from that
		// cell.
		Prikaz p = Prikaz.createPrikaz(prikaz, "C3", 3, 3, sheet, ds);
		// chyba carries the parse message, so a failing assertion shows why.
		Assert.True(p.ok, p.chyba);
		p.ibaSelected = ibaSelected;
		p.vykonaj();
		return sheet.Cells["C3"].Value;
	}

	[Fact]
	public void PrikazSelect_RozoberiePrikaz()
	{
		// The quoted 'From where' must stay a literal and not be read as keywords, so tabulka
		// stays "student".
		Prikaz p = Prikaz.createPrikaz("SELECT skipifnull(a, b) result zoz nth 1 meno, Trieda.Nazov FROM student WHERE rocnik = 2 and meno <> 'From where'", "A1", 1, 1, Sheet(), null);
		PrikazSelect s = Assert.IsType<PrikazSelect>(p);
		Assert.True(s.ok, s.chyba);
		Assert.Equal("student", s.tabulka);
		Assert.Equal(new object[] { "a", "b" }, s.checkNullVariables.ToArray());
		Assert.Equal("zoz", s.storeResult);
		Assert.True(s.nth);
		Assert.Equal(1, s.nthIndex);
		Assert.Equal(new object[] { "meno", "Trieda.Nazov" }, s.selectStlpce.ToArray());
		// WHERE columns first, then the select columns not already there
		Assert.Equal(new object[] { "rocnik", "meno", "Trieda.Nazov" }, s.stlpce.ToArray());
	}

	[Fact]
	public void CreatePrikaz_ChybnePrikazyNieSuOk()
	{
		// The leading space keeps this from being a SELECT, so a PrikazSimple is created.
		Assert.IsType<PrikazSimple>(Prikaz.createPrikaz(" select a from b", "A1", 1, 1, Sheet(), null));
		Assert.False(Prikaz.createPrikaz("select meno", "A1", 1, 1, Sheet(), null).ok);
		Prikaz zlyStlpec = Prikaz.createPrikaz("select first meno+ from student", "A1", 1, 1, Sheet(), null);
		Assert.False(zlyStlpec.ok);
		// The WHERE ends after "=", so the tree cannot be built and chyba must not be empty.
		Prikaz zlyWhere = Prikaz.createPrikaz("select first meno from student where rocnik = ", "A1", 1, 1, Sheet(), null);
		Assert.False(zlyWhere.ok);
		Assert.NotEqual("", zlyWhere.chyba);
		Prikaz simple = Prikaz.createPrikaz("set($x, 'a'", "A1", 1, 1, Sheet(), null);
		Assert.False(simple.ok);
		Assert.Contains(")", simple.chyba);
	}

	[Fact]
	public void VyStrom_PoradieOperaciiAPorovnania()
	{
		Assert.Equal(7.0, new VyStrom("1 + 2 * 3", 0).vyhodnot(null));
		// The expected "1" needs '10' > '9' compared as numbers; as text it would be false.
		Assert.Equal("1", new VyStrom("'10' > '9' and not ('abc' = 'ABD') or 1/0", 0).vyhodnot(null).ToString());
		// These are compared as d.m.yyyy dates: 1 September comes after 15 June, even though the
		// text "1." sorts before "15".
		Assert.Equal("1", new VyStrom("'1.9.2010' > '15.6.2010'", 0).vyhodnot(null).ToString());
		Assert.Equal("0", new VyStrom("1 = 2 or 2 < 1 and 1 = 1", 0).vyhodnot(null).ToString());

		VyStrom delenie = new VyStrom("1 / (2 - 2)", 0);
		// Division by zero yields "" and leaves the reason in chyba instead of throwing.
		Assert.Equal("", delenie.vyhodnot(null));
		Assert.NotEqual("", delenie.chyba);

		// An unknown column is still reported by vratStlpce; the error appears only when a row
		// without it is evaluated.
		VyStrom neznamy = new VyStrom("priezvisko = 'A'", 0);
		Assert.Equal(new object[] { "priezvisko" }, neznamy.vratStlpce().ToArray());
		neznamy.vyhodnot(Ziaci().Tables[0].Rows[0]);
		Assert.Contains("priezvisko", neznamy.chyba);

		Assert.False(new VyStrom("vymysli(1)", 0).ok);
	}

	[Fact]
	public void PrikazSelect_VyhodnotiWhereNadRiadkami()
	{
		Assert.Equal(3.0, Vykonaj("select count from student where rocnik = 1 or body = 5", Ziaci()));
		// With ibaSelected, Boris is dropped, and Eva's 10 is not below 2, so only Adam counts: 1.
		Assert.Equal(1.0, Vykonaj("select count from student where rocnik < 2", Ziaci(), true));
		Assert.Equal("Jana", Vykonaj("select first meno from student where rocnik > 1", Ziaci()));
		// The WHERE leaves Jana and Eva; nth 1 returns Eva, so the index starts at 0.
		Assert.Equal("Eva", Vykonaj("select nth 1 meno from student where not rocnik = 1", Ziaci()));
		// Only Adam and Boris match, so index 5 is past the end and the cell gets "".
		Assert.Equal("", Vykonaj("select nth 5 meno from student where rocnik = 1", Ziaci()));
		// Adam 3 + Boris 4 + Eva 4 = 11.
		Assert.Equal(11.0, Vykonaj("select sum body from student where meno <> 'Jana'", Ziaci()));
		// The distinct body values are 3, 4 and 5, so the count is 3; "result r" also keeps those
		// rows in the shared variable r.
		Assert.Equal(3.0, Vykonaj("select result r count distinct body from student", Ziaci()));
		ArrayList r = (ArrayList)Premenne.hodnotaPremennej("r", 0);
		Assert.Equal(3, r.Count);
		// The third stored row holds "5", so rows follow the order in which their values first
		// appear.
		Assert.Equal("5", ((ArrayList)r[2])[0]);
	}

	[Fact]
	public void Skipifnull_PreskociPrikazBezPremennych()
	{
		Premenne.nastavPremennu("trieda", "", 0);
		// trieda is empty, so skipifnull skips the command and C3 stays "".
		Assert.Equal("", Vykonaj("select skipifnull(trieda) count from student", Ziaci()));
		// The first row with body 4 is Boris, and set stores his name in trieda.
		Assert.Equal("Boris", Vykonaj("select first set($trieda, meno) from student where body = 4", Ziaci()));
		// trieda now holds "Boris", so the skip no longer applies and one row matches.
		Assert.Equal(1.0, Vykonaj("select skipifnull(trieda) count from student where meno = $trieda", Ziaci()));
	}

	// getData as agenda2's frmVykaz answers it: <data><props><s1>column</s1>..</props><r><s1>..</s1><sel>1</sel></r>..</data>
	static string GetData(string tabulka, string stlpce, int rok, string datum)
	{
		// Other tables get "", which gives them no rows.
		if (tabulka != "student")
			return "";
		DataTable t = Ziaci().Tables[0];
		// Columns come in the requested order and become s1..sN, both in props and in each r.
		string[] p = stlpce.Split(',');
		XmlDocument xml = new XmlDocument();
		XmlNode data = xml.AppendChild(xml.CreateElement("data"));
		XmlNode props = data.AppendChild(xml.CreateElement("props"));
		for (int i = 0; i < p.Length; i++)
			props.AppendChild(xml.CreateElement("s" + (i + 1))).InnerText = p[i];
		foreach (DataRow dr in t.Rows)
		{
			XmlNode r = data.AppendChild(xml.CreateElement("r"));
			for (int i = 0; i < p.Length; i++)
				r.AppendChild(xml.CreateElement("s" + (i + 1))).InnerText = dr[p[i]].ToString();
			r.AppendChild(xml.CreateElement("sel")).InnerText = dr["selected"].ToString();
		}
		return xml.OuterXml;
	}

	[Fact]
	public void Reporter_VyplniSablonuCezGetDataAUlozi()
	{
		// A unique directory per run keeps parallel or repeated runs apart.
		string dir = Path.Combine(Path.GetTempPath(), "reporter-test-" + Guid.NewGuid().ToString("N"));
		Directory.CreateDirectory(Path.Combine(dir, "vykazy"));
		Directory.CreateDirectory(Path.Combine(dir, "temp"));
		string ulozeny = null;
		try
		{
			string sablona = Path.Combine(dir, "vykazy", "sablona.xls");
			// Expected on sheet 1: count for rocnik 1 is 2, first for rocnik 2 is Jana, sum is 3 +
			// 4 = 7; on sheet 2, body 4 matches Boris and Eva, giving 2.
			File.WriteAllBytes(sablona, Xls(
				new[] { "A1", "#select count from student where rocnik = 1", "B1", "#select first meno from student where rocnik = 2",
					"A2", "#select sum body from student where rocnik = 1", "C2", "Text ostáva",
					"A3", "#select result zoz meno body from student where rocnik = 1", "A4", "#vypis($zoz)" },
				new[] { "B2", "#select count from student where body = 4" }));

			Reporter rep = new Reporter();
			// workingDir is private, so reflection points the reporter at the temporary directory.
			typeof(Reporter).GetField("workingDir", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(rep, dir);
			string ziadane = null;
			// Records which columns were requested for student.
			rep.getData = (tabulka, stlpce, rok, datum) =>
			{
				if (tabulka == "student")
					ziadane = stlpce;
				return GetData(tabulka, stlpce, rok, datum);
			};
			rep.closeWindow = () => { };
			rep.setFileName(sablona);
			// Runs on the test thread, so the results can be checked straight after it.
			rep.threadParsujSubor();

			// A single request covers both sheets: rocnik from the first WHERE, then meno and body
			// in the order first used.
			Assert.Equal("rocnik,meno,body", ziadane);
			ulozeny = (string)typeof(Reporter).GetField("saveFileName", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(rep);
			Assert.NotNull(ulozeny);
			using (FileStream fs = File.OpenRead(ulozeny))
			{
				HSSFWorkbook wb = new HSSFWorkbook(fs);
				ISheet s1 = wb.GetSheetAt(0);
				Assert.Equal(2.0, s1.GetRow(0).GetCell(0).NumericCellValue);
				Assert.Equal("Jana", s1.GetRow(0).GetCell(1).StringCellValue);
				Assert.Equal(7.0, s1.GetRow(1).GetCell(0).NumericCellValue);
				Assert.Equal("Text ostáva", s1.GetRow(1).GetCell(2).StringCellValue);
				// The cell holding the result command is left empty.
				Assert.Equal("", s1.GetRow(2).GetCell(0).StringCellValue);
				// vypis writes the stored rows downward from A4, one column for each selected
				// field.
				Assert.Equal("Adam", s1.GetRow(3).GetCell(0).StringCellValue);
				Assert.Equal("3", s1.GetRow(3).GetCell(1).StringCellValue);
				Assert.Equal("Boris", s1.GetRow(4).GetCell(0).StringCellValue);
				Assert.Equal(2.0, wb.GetSheetAt(1).GetRow(1).GetCell(1).NumericCellValue);
			}
		}
		finally
		{
			Directory.Delete(dir, true);
			// without MONO_IOMAP the reporter's backslash paths are plain file names beside dir
			foreach (string f in new[] { ulozeny, dir + "\\temp\\vykazylog.txt" })
				if (f != null && File.Exists(f))
					File.Delete(f);
		}
	}

	[Fact]
	public void Reporter_PoPozastaveniNaspatANovomVykazeBehDobehne()
	{
		string dir = Path.Combine(Path.GetTempPath(), "reporter-test-" + Guid.NewGuid().ToString("N"));
		Directory.CreateDirectory(Path.Combine(dir, "vykazy"));
		Directory.CreateDirectory(Path.Combine(dir, "temp"));
		Reporter rep = new Reporter();
		try
		{
			string sablona = Path.Combine(dir, "vykazy", "sablona.xls");
			File.WriteAllBytes(sablona, Xls(new[] { "A1", "#select count from student where rocnik = 1" }));
			typeof(Reporter).GetField("workingDir", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(rep, dir);
			rep.getData = GetData;
			rep.closeWindow = () => { };
			rep.setFileName(sablona);
			rep.parsujSubor();
			// The first run's thread is kept so the test can check later that it ended.
			Thread prvy = rep.parseThread;
			// Pozastav, then Naspäť (enabled while paused), then the next report
			foreach (string klik in new[] { "pauseBtn_Click", "naspatBtn2_Click_1" })
				typeof(Reporter).GetMethod(klik, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(rep, new object[] { null, EventArgs.Empty });
			rep.parsujSubor();

			// The second run gets 30 seconds to end before the test reports a hang.
			Assert.True(rep.parseThread.Join(30000), "the new run hangs");
			Assert.False(prvy.IsAlive);
		}
		finally
		{
			// Setting threadDie and pauseEvent lets a run that is still paused wake up and stop
			// before Join and the cleanup.
			rep.threadDie = true;
			rep.pauseEvent.Set();
			rep.parseThread.Join();
			string ulozeny = (string)typeof(Reporter).GetField("saveFileName", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(rep);
			Directory.Delete(dir, true);
			foreach (string f in new[] { ulozeny, dir + "\\temp\\vykazylog.txt" })
				if (f != null && File.Exists(f))
					File.Delete(f);
		}
	}
}
