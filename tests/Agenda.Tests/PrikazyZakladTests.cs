/*
 * Runs ribbon commands end to end. Each test starts the program with AgendaStart, sets a.Odpovedz
 * to a handler that answers every window the command opens (filling fields, clicking buttons,
 * reading results), runs the command, then clears Odpovedz. Afterwards it checks the messages
 * collected in Hlasenia, the database, written files, or what a local service received. Odpovedz
 * must be set before the command runs, because the windows appear while the command executes.
 * Local servers come from Sluzby and from SmtpServer, a loopback TCP listener that speaks a small
 * SMTP dialogue with STARTTLS. Cakaj, Riadky and DvaZiaci are shared by several tests.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using agenda2;
using DevComponents.DotNetBar;
using Janus.Windows.GridEX;
using Janus.Windows.GridEX.EditControls;
using Xunit;
using static Agenda.Tests.DataSuboryTests;
using Sluzby = Agenda.Tests.WebSluzbyTests.Sluzby;

namespace Agenda.Tests;

/// <summary>
/// Príkazy ribbonu a reportér od príkazu cez jeho okná po výsledok (údaje roka, zapísaný
/// a prečítaný súbor, náhľad, tlač, odpoveď zástupcu služieb); za kontrolou registrácie vlastným volaním testu.
/// </summary>
public class PrikazyZakladTests
{
	/// <summary>
	/// Flags for reaching private instance members by reflection, such as frmChooseReport.GetList,
	/// ToolBar.OnButtonClick and the reporter's workingDir field.
	/// </summary>
	private const BindingFlags Skryte = BindingFlags.Instance | BindingFlags.NonPublic;

	/// <summary>
	/// Polls the condition and pumps the message queue with Application.DoEvents between 20 ms
	/// sleeps, so UI work and BeginInvoke callbacks keep running while it waits. On timeout it
	/// returns without failing, and the caller asserts afterwards. Called as Cakaj(() =&gt; false,
	/// 1000), it is simply a one second wait that keeps the UI running.
	/// </summary>
	private static void Cakaj(Func<bool> podmienka, int ms = 20000)
	{
		var koniec = DateTime.Now.AddMilliseconds(ms);
		while (!podmienka() && DateTime.Now < koniec)
		{
			Application.DoEvents();
			System.Threading.Thread.Sleep(20);
		}
	}

	private static List<GridEXRow> Riadky(AgendaStart a)
	{
		var g = a.Form.GetMainGrid();
		// Walks every grid row index and keeps only RowType.Record rows, so group or other
		// non-data rows are not counted as classes.
		return Enumerable.Range(0, g.RowCount).Select(i => g.GetRow(i)).Where(r => r.RowType == RowType.Record).ToList();
	}

	/// <summary>
	/// Creates class 1.A and two students in it. Tests that read the students back sort them or
	/// assert an explicit order, so the order of creation does not matter.
	/// </summary>
	private static void DvaZiaci(AgendaStart a)
	{
		NovaTrieda(a, "1.A", "1A", 1);
		NovyZiak(a, "Novák", "Peter", "1.A", 1, "Muž");
		NovyZiak(a, "Kováčová", "Eva", "1.A", 2, "Žena");
	}

	/// <summary>Zmeniť školský rok (2017/2018) ukáže triedy toho roka; Späť do roku (BackRok) vráti aktuálny
	/// školský rok s jeho triedami; Naspäť (MenuBack) rozbalí ľavý panel a vyberie prvú záložku ribbonu.</summary>
	[Fact]
	public void ZmenaRokaASpatDoAktualnehoRoka()
	{
		using var a = AgendaStart.Spusti(true, true);
		// Stored before switching years so the test can check that BackRok returns to exactly this
		// year.
		int aktualny = a.Form.m_CurrentYear;
		NovaTrieda(a, "2.B", "2B", 2);

		// Answers the school-year dialog by selecting the 2017/2018 entry and confirming with OK.
		a.Odpovedz = Raz(f =>
		{
			if (!(f is SkolskyRok s)) return false;
			var roky = (ListBox)Pole(s, "listRok");
			roky.SelectedIndex = roky.Items.IndexOf("2017/2018");
			return Klikni(s, "OK");
		});
		((BaseItem)Pole(a.Form, "rbAktualnySkolskyRok")).RaiseClick();
		// The stored year is the starting year of the selected school year, 2017 for 2017/2018.
		Assert.Equal(2017, a.Form.m_CurrentYear);
		// A class created after the switch belongs to 2017, so the grid shows only 1.A and not
		// 2.B, which was created in the current year.
		NovaTrieda(a, "1.A", "1A", 1);
		Assert.Equal(new[] { "1.A" }, Riadky(a).Select(r => r.Cells["Meno"].Text));
		var spat = a.Form.MC.FindPolozka("BackRok");
		// BackRok is visible only while another year is open. After it runs, it must be hidden
		// again, as checked below.
		Assert.True(((BaseItem)spat.m_control).Visible);

		Prikaz(a, "BackRok");
		Assert.Equal(aktualny, a.Form.m_CurrentYear);
		Assert.False(((BaseItem)spat.m_control).Visible);
		Assert.True(a.Form.HLP.MainBarSelectItem("ItemTriedyZoznam"));
		Assert.Equal(new[] { "2.B" }, Riadky(a).Select(r => r.Cells["Meno"].Text));

		// Naspäť
		a.Form.HLP.ExpPanel.Expanded = false;
		// The panel is collapsed and the last visible tab is selected first, so MenuBack has
		// something to restore.
		var ribbon = (RibbonControl)Pole(a.Form, "ribbonControl");
		ribbon.SelectedRibbonTabItem = ribbon.Items.OfType<RibbonTabItem>().Last(t => t.Visible);
		Prikaz(a, "MenuBack");
		Assert.True(a.Form.HLP.ExpPanel.Expanded);
		Assert.Same(ribbon.Items.OfType<RibbonTabItem>().First(t => t.Visible), ribbon.SelectedRibbonTabItem);
		Assert.Empty(a.Vynimky);
	}

	/// <summary>Preddefinovaný export žiakov s triedami zapíše CSV súbor s hlavičkou a žiakmi; export bez vybranej
	/// zostavy program odmietne.</summary>
	[Fact]
	public void ExportCsvZapiseZiakovSTriedami()
	{
		using var a = AgendaStart.Spusti(true, true);
		DvaZiaci(a);
		string subor = Path.Combine(a.Dir, "export.csv");
		// Selecting radioNova first means the first Exportovať click has no chosen report, which
		// produces the rejection message that the evberaMessageBox branch confirms.
		a.Odpovedz = Raz(f =>
		{
			if (f is frmCSV_Export e)
			{
				// najprv nová zostava bez údajov: odmietne; potom preddefinovaný zoznam žiakov
				((RadioButton)Pole(e, "radioNova")).Checked = true;
				// Deferred with BeginInvoke so the clicks run after the handler returns and the
				// export window is up.
				e.BeginInvoke((Action)(() =>
				{
					KlikniHned(e, "Exportovať");
					((RadioButton)Pole(e, "radioOficialne")).Checked = true;
					((ComboBox)Pole(e, "comboOficialne")).SelectedIndex = 0;
					((CheckBox)Pole(e, "checkHeaders")).Checked = true;
					((RadioButton)Pole(e, "radioSelekciaVsetko")).Checked = true;
					((CheckBox)Pole(e, "checkOtvoritPoExporte")).Checked = false;
					KlikniHned(e, "Exportovať");
				}));
				return true;
			}
			if (f is evberaMessageBox m) return Klikni(m, "OK");
			// The save dialog is matched by type name, and UlozSubor receives the target path for
			// it.
			return f.GetType().Name == "DialogForm" && UlozSubor(f, subor);
		});
		Prikaz(a, "ExportCSV");
		a.Odpovedz = null;
		Assert.Contains(a.Hlasenia, h => h.Contains("Zvoľte najskôr, ktoré údaje chcete exportovať"));
		Assert.Contains(a.Hlasenia, h => h.Contains("Dáta boli úspešne exportované do súboru: " + subor));
		// The file is read as windows-1250, and empty lines are dropped. Skip(1) skips the header
		// row that checkHeaders turned on.
		var riadky = File.ReadAllLines(subor, Encoding.GetEncoding("windows-1250")).Where(r => r != "").ToArray();
		Assert.Equal(new[] { "Kováčová;Eva;1.A", "Novák;Peter;1.A" }, riadky.Skip(1));
	}

	/// <summary>Súbor pre zriaďovateľa zašifrovaný heslom zo Všeobecných údajov načíta agenda zriaďovateľa
	/// (Súbor zo školy): nesprávne heslo odmietne, so správnym pribudne škola s jej menom a žiakmi.</summary>
	[Fact]
	public void SuborPreZriadovatelaNacitaZriadovatel()
	{
		// A unique temp path outside the program directory, so the file survives the first program
		// instance and is read by the second; finally deletes it.
		string subor = Path.Combine(Path.GetTempPath(), "agenda-zriad-" + Guid.NewGuid().ToString("N") + ".azd");
		try
		{
			// The first instance is disposed before the founder agenda starts, so the two program
			// instances never run at the same time.
			using (var a = AgendaStart.Spusti(true, true))
			{
				Vseob(a, "Meno školy", "Gymnázium Test");
				Vseob(a, "Zriaďovateľ heslo", "tajne");
				DvaZiaci(a);
				a.Odpovedz = Raz(f =>
					f is MsgHelp m ? Klikni(m, "OK") :
					f.GetType().Name == "DialogForm" && UlozSubor(f, subor));
				Prikaz(a, "ExportZriadovatelData");
				a.Odpovedz = null;
				Assert.True(File.Exists(subor));
			}

			// agenda zriaďovateľa (štátny zriaďovateľ)
			using var z = new AgendaStart();
			z.Registruj();
			// This handler answers the agenda-type chooser: it picks the founder agenda and the
			// state founder option, then closes with OK.
			z.Odpovedz = f =>
			{
				if (!(f is frmChooseTyp typ)) return false;
				((Button)Pole(typ, "btnAgendaZriadovatel")).PerformClick();
				typ.radioButtonZriadovatelStatny.Checked = true;
				typ.DialogResult = DialogResult.OK;
				return true;
			};
			z.Ukaz(1500);
			// Startup messages are cleared so the assertions below see only messages from the
			// import.
			z.Hlasenia.Clear();
			// Counts password prompts: the first gets the wrong password "zle" and the second the
			// right one "tajne", so the rejection path runs before the successful import.
			int pokus = 0;
			z.Odpovedz = Raz(f =>
			{
				// výber súboru (Mono: DialogForm): meno súboru a Open
				if (f.GetType().Name == "DialogForm") { Vsetky(f).OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = subor; return Klikni(f, "Open"); }
				if (f is evberaMessageBox m) return Klikni(m, "OK");
				if (!(f is InputBox i)) return false;
				Zapis((Control)Pole(i, "editText"), pokus++ == 0 ? "zle" : "tajne");
				return Klikni(i, "OK");
			});
			Prikaz(z, "ImportZriadovatelDataNastroje");
			z.Odpovedz = null;
			Assert.Contains(z.Hlasenia, h => h.Contains("Súbor sa nepodarilo so zadaným heslom odkryptovať"));
			Assert.Contains(z.Hlasenia, h => h.Contains("Aktualizácia úspešne prebehla."));
			// Reloads the school list before it is read. Single then also asserts that exactly one
			// school was imported.
			z.Form.m_DataManag.FillZriadSkolaPlus();
			var skola = z.Form.GetDataSet().ZriadSkola.Cast<MainDataSet.ZriadSkolaRow>().Single();
			Assert.Equal("Gymnázium Test", skola.p_nazov);
			Assert.Equal(2, skola.p_pocet_ziakov);
			Assert.True(z.Form.m_DataManag.Fill("ZriadStudent"));
			Assert.Equal(new[] { "Kováčová Eva", "Novák Peter" }, z.Form.GetDataSet().ZriadStudent.Cast<MainDataSet.ZriadStudentRow>()
				.Where(r => r.ZriadSkolaID == skola.ZriadSkolaID).Select(r => r.p_priezvisko + " " + r.p_meno).OrderBy(m => m));
		}
		finally { File.Delete(subor); }
	}

	/// <summary>Vo výbere tlačovej zostavy zoznam žiakov a Ukážka / Tlač: náhľad ukáže zadaných žiakov.</summary>
	[Fact]
	public void VyberZostavyUkazeZiakovVNahlade()
	{
		using var a = AgendaStart.Spusti(true, true);
		DvaZiaci(a);
		Assert.True(a.Form.HLP.MainBarSelectItem("ItemZoznam"));
		List<string[]> ukazka = null;
		a.Odpovedz = Raz(f =>
		{
			// Selects the student-list folder, then the report through the private GetList tree,
			// and starts the preview.
			if (f is frmChooseReport c)
			{
				var strom = (TreeView)Pole(c, "treeViewDirs");
				strom.SelectedNode = strom.Nodes.Cast<TreeNode>().First(u => u.Text == "Zoznamy žiakov");
				var zostavy = (DevComponents.AdvTree.AdvTree)typeof(frmChooseReport).GetMethod("GetList", Skryte).Invoke(c, null);
				zostavy.SelectedNode = zostavy.Nodes.Cast<DevComponents.AdvTree.Node>().Single(n => n.Text == "Zoznam žiakov");
				Klikni(c, "Ukážka / Tlač");
				return true;
			}
			if (!(f is frmPreview p)) return false;
			// Reads the rows the report engine produced through reflection on its Rows property.
			var motor = p.m_DBR.GetOcx();
			ukazka = ((IEnumerable<string[]>)motor.GetType().GetProperty("Rows").GetValue(motor)).ToList();
			// The preview is closed with BeginInvoke so the handler can return before the window
			// goes away.
			p.BeginInvoke((Action)p.Close);
			return true;
		});
		Prikaz(a, "Tlac");
		a.Odpovedz = null;
		// Only the first two columns of each row are compared (name and class), sorted so the
		// order of rows does not matter.
		Assert.Equal(new[] { "Kováčová Eva|1.A", "Novák Peter|1.A" }, ukazka.Select(r => string.Join("|", r.Take(2))).OrderBy(x => x));
	}

	/// <summary>Zostava inej zložky pripojená odkazom (links.txt) je vo výbere, aj keď riadok pred ňou menuje zložku, ktorá nie je.</summary>
	[Fact]
	public void VyberZostavyUkazeOdkazanuZostavu()
	{
		using var a = AgendaStart.Spusti(true, true);
		// The first link line names a folder that does not exist, the second a real report in the
		// Vysved folder. The assertion expects the linked report to appear under its title even
		// though the line before it points nowhere.
		File.WriteAllLines(Path.Combine(a.Dir, "reports", "ZoznamyZiakov", "links.txt"), new[] { "Nie je\\*.xml", "Vysved\\koncorocne_vysvedcenie_ss_140.xml" });
		List<string> zoznam = null;
		a.Odpovedz = Raz(f =>
		{
			if (!(f is frmChooseReport c)) return false;
			var strom = (TreeView)Pole(c, "treeViewDirs");
			strom.SelectedNode = strom.Nodes.Cast<TreeNode>().First(u => u.Text == "Zoznamy žiakov");
			var zostavy = (DevComponents.AdvTree.AdvTree)typeof(frmChooseReport).GetMethod("GetList", Skryte).Invoke(c, null);
			zoznam = zostavy.Nodes.Cast<DevComponents.AdvTree.Node>().Select(n => n.Text).ToList();
			// The window is closed after the list is read, so no report is run.
			c.BeginInvoke((Action)c.Close);
			return true;
		});
		Prikaz(a, "Tlac");
		a.Odpovedz = null;
		Assert.Contains("Koncoročné vysvedčenie", zoznam);
	}

	/// <summary>Rýchla tlač zoznamu žiakov: náhľad a jeho tlačidlo tlače pošlú zoznam na predvolenú tlačiareň
	/// (CUPS PDF do $HOME/PDF); v PDF sú zadaní žiaci.</summary>
	[Fact]
	public void RychlaTlacZoznamuZiakovDoPdf()
	{
		using var a = AgendaStart.Spusti(true, true);
		DvaZiaci(a);
		Assert.True(a.Form.HLP.MainBarSelectItem("ItemZoznam"));
		// The directory where the CUPS PDF printer writes its output, under the HOME of the test
		// user.
		string pdfAdresar = Path.Combine(Environment.GetEnvironmentVariable("HOME"), "PDF");
		// Výber stĺpcov: iba priezvisko, meno a trieda
		((Button)Pole(a.Form.HAO, "btnVyberStlpcov")).PerformClick();
		// The column chooser opened by btnVyberStlpcov is taken from the open forms. Single
		// asserts that exactly one is open.
		var vyber = Application.OpenForms.OfType<GridEXFieldChooser>().Single();
		var stlpce = Vsetky(vyber).OfType<CheckedListBox>().Single();
		// Only surname, first name and class stay checked, so each PDF line holds just those three
		// values.
		for (int i = 0; i < stlpce.Items.Count; i++)
			stlpce.SetItemChecked(i, new[] { "Priezvisko", "Meno", "Trieda" }.Contains(stlpce.Items[i].ToString()));
		vyber.Close();
		// One second earlier than now, so a PDF written within the same second still passes the
		// LastWriteTime filter while older PDFs are ignored.
		DateTime pred = DateTime.Now.AddSeconds(-1);
		a.Odpovedz = Raz(f =>
		{
			if (!(f is MyPrintPreviewDialog n)) return false;
			n.BeginInvoke((Action)(() =>
			{
				var tlacidla = Vsetky(n).OfType<ToolBar>().Single();
				// ToolBarButton has no PerformClick, so the Print button, found by its tooltip, is
				// clicked by invoking the toolbar's protected OnButtonClick.
				var tlac = tlacidla.Buttons.Cast<ToolBarButton>().Single(b => b.ToolTipText == "Print");
				typeof(ToolBar).GetMethod("OnButtonClick", Skryte)
					.Invoke(tlacidla, new object[] { new ToolBarButtonClickEventArgs(tlac) });
				n.Close();
			}));
			return true;
		});
		Prikaz(a, "RychlaTlac");
		a.Odpovedz = null;
		FileInfo pdf = null;
		// Waits up to 30 s for the newest PDF written after the print started.
		Cakaj(() => (pdf = Directory.Exists(pdfAdresar) ? new DirectoryInfo(pdfAdresar).GetFiles("*.pdf").Where(f => f.LastWriteTime >= pred).OrderBy(f => f.LastWriteTime).LastOrDefault() : null) != null, 30000);
		Assert.NotNull(pdf);
		// One more second of waiting after the file appears, before reading it.
		Cakaj(() => false, 1000);
		// pdftotext -layout keeps the columns of a row on one line, so the regexes below can match
		// surname, first name and class separated by whitespace.
		var p = Process.Start(new ProcessStartInfo("pdftotext", "-layout \"" + pdf.FullName + "\" -") { UseShellExecute = false, RedirectStandardOutput = true });
		string text = p.StandardOutput.ReadToEnd();
		p.WaitForExit();
		Assert.Matches(@"Kováčová\s+Eva\s+1\.A", text);
		Assert.Matches(@"Novák\s+Peter\s+1\.A", text);
	}

	/// <summary>Výkaz (Výkaz ÚIPŠ) cez reportér zo šablóny vykazy/pocty.xls zo všetkých údajov: počty žiakov
	/// a učiteľov zadaných v programe v uloženom .xls súbore.</summary>
	[Fact]
	public void VykazReporteromPoctyZiakovAUcitelov()
	{
		// Adds one teacher through the teacher window, so the report should count 2 students and 1
		// teacher.
		using var a = AgendaStart.Spusti(true, true);
		DvaZiaci(a);
		a.Odpovedz = Raz(f =>
		{
			if (!(f is frmUcitel u)) return false;
			Zapis((Control)Pole(u, "editPriezvisko"), "Horák");
			Zapis((Control)Pole(u, "editMeno"), "Jozef");
			return Klikni(u, "OK");
		});
		Assert.True(a.Form.HLP.MainBarSelectItem("ItemOtherUcitelia"));
		Prikaz(a, "ItemNew");

		string subor = Path.Combine(a.Dir, "vykaz.xls");
		// Step counter for the reporter wizard. 0 waits for the report list, 1 waits for
		// generation, 2 has clicked button3, 3 means the save dialog was seen, 4 means button2 was
		// clicked after the file appeared. The handler is not wrapped in Raz, so it keeps
		// answering as windows appear, and these steps stop any one action from repeating.
		int krok = 0;
		// After 60 s the handler stops answering any window.
		DateTime koniec = DateTime.Now.AddSeconds(60);
		a.Odpovedz = f =>
		{
			if (DateTime.Now > koniec) return false;
			// Any save dialog moves the counter to 3 and saves to the target path.
			if (f.GetType().Name == "DialogForm") { krok = 3; return UlozSubor(f, subor); }
			if (!(f is frmVykaz v)) return false;
			var r = (reporter.Reporter)Pole(v, "reporter");
			var zoznam = (ListView)Pole(r, "listView1");
			// An empty list means the reporter looked for vykazy in the wrong place. It is pointed
			// at the test's program directory and the list is reloaded.
			if (krok == 0 && zoznam.Items.Count == 0)
			{
				// reportér hľadá vykazy/ pri spustiteľnom súbore (Application.ExecutablePath): v teste je ním testhost,
				// nie agenda2.exe v adresári programu; zoznam výkazov sa načíta z adresára programu testu
				typeof(reporter.Reporter).GetField("workingDir", Skryte).SetValue(r, a.Dir);
				r.nacitajVykazy();
			}
			if (krok == 0 && zoznam.Items.Count > 0)
			{
				krok = 1;
				Assert.Equal("Počty žiakov a učiteľov", zoznam.Items[0].Text);
				zoznam.Items[0].Selected = true;
				v.BeginInvoke((Action)(() => ((Button)Pole(r, "dalejBtn1")).PerformClick()));
			}
			else if (krok == 1 && ((Label)Pole(r, "label2")).Text == "Hotovo")
			{
				krok = 2;
				v.BeginInvoke((Action)(() => ((Button)Pole(r, "button3")).PerformClick()));
			}
			else if (krok == 3 && File.Exists(subor))
			{
				krok = 4;
				v.BeginInvoke((Action)(() => ((Button)Pole(r, "button2")).PerformClick()));
			}
			return true;
		};
		Prikaz(a, "VykazUIPS");
		a.Odpovedz = null;
		// Reaching 4 proves every wizard step ran, including the save.
		Assert.Equal(4, krok);

		// šablóna: počet žiakov a počet učiteľov (#select count ... from student / from ucitel)
		using (var fs = File.OpenRead(subor))
		{
			var h = new NPOI.HSSF.UserModel.HSSFWorkbook(fs).GetSheetAt(0);
			// Collects every numeric cell of the first sheet in row order. The template has
			// exactly two counts: students first, then teachers.
			Assert.Equal(new[] { 2.0, 1.0 }, Enumerable.Range(0, h.LastRowNum + 1).Select(h.GetRow).Where(r => r != null).SelectMany(r => r.Cells)
				.Where(c => c.CellType == NPOI.SS.UserModel.CellType.Numeric).Select(c => c.NumericCellValue));
		}
	}

	/// <summary>WWW pošle zástupcovi služieb údaje školy so žiakmi; zástupca ich uloží ako zverejnené za školský rok;
	/// nesprávny identifikátor stránky program odmietne, nesprávne heslo odmietne zástupca a program ukáže jeho odpoveď.</summary>
	[Fact]
	public void PublikovanieNaWwwStrankuSkoly()
	{
		// Service started with the account skola1 and password heslo1.
		using var s = new Sluzby("skola1:heslo1");
		using var a = AgendaStart.Spusti(true, true);
		Vseob(a, "Meno školy", "Gymnázium Test");
		DvaZiaci(a);
		string odmietnutie = null;
		a.Odpovedz = Raz(f =>
		{
			if (f is evberaMessageBox m) return Klikni(m, "OK");
			if (!(f is frmWWW_Export w)) return false;
			// najprv identifikátor s diakritikou a medzerou: odmietne; potom správny
			Zapis((Control)Pole(w, "editCymeZa"), "Škola 1");
			Zapis((Control)Pole(w, "editHeslo"), "zle");
			((CheckBox)Pole(w, "checkZiaci")).Checked = true;
			w.BeginInvoke((Action)(() =>
			{
				KlikniHned(w, "Publikovať");
				Zapis((Control)Pole(w, "editCymeZa"), "skola1");
				KlikniHned(w, "Publikovať");
				odmietnutie = ((Control)Pole(w, "textVysledok")).Text;
				Zapis((Control)Pole(w, "editHeslo"), "heslo1");
				KlikniHned(w, "Publikovať");
			}));
			return true;
		});
		Prikaz(a, "Publikovat");
		a.Odpovedz = null;
		Assert.Contains(a.Hlasenia, h => h.Contains("Identifikátor stránky školy nie je správny."));
		Assert.Equal("CHYBA: nesprávne heslo pre stránku školy skola1, údaje neboli zverejnené.", odmietnutie);
		// Exactly one file in the service's www directory, so neither rejected attempt stored
		// anything.
		Assert.Single(Directory.GetFiles(Path.Combine(s.Data, "www")));
		// The accepted identifier is saved as a database setting.
		Assert.Equal("skola1", a.Form.m_DataManag.GetDBSetting("id_skoly"));
		var xml = new System.Xml.XmlDocument();
		// The service stores the published data under the identifier and the current school year.
		xml.Load(Path.Combine(s.Data, "cymeza", "skola1-" + a.Form.m_CurrentYear + ".xml"));
		Assert.Equal("Gymnázium Test", xml.SelectSingleNode("//skola/udaj[@nazov='Meno školy']").InnerText);
		Assert.Equal(new[] { "1.A" }, xml.SelectNodes("//triedy/trieda").Cast<System.Xml.XmlNode>().Select(n => n.InnerText));
		Assert.Equal(new[] { "Kováčová, Eva", "Novák, Peter" }, xml.SelectNodes("//ziaci/ziak").Cast<System.Xml.XmlNode>().Select(n => n.InnerText).OrderBy(x => x));
	}

	/// <summary>Synchronizácia zo súboru: zmeny s časom po časovej značke program odmietne a okno priebehu zavrie;
	/// odpoveď Nie na otázku, či nevybrané zmeny navždy ignorovať, nechá zoznam zmien otvorený na opravu výberu.</summary>
	[Fact]
	public void SynchronizaciaZoSuboruNechaVyberOpravit()
	{
		using var a = AgendaStart.Spusti();
		string zle = Path.Combine(a.Dir, "zle.txt"), zmeny = Path.Combine(a.Dir, "zmeny.txt");
		// The first line is the file's timestamp, the second one change with its time. In zle the
		// change (2024) is later than the timestamp (2020), so it is rejected. In zmeny the
		// timestamp is later, so the change is accepted.
		File.WriteAllText(zle, "2020-01-02 10:00:00\n0;2024-01-01 10:00:00;c;xyz;5;col;a;b\n");
		File.WriteAllText(zmeny, "2024-01-02 10:00:00\n0;2024-01-01 10:00:00;c;xyz;5;col;a;b\n");
		bool progres = true;
		// Abort is only a start value, so the check below fails if the synchronization window
		// never set its result.
		DialogResult poNie = DialogResult.Abort;
		a.Odpovedz = Raz(f =>
		{
			// Every message box gets Nie, including the question about ignoring unselected changes
			// forever.
			if (f is evberaMessageBox m) return Klikni(m, "Nie");
			if (f is frmWWW_Synchronizuj s)
				s.BeginInvoke((Action)(() => { KlikniHned(s, "OK"); poNie = s.DialogResult; s.Close(); }));
			else if (f is frmWWW_Export w)
				w.BeginInvoke((Action)(() =>
				{
					Zapis((Control)Pole(w, "editAdresar"), zle);
					KlikniHned(w, "Načítať");
					// Read immediately after the rejected load: no progress window may stay open.
					progres = Application.OpenForms.OfType<progress>().Any();
					Zapis((Control)Pole(w, "editAdresar"), zmeny);
					KlikniHned(w, "Načítať");
					w.Close();
				}));
			else return false;
			return true;
		});
		Prikaz(a, "WWWzDiskety");
		a.Odpovedz = null;
		Assert.Contains(a.Hlasenia, h => h.Contains("majú nesprávny čas zmeny"));
		Assert.False(progres);
		Assert.Contains(a.Hlasenia, h => h.Contains("Nezvolili ste žiaden údaj"));
		Assert.Equal(DialogResult.None, poNie);
	}

	/// <summary>Odoslať štatistiky, odber výsledkov maturity (2013/2014, jediný ponúkaný zber): služba (zástupca; škola
	/// prihlásená na odber, PFIČ maturanta na serveri) vráti výsledky podľa rodného čísla, program ich ukáže pri maturantovi a importuje.</summary>
	[Fact]
	public void OdoslatStatistikyPrevezmeVysledkyMaturity()
	{
		using var s = new Sluzby();
		// Service data: the school code subscribed to results, the candidate with that school's
		// birth number and term, and the PFIČ result 75 for subject 1.
		File.WriteAllText(Path.Combine(s.Data, "maturita-odber.txt"), "123456\n");
		File.WriteAllText(Path.Combine(s.Data, "maturita-123456.txt"), "9501011234\ttermin=1\n");
		File.WriteAllText(Path.Combine(s.Data, "maturita-123456-pfic.txt"), "VJ\tkod_ziaka=9501011234&predmet=1&uspesnost=75\n");
		using var a = AgendaStart.Spusti(true, true);
		// Year 2013 makes 2013/2014 the offered collection.
		a.Form.ChangeYear(2013);
		Vseob(a, "Kód školy", "123456");
		NovyPredmet(a, "slovenský jazyk a literatúra", "SJL");
		NovaTrieda(a, "4.A", "4A", 4);
		a.Odpovedz = Raz(f =>
		{
			if (f is evberaMessageBox m) return Klikni(m, "Áno");
			if (!(f is frmStudent z)) return false;
			Zapis((Control)Pole(z, "editPriezvisko"), "Novák");
			Zapis((Control)Pole(z, "editMeno"), "Peter");
			Vyber((MultiColumnCombo)Pole(z, "comboTrieda"), "4.A");
			// The birth number is entered with a slash. The service file holds it without one, and
			// the result row below shows they still match.
			Zapis((Control)Pole((controlTabStudentZaklad)Pole(z, "m_controlTabZaklad"), "editRodneCislo"), "950101/1234");
			return Klikni(z, "OK");
		});
		Assert.True(a.Form.HLP.MainBarSelectItem("ItemZoznam"));
		Prikaz(a, "ItemNew");
		Maturant(a, "Novák", "2013/2014", "SJL");

		a.Hlasenia.Clear();
		string[] riadok = null;
		a.Odpovedz = Raz(f =>
		{
			// Confirms the statistics chooser and all message boxes. In the import window it
			// records each listed row before clicking Importovať and Zavrieť.
			if (f is MainTools.frmChooseStats c) return Klikni(c, "OK");
			if (f is evberaMessageBox m) return Klikni(m, "OK");
			if (!(f is ImportMaturita i)) return false;
			var data = (ListView)Pole(i, "listViewData");
			riadok = data.Items.Cast<ListViewItem>().Select(x => string.Join("|", x.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(b => b.Text))).ToArray();
			i.BeginInvoke((Action)(() => { KlikniHned(i, "Importovať"); KlikniHned(i, "Zavrieť"); }));
			return true;
		});
		Prikaz(a, "OdoslatStatistiky");
		a.Odpovedz = null;
		Assert.Equal(new[] { "Peter Novák|Novák, Peter (4.A)|slovenský jazyk a literatúra: EČ  %, percentil , PFIČ 75 %" }, riadok);
		Assert.Contains(a.Hlasenia, h => h.Contains("Import skončil, zapísaných údajov: 1."));
		int novak = a.Form.GetDataSet().Student.Cast<MainDataSet.StudentRow>().Single(z => z.p_priezvisko == "Novák").StudentID;
		// The imported PFIČ value 75 lands in the maturita row of 2013 for this student.
		Assert.Equal("75", Convert.ToString(Sql(a, "SELECT p_pisomna_1 FROM Maturita WHERE YearID=2013 AND StudentID=" + novak).Rows[0][0]));
	}

	/// <summary>Lokálny SMTP server so STARTTLS (certifikát vyrobí openssl): prijme jednu správu.</summary>
	internal sealed class SmtpServer : IDisposable
	{
		/// <summary>
		/// Port 0 lets the operating system choose a free loopback port. Port reads it from
		/// LocalEndpoint once the listener has started.
		/// </summary>
		private readonly TcpListener m_listener = new TcpListener(IPAddress.Loopback, 0);
		private readonly string m_adresar = Path.Combine(Path.GetTempPath(), "agenda-smtp-" + Guid.NewGuid().ToString("N"));
		/// <summary>
		/// Filled by the server thread: recipients from RCPT TO, and Sprava after DATA. The test
		/// reads them only after waiting for Sprava.
		/// </summary>
		public readonly List<string> Prijemcovia = new List<string>();
		public string Sprava;
		public int Port => ((IPEndPoint)m_listener.LocalEndpoint).Port;

		public SmtpServer()
		{
			Directory.CreateDirectory(m_adresar);
			foreach (string prikaz in new[] { "req -x509 -newkey rsa:2048 -nodes -keyout k.pem -out c.pem -subj /CN=127.0.0.1 -days 2",
				"pkcs12 -export -out c.pfx -inkey k.pem -in c.pem -passout pass:h -keypbe PBE-SHA1-3DES -certpbe PBE-SHA1-3DES -macalg sha1" })
				Process.Start(new ProcessStartInfo("openssl", prikaz) { WorkingDirectory = m_adresar, UseShellExecute = false, RedirectStandardError = true }).WaitForExit();
			var cert = new System.Security.Cryptography.X509Certificates.X509Certificate2(Path.Combine(m_adresar, "c.pfx"), "h");
			m_listener.Start();
			// The background thread accepts a single client and ends when that session closes. A
			// second connection is never served.
			new System.Threading.Thread(() =>
			{
				try
				{
					using (var klient = m_listener.AcceptTcpClient())
					{
						Stream s = klient.GetStream();
						StreamReader r = null;
						StreamWriter w = null;
						// Rebinds the reader and writer to a new stream, so after STARTTLS every
						// later line goes through TLS. Lines end in CRLF as SMTP requires.
						void Prud(Stream n) { s = n; r = new StreamReader(s); w = new StreamWriter(s) { AutoFlush = true, NewLine = "\r\n" }; }
						Prud(s);
						w.WriteLine("220 localhost");
						for (string riadok; (riadok = r.ReadLine()) != null && riadok != "QUIT";)
							if (riadok.StartsWith("EHLO")) w.WriteLine(s is NetworkStream ? "250-localhost\r\n250 STARTTLS" : "250 localhost");
							else if (riadok == "STARTTLS")
							{
								w.WriteLine("220 TLS");
								var ssl = new System.Net.Security.SslStream(s);
								ssl.AuthenticateAsServer(cert);
								Prud(ssl);
							}
							else if (riadok == "DATA")
							{
								w.WriteLine("354 data");
								var sb = new StringBuilder();
								// Collects message lines until the lone "." terminator. Lines are
								// kept as read, with no unstuffing of leading dots.
								for (string d; (d = r.ReadLine()) != null && d != ".";) sb.AppendLine(d);
								Sprava = sb.ToString();
								w.WriteLine("250 OK");
							}
							else
							{
								// RCPT TO addresses are recorded before the reply is chosen.
								// Before TLS every other command gets 530, so the client must
								// upgrade before any command is accepted.
								if (riadok.StartsWith("RCPT TO:")) Prijemcovia.Add(riadok.Substring(8).Trim('<', '>', ' '));
								w.WriteLine(s is NetworkStream ? "530 STARTTLS first" : "250 OK");
							}
						w.WriteLine("221 Bye");
					}
				}
				catch (Exception ex) { Console.WriteLine("!! smtp " + ex.Message); }
			}) { IsBackground = true }.Start();
		}

		public void Dispose()
		{
			m_listener.Stop();
			// The certificate directory is removed. An IOException during removal is ignored.
			try { Directory.Delete(m_adresar, true); } catch (IOException) { }
		}
	}

	/// <summary>Všeobecné údaje školy: e-mail školy a server pre e-maily (127.0.0.1 na porte, SSL); trieda 1.A a v nej žiaci
	/// s e-mailom (karta žiaka, záložka E-mail).</summary>
	internal static void MailSkolyATriedaSoZiakmi(AgendaStart a, int port, params (string priezvisko, string meno, string mail)[] ziaci)
	{
		// Keys are the labels of the general-data window. Port and SSL point the program's mail at
		// the local SmtpServer.
		var udaje = new Dictionary<string, string> { { "E-mail školy", "skola@gymnazium.example" },
			{ "Meno školy pre E-mail", "Gymnazium Test" }, { "Mail server", "127.0.0.1" },
			{ "Mail port", port.ToString() }, { "Mail autentifikácia", "SSL" } };
		a.Odpovedz = Raz(f =>
		{
			if (!(f is Vseobecne v)) return false;
			// m_nazvy holds the labels in the same order as the m_edity text boxes, so a label's
			// index selects its text box.
			var nazvy = (string[])typeof(Vseobecne).GetField("m_nazvy", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
			foreach (var u in udaje) ((TextBox[])Pole(v, "m_edity"))[Array.IndexOf(nazvy, u.Key)].Text = u.Value;
			return Klikni(v, "OK");
		});
		Prikaz(a, "VseobecneUdaje");
		NovaTrieda(a, "1.A", "1A", 1);
		foreach (var (priezvisko, meno, mail) in ziaci)
		{
			// One student is created per tuple, each with class 1.A and the e-mail entered on the
			// E-mail tab.
			a.Odpovedz = Raz(f =>
			{
				if (f is evberaMessageBox m) return Klikni(m, "Áno");
				if (!(f is frmStudent z)) return false;
				Zapis((Control)Pole(z, "editPriezvisko"), priezvisko);
				Zapis((Control)Pole(z, "editMeno"), meno);
				Vyber((MultiColumnCombo)Pole(z, "comboTrieda"), "1.A");
				z.TrySelectTab("tabEmail");
				Zapis(Vsetky(z).First(c => c.Name == "editMail"), mail);
				return Klikni(z, "OK");
			});
			Assert.True(a.Form.HLP.MainBarSelectItem("ItemZoznam"));
			Prikaz(a, "ItemNew");
		}
	}

	/// <summary>E-mail označenému žiakovi (E-mail kontakt) s autentifikáciou SSL cez System.Net.Mail na server
	/// zo Všeobecných údajov; server dostane správu so žiakovou adresou a napísaným textom.</summary>
	[Fact]
	public void EmailZiakoviCezSmtpServerSoSsl()
	{
		using var smtp = new SmtpServer();
		// The callback is process-wide. It is saved here, set to accept the self-signed
		// certificate, and restored in finally.
		var overenie = ServicePointManager.ServerCertificateValidationCallback;
		ServicePointManager.ServerCertificateValidationCallback = (o, c, ch, e) => true;
		try
		{
			using var a = AgendaStart.Spusti(true, true);
			MailSkolyATriedaSoZiakmi(a, smtp.Port, ("Novák", "Peter", "peter@ziak.example"), ("Kováčová", "Eva", "eva@ziak.example"));
			// The selected row decides which student the mail goes to.
			VyberRiadok(a, "p_priezvisko", "Kováčová");
			a.Hlasenia.Clear();
			a.Odpovedz = Raz(f =>
			{
				if (!(f is agenda2.Maily.MailDetails d)) return false;
				((controlRichTextEdit)Pole(d, "editText")).HTML = "Zajtra je rodičovské združenie.";
				// bez zvoleného adresáta odmietne; potom žiakovi
				d.BeginInvoke((Action)(() =>
				{
					// The first Poslať without a recipient type is rejected. The second is sent
					// after checking checkZiakovi.
					KlikniHned(d, "Poslať");
					((CheckBox)Pole(d, "checkZiakovi")).Checked = true;
					KlikniHned(d, "Poslať");
				}));
				return true;
			});
			Prikaz(a, "PoslatMail");
			a.Odpovedz = null;
			// Waits up to 10 s for the server thread to store the message.
			Cakaj(() => smtp.Sprava != null, 10000);
			Assert.Contains(a.Hlasenia, h => h.Contains("Zvoľte prosím odoslanie žiakovi a/alebo rodičovi"));
			Assert.Contains(a.Hlasenia, h => h.Contains("E-maily boli úspešne odoslané."));
			Assert.Equal("eva@ziak.example", smtp.Prijemcovia.First());
			// The server rejoins lines with AppendLine, so on a "\n" newline platform the first
			// "\n\n" ends the headers.
			var hlavicky = smtp.Sprava.Substring(0, smtp.Sprava.IndexOf("\n\n"));
			Assert.Contains("From: \"Gymnazium Test\" <skola@gymnazium.example>", hlavicky);
			Assert.Contains("To: eva@ziak.example", hlavicky);
			// The rest of the message is decoded as base64 UTF-8 text. It should hold the
			// student's surname and class as well as the typed text.
			string telo = Encoding.UTF8.GetString(Convert.FromBase64String(smtp.Sprava.Substring(hlavicky.Length).Trim()));
			Assert.Contains("Kováčová (1.A)", telo);
			Assert.Contains("Zajtra je rodičovské združenie.", telo);
		}
		finally { ServicePointManager.ServerCertificateValidationCallback = overenie; }
	}
}
