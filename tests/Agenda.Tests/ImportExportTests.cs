/*
 * Runs the ribbon's import and export commands on a live main form and checks the files written or
 * the database rows. Each test builds its starting data through the program's own dialogs. It
 * usually assigns a.Odpovedz a handler that fills in and confirms the form or file dialog the
 * command opens, then runs the command with Prikaz and clears the handler afterwards. Results are
 * read back through Tabulka, which refills a table via the data manager, or by loading the
 * exported XML. The private helpers cover the file dialog, new teachers, a class with two pupils
 * and small .xls workbooks written with NPOI.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using agenda2;
using NPOI.HSSF.UserModel;
using Xunit;
using static Agenda.Tests.DataSuboryTests;

namespace Agenda.Tests;

/// <summary>
/// Exporty a importy ribbonu (Nástroje): export zapíše súbor so žiakmi a učiteľmi zadanými v programe, ktorý sa
/// prečíta späť; import načíta malý súbor vo formáte, ktorý jeho čítač parsuje, a záznamy sú potom v databáze.
/// Registrovaný program (plná verzia) za kontrolou registrácie vlastným volaním testu.
/// </summary>
public class ImportExportTests
{
	/// <summary>Otvorenie v dialógu súboru (Mono: DialogForm): meno súboru a tlačidlo Open.</summary>
	private static bool OtvorSubor(Form f, string cesta)
	{
		// The name box is the first combo whose exact type is ComboBox with DropDown style. The
		// exact type check skips controls derived from ComboBox.
		var meno = Vsetky(f).OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown && c.GetType() == typeof(ComboBox));
		meno.Text = cesta;
		return Klikni(f, "Open");
	}

	private static bool ZapisAKlikni(Control c, string text, string tlacidlo)
	{
		Zapis(c, text);
		// The click result is returned, so the helper can serve directly as a handler's answer.
		return Klikni(c.FindForm(), tlacidlo);
	}

	/// <summary>
	/// Matched by type name only, since the dialog's type is known here only by that name.
	/// </summary>
	private static bool JeDialogSuboru(Form f) => f.GetType().Name == "DialogForm";

	private static void NovyUcitel(AgendaStart a, string priezvisko, string meno, string skratka)
	{
		a.Odpovedz = Raz(f =>
		{
			// Any other form makes the handler return false, so the teacher form is the only one
			// filled in.
			if (!(f is frmUcitel u)) return false;
			Zapis((Control)Pole(u, "editPriezvisko"), priezvisko);
			Zapis((Control)Pole(u, "editMeno"), meno);
			Zapis((Control)Pole(u, "editSkratka"), skratka);
			return Klikni(u, "OK");
		});
		Assert.True(a.Form.HLP.MainBarSelectItem("ItemOtherUcitelia"));
		Prikaz(a, "ItemNew");
		// Cleared so that later commands in the test are not answered by this handler.
		a.Odpovedz = null;
	}

	/// <summary>Trieda 1.A so žiakmi Novák Peter a Kováčová Eva (dialógy programu).</summary>
	private static void TriedaSoZiakmi(AgendaStart a)
	{
		NovaTrieda(a, "1.A", "1A", 1);
		NovyZiak(a, "Novák", "Peter", "1.A", 1, "Muž");
		NovyZiak(a, "Kováčová", "Eva", "1.A", 2, "Žena");
	}

	/// <summary>Zošit .xls s jedným hárkom z daných riadkov (texty buniek).</summary>
	private static void Xls(string subor, params string[][] riadky)
	{
		var wb = new HSSFWorkbook();
		var s = wb.CreateSheet("List1");
		for (int i = 0; i < riadky.Length; i++)
		{
			var r = s.CreateRow(i);
			// Every cell is written as text, even marks and numbers such as "1". Array row i
			// becomes sheet row i with no gaps.
			for (int j = 0; j < riadky[i].Length; j++) r.CreateCell(j).SetCellValue(riadky[i][j]);
		}
		using (var fs = File.Create(subor)) wb.Write(fs);
	}

	/// <summary>Riadky tabuľky, ako ich program znova načíta z databázy (texty mien sú v nej zakódované).</summary>
	private static DataRow[] Tabulka(AgendaStart a, string tabulka)
	{
		var dm = a.Form.m_DataManag;
		// The value from SafeOpenConnection is handed to SafeCloseConnection, pairing the two
		// calls around the fill.
		bool t = dm.SafeOpenConnection();
		switch (tabulka)
		{
			case "Student": dm.FillStudents(); break;
			case "Trieda": dm.FillTrieda(); break;
			case "Ucitel": dm.FillUcitelia(); break;
			case "Predmet": dm.FillPredmet(); break;
			case "Ucebna": dm.FillUcebna(); break;
			case "Znamky": dm.FillZnamky(); break;
			// The school table is loaded with FillZriadSkolaPlus, not a plain fill.
			case "ZriadSkola": dm.FillZriadSkolaPlus(); break;
			case "ZriadStudent": dm.FillZriadStudent(); break;
		}
		dm.SafeCloseConnection(t);
		return a.Form.GetDataSet().Tables[tabulka].Rows.Cast<DataRow>().ToArray();
	}

	/// <summary>
	/// Each name is surname, a space and the first name, sorted, so two equal names sit side by
	/// side as the CSV test expects.
	/// </summary>
	private static string[] Ziaci(AgendaStart a) =>
		Tabulka(a, "Student").Select(r => r["p_priezvisko"] + " " + r["p_meno"]).OrderBy(x => x).ToArray();

	private static string Trieda(AgendaStart a, DataRow ziak) =>
		(string)Tabulka(a, "Trieda").Single(t => t["TriedaID"].Equals(ziak["TriedaID"]))["Meno"];

	/// <summary>Export pre rozvrhy zapíše triedu a učiteľa zadaných v programe; import zo súboru
	/// v tom istom formáte pridá triedu, učiteľa, predmet a učebňu, ktoré v programe ešte nie sú.</summary>
	[Fact]
	public void RozvrhyExportZapiseAImportPrida()
	{
		using var a = AgendaStart.Spusti(true, true);
		NovaTrieda(a, "1.A", "1A", 1);
		NovyUcitel(a, "Horák", "Jozef", "HO");
		string subor = Path.Combine(a.Dir, "rozvrhy.xml");
		string vysledok = null;
		// Builds a handler for one button. It sets the file path, clicks at once and copies the
		// result text before closing, so vysledok holds that run's report.
		Func<string, Func<Form, bool>> okno = tlacidlo => Raz(f =>
		{
			if (!(f is frmRozvrhyImportExport r)) return false;
			((TextBox)Pole(r, "editSubor")).Text = subor;
			KlikniHned(r, tlacidlo);
			vysledok = ((TextBox)Pole(r, "textVysledok")).Text;
			return Klikni(r, "Zavrieť");
		});
		a.Odpovedz = okno("Exportovať");
		Prikaz(a, "ExportRozvrhy");
		Assert.StartsWith("Export: tried 1, učiteľov 1", vysledok);
		var dom = new XmlDocument();
		dom.Load(subor);
		Assert.Equal("1.A", dom.SelectSingleNode("agenda_rozvrhy/triedy/trieda/@meno").Value);
		Assert.Equal("Horák", dom.SelectSingleNode("agenda_rozvrhy/ucitelia/ucitel/@priezvisko").Value);

		// The file repeats class 1.A and the existing teacher and adds one new entry of each kind.
		// The counts of 1 therefore show that existing entries are skipped.
		File.WriteAllText(subor, "<agenda_rozvrhy><triedy><trieda meno=\"1.A\"/><trieda meno=\"2.B\" skratka=\"2B\" rocnik=\"2\"/></triedy>"
			+ "<ucitelia><ucitel meno=\"Jozef\" priezvisko=\"Horák\"/><ucitel meno=\"Karol\" priezvisko=\"Malý\" skratka=\"MA\"/></ucitelia>"
			+ "<predmety><predmet meno=\"Fyzika\" skratka=\"FYZ\"/></predmety><ucebne><ucebna nazov=\"Laboratórium\" kapacita=\"20\"/></ucebne></agenda_rozvrhy>");
		a.Odpovedz = okno("Importovať");
		Prikaz(a, "ImportRozvrhy");
		a.Odpovedz = null;
		Assert.StartsWith("Import: nových tried 1, učiteľov 1, predmetov 1, učební 1.", vysledok);
		Assert.Equal(new object[] { "1.A", "2.B" }, Tabulka(a, "Trieda").Select(r => r["Meno"]).OrderBy(x => x));
		Assert.Equal(new object[] { "Horák", "Malý" }, Tabulka(a, "Ucitel").Select(r => r["p_priezvisko"]).OrderBy(x => x));
		Assert.Equal("FYZ", Tabulka(a, "Predmet").Single(r => (string)r["p_meno"] == "Fyzika")["p_skratka"]);
		// Convert.ToInt32 makes the check independent of the capacity column's numeric type.
		Assert.Equal(20, Convert.ToInt32(Tabulka(a, "Ucebna").Single(r => (string)r["p_nazov"] == "Laboratórium")["p_kapacita"]));
	}

	/// <summary>Osoby pre EduConnect (doch.xml v adresári programu) so žiakmi, ich triedou a učiteľom.</summary>
	[Fact]
	public void OsobyPreEduConnectSaZapisu()
	{
		using var a = AgendaStart.Spusti(true, true);
		TriedaSoZiakmi(a);
		NovyUcitel(a, "Horák", "Jozef", "HO");
		// No handler is set. The command writes doch.xml into a.Dir and reports a message.
		Prikaz(a, "ExportDochadzkaCymeZa");
		Assert.Contains(a.Hlasenia, h => h.Contains("Súbor s osobami bol pripravený."));

		var dom = new XmlDocument();
		dom.Load(Path.Combine(a.Dir, "doch.xml"));
		var ziaci = dom.SelectNodes("data/ziaci/ziak").Cast<XmlElement>().ToList();
		Assert.Equal(new[] { "Kováčová Eva", "Novák Peter" }, ziaci.Select(z => z.GetAttribute("priezvisko") + " " + z.GetAttribute("meno")));
		var trieda = (XmlElement)dom.SelectSingleNode("data/triedy/trieda");
		Assert.Equal("1.A", trieda.GetAttribute("meno"));
		// Pupils point to their class through the class element's id attribute.
		Assert.All(ziaci, z => Assert.Equal(trieda.GetAttribute("id"), z.GetAttribute("trieda")));
		Assert.Equal("Horák", ((XmlElement)dom.SelectSingleNode("data/ucitelia/ucitel")).GetAttribute("priezvisko"));
	}

	/// <summary>Export RIS osoby (mená žiakov, IČO školy v hlavičke) a financovanie (ročník triedy, školský rok).</summary>
	[Fact]
	public void ExportRisOsobyAFinancovanie()
	{
		using var a = AgendaStart.Spusti(true, true);
		// The year set here becomes the school year "2017/2018" in the funding file.
		a.Form.ChangeYear(2017);
		Vseob(a, "IČO Školy", "12345678");
		TriedaSoZiakmi(a);
		foreach (var (key, subor) in new[] { ("ExportLorbeniaOsoby", "osoby.xml"), ("ExportLorbeniaFinancovanie", "financovanie.xml") })
		{
			// Confirms a question box with Áno and saves through the file dialog to the file named
			// for the current command. The loop runs both exports this way.
			a.Odpovedz = Raz(f =>
				f is evberaMessageBox m && m.Text.Contains("Otázka") ? Klikni(m, "Áno") :
				JeDialogSuboru(f) && UlozSubor(f, Path.Combine(a.Dir, subor)));
			Prikaz(a, key);
			a.Odpovedz = null;
			Assert.Contains(a.Hlasenia, h => h.Contains("Súbor " + Path.Combine(a.Dir, subor) + " bol úspešne vytvorený."));
		}
		// Each exported document has its own namespace, bound to prefix o or f for the queries.
		var ns = new XmlNamespaceManager(new NameTable());
		ns.AddNamespace("o", "urn:publicid:-:minedu.sk:ris:rs:zr:hromadny.import.osob");
		ns.AddNamespace("f", "urn:publicid:-:minedu.sk:ris:rs:zr:naplnenie.pre.financovanie");
		var osoby = new XmlDocument();
		osoby.Load(Path.Combine(a.Dir, "osoby.xml"));
		Assert.Equal("12345678", osoby.SelectSingleNode("o:hromadny.import.osob/o:hlavicka/o:kod.sasz", ns).InnerText);
		Assert.Equal(new[] { "Kováčová Eva", "Novák Peter" }, osoby.SelectNodes("//o:osoba", ns).Cast<XmlNode>()
			.Select(o => o["priezvisko"].InnerText + " " + o["meno"].InnerText).OrderBy(x => x));
		var fin = new XmlDocument();
		fin.Load(Path.Combine(a.Dir, "financovanie.xml"));
		var data = fin.SelectNodes("//f:data.pre.financovanie", ns).Cast<XmlNode>().ToList();
		Assert.Equal(2, data.Count);
		// Both pupils get the same four values: the IČO set above, the school year, and 1 for both
		// rocnik and forma.vzdelavania.
		Assert.All(data, d => Assert.Equal(new[] { "12345678", "2017/2018", "1", "1" },
			new[] { "kod.sasz", "skolsky.rok", "rocnik", "forma.vzdelavania" }.Select(k => d[k].InnerText)));
	}

	/// <summary>Import zo súboru CSV (hlavička priezvisko;meno;rodnecislo) pridá žiakov do zoznamu žiakov; druhý súbor
	/// v UTF-8 s doplnením (Dovtip sa): mená ostanú s diakritikou a žiak s novým rodným číslom, ktorého meno má už iný
	/// žiak, sa pridá, údaje toho druhého ostanú.</summary>
	[Fact]
	public void ImportCsvPridaZiakov()
	{
		using var a = AgendaStart.Spusti(true, true);
		string subor = Path.Combine(a.Dir, "ziaci.csv");
		void Importuj(string riadky, Encoding kodovanie, string sposob)
		{
			// The header line is always prepended, and the file is written in the encoding given
			// for that run.
			File.WriteAllText(subor, "priezvisko;meno;rodnecislo\r\n" + riadky, kodovanie);
			a.Odpovedz = Raz(f =>
			{
				if (JeDialogSuboru(f)) return OtvorSubor(f, subor);
				if (!(f is ImportClipboard i)) return false;
				((CheckBox)Pole(i, "checkPrvyRiadok")).Checked = true;
				// The remaining steps are queued with BeginInvoke, so the handler can return true
				// before the form's buttons are pressed.
				i.BeginInvoke((Action)(() =>
				{
					KlikniHned(i, "Načítať CSV súbor...");
					// UTF8Encoding(false) writes no byte order mark, so the encoding is chosen in
					// the combo. The 1250 file leaves the combo as it is.
					if (kodovanie is UTF8Encoding) ((ComboBox)Pole(i, "comboKodovanie")).SelectedItem = "UTF-8";
					((RadioButton)Pole(i, sposob)).Checked = true;
					KlikniHned(i, "Importuj tieto údaje");
				}));
				return true;
			});
			Prikaz(a, "ImportClipboard");
			a.Odpovedz = null;
		}
		Importuj("Novák;Peter;0501011234\r\nKováčová;Eva;0556021234\r\n", Encoding.GetEncoding(1250), "radioSposobVsetkoNove");
		Assert.Equal(new[] { "Kováčová Eva", "Novák Peter" }, Ziaci(a));
		Assert.Equal("0556021234", a.Form.GetDataSet().Student.Select("p_meno = 'Eva'")[0]["p_rodne_cislo"]);

		// The second run repeats a name with a new birth number and adds a name with diacritics.
		// The expected list then holds that name twice, and the old number 0501011234 is still
		// stored.
		Importuj("Novák;Peter;0601011234\r\nŽilová;Ľubica;0655011234\r\n", new UTF8Encoding(false), "radioSposobDovtipSa");
		Assert.Equal(new[] { "Kováčová Eva", "Novák Peter", "Novák Peter", "Žilová Ľubica" }, Ziaci(a));
		Assert.Contains("0501011234", Tabulka(a, "Student").Select(r => r["p_rodne_cislo"].ToString()));
	}

	/// <summary>Import z eŠkoly: súbor žiakov (.xls s hlavičkou) cez okno importu zo schránky, žiaci sú potom v databáze.</summary>
	[Fact]
	public void ImportESkolyPridaZiakov()
	{
		using var a = AgendaStart.Spusti(true, true);
		string subor = Path.Combine(a.Dir, "ziaci.xls");
		Xls(subor, new[] { "Priezvisko", "Meno" }, new[] { "Novák", "Peter" }, new[] { "Kováčová", "Eva" });
		a.Odpovedz = Raz(f =>
		{
			// The import window that follows the school form is confirmed directly.
			if (f is ImportClipboard i) return Klikni(i, "Importuj tieto údaje");
			if (!(f is frmImportESkola e)) return false;
			((TextBox)Pole(e, "textZiaci")).Text = subor;
			// Loading and OK are queued, so the handler returns before the form processes the
			// file.
			e.BeginInvoke((Action)(() => { ((Button)Pole(e, "btnZiaci")).PerformClick(); Klikni(e, "OK"); }));
			return true;
		});
		Prikaz(a, "ImportESkola");
		a.Odpovedz = null;
		Assert.Equal(new[] { "Kováčová Eva", "Novák Peter" }, Ziaci(a));
	}

	/// <summary>Import z eŠkoly: hárok známok za polrok tohto školského roka (aj od 2020) zapíše známku žiakovi triedy.</summary>
	[Fact]
	public void ImportESkolyZapiseZnamkyTohtoRoka()
	{
		using var a = AgendaStart.Spusti(true, true);
		NovyPredmet(a, "Matematika", "MAT");
		TriedaSoZiakmi(a);
		int rok = a.Form.m_CurrentYear;
		string subor = Path.Combine(a.Dir, "znamky.xls");
		// The first cell names the first half of the current school year; for 2017 it reads "I.
		// polrok 2017/2018". The class name follows it. Row two holds the pupil and subject
		// headers, and row three holds a pupil and a mark.
		Xls(subor, new[] { "I. polrok " + rok + "/" + (rok + 1), "1.A" }, new[] { "Žiak", "MAT" }, new[] { "Novák Peter", "1" });
		a.Odpovedz = Raz(f =>
		{
			if (f is MsgHelp m) return Klikni(m, "OK");
			if (!(f is frmImportESkola e)) return false;
			((TextBox)Pole(e, "textZnamky")).Text = subor;
			e.BeginInvoke((Action)(() => { ((Button)Pole(e, "btnZnamky")).PerformClick(); Klikni(e, "OK"); }));
			return true;
		});
		Prikaz(a, "ImportESkola");
		a.Odpovedz = null;
		var ds = a.Form.GetDataSet();
		// Each mark row is turned into surname, subject code and V1 through the data set. Exactly
		// one row is expected.
		Assert.Equal(new[] { "Novák MAT 1" }, Tabulka(a, "Znamky").Select(r => ds.Student.Select("StudentID = " + r["StudentID"])[0]["p_priezvisko"] + " "
			+ ds.Predmet.Select("PredmetID = " + r["PredmetID"])[0]["p_skratka"] + " " + r["V1"]).ToArray());
	}

	/// <summary>Import prijatých uchádzačov (CSV s hlavičkou) ich pridá do zvolenej triedy; kto tam už je, sa nepridá.</summary>
	[Fact]
	public void ImportUchadzacovPridaZiakovDoTriedy()
	{
		using var a = AgendaStart.Spusti(true, true);
		NovaTrieda(a, "1.A", "1A", 1);
		NovyZiak(a, "Novák", "Peter", "1.A", 1, "Muž");
		string subor = Path.Combine(a.Dir, "prijati.csv");
		// Peter is already in 1.A and is not added again. Jana's empty-free fields supply a town
		// and the birth date 15.3.2003.
		File.WriteAllText(subor, "Priezvisko;Meno;Dátum narodenia;Obec\r\nNovák;Peter;;\r\nMalá;Jana;15.3.2003;Nitra\r\n");
		a.Odpovedz = Raz(f =>
		{
			if (!(f is frmImportProforient p)) return false;
			((TextBox)Pole(p, "editSubor")).Text = subor;
			return Klikni(p, "Importovať");
		});
		Prikaz(a, "ImportProforient");
		a.Odpovedz = null;
		Assert.Equal(new[] { "Malá Jana", "Novák Peter" }, Ziaci(a));
		var jana = a.Form.GetDataSet().Student.Select("p_meno = 'Jana'")[0];
		// The date is read as day.month.year, giving 15 March 2003, and she is placed in the class
		// chosen in the form.
		Assert.Equal(new object[] { "Nitra", new DateTime(2003, 3, 15), "1.A" }, new[] { jana["p_domov_mesto"], jana["p_datumNarodenia"], Trieda(a, jana) });
	}

	/// <summary>Import z programu Doklady: adresár zs so súborom žiakov (zs2*.dat) a zamestnancov (zam2*.dat),
	/// riadky s poľami oddelenými tabulátorom; žiaci dostanú triedu podľa mena, zamestnanci typ podľa funkcie.</summary>
	[Fact]
	public void ImportDokladovPridaZiakovAUcitelov()
	{
		using var a = AgendaStart.Spusti(true, true);
		NovaTrieda(a, "1.A", "1A", 1);
		string zs = Path.Combine(a.Dir, "doklady", "zs");
		Directory.CreateDirectory(zs);
		var w1250 = Encoding.GetEncoding(1250);
		// Both file names carry 2017 and so match zs2*.dat and zam2*.dat. The fields are
		// tab-separated and written in code page 1250.
		File.WriteAllText(Path.Combine(zs, "zs2017.dat"), "Novák\tPeter\t1.A\t1\t\tm\r\nKováčová\tEva\t1.A\t2\t\tz\r\n", w1250);
		File.WriteAllText(Path.Combine(zs, "zam2017.dat"), "Horák\tJozef\t\t\t\t\t\t\t\tkuchár\r\n", w1250);
		a.Odpovedz = Raz(f =>
			f is MsgHelp m ? Klikni(m, "OK") :
			f is frmVyberAdresar v && ZapisAKlikni((Control)Pole(v, "editAdresar"), zs, "OK"));
		Prikaz(a, "ImportDoklady");
		a.Odpovedz = null;
		Assert.Contains(a.Hlasenia, h => h.Contains("Načítanie dát prebehlo úspešne."));
		var ziaci = Tabulka(a, "Student").OrderBy(r => r["p_cislo_katalogu"])
			.Select(r => r["p_priezvisko"] + " " + Trieda(a, r) + " " + r["p_cislo_katalogu"] + " " + r["p_pohlavie"]).ToArray();
		// Ordered by catalogue number, each line shows surname, class, catalogue number and the
		// stored p_pohlavie.
		Assert.Equal(new[] { "Novák 1.A 1 1", "Kováčová 1.A 2 2" }, ziaci);
		// The employee line carries its function in the tenth field. The type expected for that
		// function is 11.
		Assert.Equal(11, Tabulka(a, "Ucitel").Single(r => (string)r["p_priezvisko"] == "Horák")["TypZamestnanca"]);
	}

	/// <summary>Import výsledkov maturity (CSV: žiak, predmet, percento EČ, percentil, percento PFIČ) sa zapíše do predmetu maturanta.</summary>
	[Fact]
	public void ImportMaturityZapiseVysledky()
	{
		using var a = AgendaStart.Spusti(true, true);
		a.Form.ChangeYear(2017);
		NovyPredmet(a, "Matematika", "M");
		NovaTrieda(a, "4.A", "4A", 4);
		NovyZiak(a, "Novák", "Peter", "4.A", 1, "Muž");
		Maturant(a, "Novák", "2017/2018", "M");
		string subor = Path.Combine(a.Dir, "maturita.csv");
		// The row for a pupil who is not in the database writes nothing. The three values of the
		// known pupil's row make the count of 3.
		File.WriteAllText(subor, "Žiak;Predmet;EČ;Percentil;PFIČ\r\nPeter Novák;M;85;92,5;70\r\nJán Neznámy;M;50;50;50\r\n");
		a.Odpovedz = Raz(f =>
		{
			if (JeDialogSuboru(f)) return OtvorSubor(f, subor);
			if (!(f is ImportMaturita i)) return false;
			// Loading and importing are queued so that they run after the handler returns.
			i.BeginInvoke((Action)(() => { KlikniHned(i, "Načítať CSV..."); KlikniHned(i, "Importovať"); }));
			return true;
		});
		Prikaz(a, "ImportMaturita");
		a.Odpovedz = null;
		Assert.Contains(a.Hlasenia, h => h.Contains("Import skončil, zapísaných údajov: 3."));
		var r = Sql(a, "select p_maturita_z1, p_percentil_1, p_pisomna_1 from Maturita where YearID = 2017").Rows[0];
		// The EČ percentage compares as a number, while the percentile and written part keep their
		// text, including the comma in 92,5.
		Assert.Equal(new object[] { 85, "92,5", "70" }, new[] { Convert.ToInt32(r[0]), r[1], r[2] });
	}

	/// <summary>Import fotografií (textový súbor: číslo žiaka a cesta k obrázku) uloží fotografiu žiaka a jej náhľad.</summary>
	[Fact]
	public void ImportFotiekUloziFotkuZiaka()
	{
		using var a = AgendaStart.Spusti(true, true);
		NovaTrieda(a, "1.A", "1A", 1);
		NovyZiak(a, "Novák", "Peter", "1.A", 1, "Muž");
		int id = (int)a.Form.GetDataSet().Student.Select("p_priezvisko = 'Novák'")[0]["StudentID"];
		// A 60x80 image, whose size is checked again after the import.
		using (var bmp = new Bitmap(60, 80)) bmp.Save(Path.Combine(a.Dir, "novak.png"), System.Drawing.Imaging.ImageFormat.Png);
		string zoznam = Path.Combine(a.Dir, "fotky.txt");
		// The list pairs the pupil's StudentID with an image file. 99999 matches no pupil and is
		// reported as not found, while the first entry is still imported.
		File.WriteAllText(zoznam, id + ";novak.png\r\n99999;chyba.png\r\n");
		a.Odpovedz = Raz(f =>
			f is evberaMessageBox m && m.Text.Contains("Oznam") && Vsetky(m).Any(c => c.Text.StartsWith("Vyberte si")) ? Klikni(m, "OK") :
			JeDialogSuboru(f) && OtvorSubor(f, zoznam));
		Prikaz(a, "ImportFotky");
		a.Odpovedz = null;
		Assert.Contains(a.Hlasenia, h => h.Contains("Počet importovaných fotografií: 1") && h.Contains("Žiak sa nenašiel: 99999"));
		// Disposing the image releases the stored file once its size has been checked.
		using (var foto = Image.FromFile(MainTools.Tools.GetStudentPictureName(id))) Assert.Equal(new Size(60, 80), foto.Size);
		Assert.True(File.Exists(MainTools.Tools.GetStudentThumbName(id)));
	}

	/// <summary>Import známok z Excelu (hlavička: žiak, skratky predmetov) zapíše známky na vysvedčenie 1. polroka.</summary>
	[Fact]
	public void ImportZnamokZExceluZapiseZnamky()
	{
		using var a = AgendaStart.Spusti(true, true);
		NovyPredmet(a, "Matematika", "M");
		NovyPredmet(a, "Fyzika", "FYZ");
		TriedaSoZiakmi(a);
		string subor = Path.Combine(a.Dir, "znamky.xls");
		// Eva's FYZ cell is empty, so three marks are written instead of four.
		Xls(subor, new[] { "Žiak", "M", "FYZ" }, new[] { "Peter Novák", "1", "2" }, new[] { "Eva Kováčová", "3", "" });
		a.Odpovedz = Raz(f =>
		{
			if (JeDialogSuboru(f)) return OtvorSubor(f, subor);
			if (!(f is ImportMaturita i)) return false;
			((RadioButton)Pole(i, "radioPolrok1")).Checked = true;
			i.BeginInvoke((Action)(() => { KlikniHned(i, "Načítať Excel (xls)..."); KlikniHned(i, "Importovať"); }));
			return true;
		});
		Prikaz(a, "ImportZnamkyExcel");
		a.Odpovedz = null;
		Assert.Contains(a.Hlasenia, h => h.Contains("Import skončil, zapísaných údajov: 3."));
		var ds = a.Form.GetDataSet();
		var znamky = Tabulka(a, "Znamky").Select(r => ds.Student.Select("StudentID = " + r["StudentID"])[0]["p_priezvisko"] + " "
			+ ds.Predmet.Select("PredmetID = " + r["PredmetID"])[0]["p_skratka"] + " " + r["V1"]).OrderBy(x => x).ToArray();
		Assert.Equal(new[] { "Kováčová M 3", "Novák FYZ 2", "Novák M 1" }, znamky);
	}

	/// <summary>Súbor zo školy (.azd, zašifrovaný heslom pre zriaďovateľa) sa s tým heslom načíta ako nová škola
	/// zoznamu škôl zriaďovateľa s menom školy a žiakmi.</summary>
	[Fact]
	public void ImportSuboruZoSkolyPridaSkolu()
	{
		using var a = AgendaStart.Spusti(true, true);
		a.Form.ChangeYear(2017);
		Vseob(a, "Meno školy", "Gymnázium Test");
		// The same password is later typed into the input box to open the exported file.
		Vseob(a, "Zriaďovateľ heslo", "tajne");
		TriedaSoZiakmi(a);
		string subor = Path.Combine(a.Dir, "skola.azd");
		a.Odpovedz = Raz(f =>
			f is MsgHelp m ? Klikni(m, "OK") :
			JeDialogSuboru(f) && UlozSubor(f, subor));
		Prikaz(a, "ExportZriadovatelData");
		// The ids of the schools present before the import let the new school be found as the one
		// missing from this list.
		var skoly = Tabulka(a, "ZriadSkola").Select(r => r["ZriadSkolaID"]).ToList();
		// Messages from the export are dropped, so the success check below refers only to the
		// import.
		a.Hlasenia.Clear();
		a.Odpovedz = Raz(f =>
			f is InputBox i ? ZapisAKlikni((Control)Pole(i, "editText"), "tajne", "OK") :
			JeDialogSuboru(f) && OtvorSubor(f, subor));
		Prikaz(a, "ImportZriadovatelData");
		a.Odpovedz = null;
		Assert.Contains(a.Hlasenia, h => h.Contains("Aktualizácia úspešne prebehla."));
		var nova = Tabulka(a, "ZriadSkola").Single(r => !skoly.Contains(r["ZriadSkolaID"]));
		Assert.Equal(new object[] { "Gymnázium Test", "tajne" }, new[] { nova["p_nazov"], nova["p_heslo"] });
		// Only the pupils stored under the new school's id are compared.
		Assert.Equal(new[] { "Kováčová", "Novák" }, Tabulka(a, "ZriadStudent").Where(r => r["ZriadSkolaID"].Equals(nova["ZriadSkolaID"]))
			.Select(r => (string)r["p_priezvisko"]).OrderBy(x => x));
	}
}
