using System;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Windows.Forms;
using agenda2;
using Xunit;
using static Agenda.Tests.DataSuboryTests;
using Sluzby = Agenda.Tests.WebSluzbyTests.Sluzby;

namespace Agenda.Tests;

/// <summary>
/// Príkazy, ktoré vypočítajú a uložia výsledok: automatické vyhodnotenie prijímačiek na údajoch zadaných
/// v programe (výsledky, časť skúšky s minimom, uchádzači a ich body), až po to, kto je v databáze prijatý;
/// webové služby RIS (prihlásenie, zoznam zamestnancov cez ESB) a hlásenie o chybe až po lokálneho zástupcu
/// služieb (stubs/WebServices, spustený testom na voľnom porte ako vo WebSluzbyTests); plán práce a záverečná správa
/// uložené; okná, ktoré ukážu vypočítané údaje.
/// Registrovaný program (plná verzia) za kontrolou registrácie vlastným volaním testu.
/// </summary>
public class PrikazyVysledkyTests
{
	/// <summary>Riadky mriežky prijímačiek (prehľad alebo časť skúšky), ako ich mriežka ukazuje.</summary>
	private static DataRowView[] Riadky(AgendaStart a)
	{
		DataGrid dg = a.Form.GetDataGridZnamky();
		return ((CurrencyManager)dg.BindingContext[dg.DataSource, dg.DataMember ?? ""]).List.Cast<DataRowView>().ToArray();
	}

	/// <summary>Klik na bunku uchádzača v stĺpci: stĺpec začne úpravu (jeho pole sa ukáže).</summary>
	private static DataGridColumnStyle Bunka(AgendaStart a, int studentID, string stlpec)
	{
		DataGrid dg = a.Form.GetDataGridZnamky();
		var stlpce = dg.TableStyles[0].GridColumnStyles;
		dg.CurrentCell = new DataGridCell(Array.FindIndex(Riadky(a), r => (int)r["StudentID"] == studentID), stlpce.IndexOf(stlpce[stlpec]));
		return stlpce[stlpec];
	}

	/// <summary>Presun na bunku meno: stĺpec, ktorý sa upravoval, zapíše hodnotu (Commit).</summary>
	private static void Opust(AgendaStart a, int studentID) => Bunka(a, studentID, "StudentName");

	private static void Uloz(AgendaStart a) => ((Button)Pole(a.Form.HAO, "buttonSaveZnamky")).PerformClick();

	/// <summary>Výber v rozbaľovacom zozname prijímačiek na páse (Prehľad alebo časť skúšky).</summary>
	private static void Cast(AgendaStart a, string text)
	{
		var c = (DevComponents.DotNetBar.ComboBoxItem)a.Form.MC.comboKruzkyFilter.m_control;
		c.SelectedIndex = Enumerable.Range(0, c.Items.Count).First(i => c.Items[i].ToString() == text);
	}

	/// <summary>Výsledky Prijatý, Nevyhovel a Prihlásený; časť Matematika s minimom 50 bodov; dvaja uchádzači cez Nový, Ok a Nový a OK, obaja externí aj po úprave a uložení,
	/// na každej karte štát, národnosť a Podľa triedy (aj po Ok a Nový, keď prvá karta ukázala Základné údaje), ktoré ostanú aj po úprave a uložení;
	/// v prehľade so Zúčastňuje sa, aj zadaný po Ok a Nový s riadkom maturity a vysvedčenia; prihlásení na Matematiku výberom v bunke; v časti body 70 a 30, Automatické vyhodnotenie a Uložiť: prijatý je ten, kto má minimum;
	/// v prehľade Automatické vyhodnotenie a Uložiť: celkový výsledok žiaka v databáze, neprijatý ostane v prehľade; v Zozname Prijímačkoví žiaci bez žiaka, ktorý nie je uchádzač.</summary>
	[Fact]
	public void PrijimackyAutomatickeVyhodnotenie()
	{
		using var a = AgendaStart.Spusti(true, true);
		Assert.True(a.Form.HLP.MainBarSelectItem("ItemPrimackyVysledok"));
		foreach (var (vysledok, prijaty) in new[] { ("Prijatý", true), ("Nevyhovel", false), ("Prihlásený", false) })
		{
			a.Odpovedz = Raz(f =>
			{
				if (!(f is frmPrimackyVysledok d)) return false;
				Zapis(Vsetky(d).Single(c => c.Name == "editVysledok"), vysledok);
				if (prijaty) Zaskrtni((CheckBox)Vsetky(d).Single(c => c.Name == "editbPrijaty"));
				return Klikni(d, "OK");
			});
			Prikaz(a, "ItemNew");
		}
		var id = a.Form.GetDataSet().PrimackyVysledok.Cast<MainDataSet.PrimackyVysledokRow>().ToDictionary(r => r["Vysledok"].ToString(), r => r.VysledokID);

		Assert.True(a.Form.HLP.MainBarSelectItem("ItemPrimacieSkusky"));
		a.Odpovedz = Raz(f =>
		{
			if (!(f is frmPrimacieSkusky d)) return false;
			Zapis((Control)Pole(d, "editNazov"), "Matematika");
			Zapis(Vsetky(d).Single(c => c.Name == "editPrimacky1"), "Test");
			Zaskrtni((CheckBox)Pole(d, "checkMinimaUvazovat"));
			((NumericUpDown)Pole(d, "numMinimumGlobalne")).Value = 50;
			return Klikni(d, "OK");
		});
		Prikaz(a, "ItemNew");

		Obrazovka(a, "ItemStaty");
		Dialog<frmStat>(a, "ItemNew", d => { Nastav(d, "editNazov", "Slovenská republika"); Nastav(d, "editSkratka", "SR"); });
		Obrazovka(a, "ItemNarodnost");
		Dialog<Form>(a, "ItemNew", d => Nastav(d, "editp_nazov", "slovenská"));

		Assert.True(a.Form.HLP.MainBarSelectItem("ItemPrimacky"));
		var externy = new System.Collections.Generic.List<bool>();
		var zakladne = new System.Collections.Generic.List<string>();
		a.Odpovedz = Raz(f =>
		{
			if (f is evberaMessageBox m) return Klikni(m, "Áno");
			if (!(f is frmStudent s)) return false;
			s.BeginInvoke((Action)(() =>
			{
				s.TrySelectTab("tabZakladne");
				foreach (var (priezvisko, meno, tlacidlo) in new[] { ("Kováčová", "Jana", "Ok a Nový"), ("Novák", "Peter", "OK") })
				{
					Zapis((Control)Pole(s, "editPriezvisko"), priezvisko);
					Zapis((Control)Pole(s, "editMeno"), meno);
					externy.Add(((CheckBox)Pole(s, "checkExterny")).Checked);
					zakladne.Add(string.Join("|", new[] { "comboObcianstvo", "comboNarodnost", "comboRokDochadzky", "comboRocnik" }.Select(n => ((Control)Pole(s.m_controlTabZaklad, n)).Text)));
					KlikniHned(s, tlacidlo);
				}
			}));
			return true;
		});
		Prikaz(a, "ItemNew");
		a.Odpovedz = null;
		// obaja uchádzači (aj zadaný po Ok a Nový) sú v prehľade s výsledkom Zúčastňuje sa
		var stlpce = a.Form.GetDataGridZnamky().TableStyles[0].GridColumnStyles;
		var celkovy = (agenda2.Primacky.DataGridComboBoxColumn)stlpce["CelkovyVysledok"];
		Assert.Equal(new[] { "Zúčastňuje sa", "Zúčastňuje sa" }, Riadky(a).Select((r, i) => celkovy.GetDisplayValue(i, stlpce.IndexOf(celkovy))));
		int jana = (int)Riadky(a)[0]["StudentID"], peter = (int)Riadky(a)[1]["StudentID"];
		// aj zadaný po Ok a Nový je v okne aj po OK externý
		Assert.Equal(new[] { true, true }, externy);
		// aj karta po Ok a Nový ukáže štát, národnosť a Podľa triedy, ktoré SetBindings dá novému riadku
		Assert.Equal(Enumerable.Repeat("Slovenská republika|slovenská|Podľa triedy|Podľa triedy", 2), zakladne);
		Assert.All(a.Form.GetDataSet().Student.Cast<DataRow>(), r => Assert.True((bool)r["bExterny"]));
		// aj zadaný po Ok a Nový má riadok maturity a vysvedčenia: jeho záložka Maturita sa otvorí bez hlásenia
		foreach (string tabulka in new[] { "Maturita", "Vysvedcenie" })
			Assert.Equal(new[] { jana, peter }.OrderBy(x => x), Sql(a, "SELECT StudentID FROM " + tabulka + " ORDER BY StudentID").Rows.Cast<DataRow>().Select(r => Convert.ToInt32(r[0])));
		Bunka(a, peter, "StudentName");
		Dialog<frmStudent>(a, "ItemEdit", s => s.BeginInvoke((Action)(() => s.TrySelectTab("tabMaturity"))));
		Assert.DoesNotContain(a.Hlasenia, h => h.Contains("Chyba v databáze"));
		string mat = a.Form.GetDataSet().PrimacieSkusky[0].PrimacieSkuskyID.ToString();

		// prehľad: v bunke Matematika výber Prihlásený v jej rozbaľovacom poli, Uložiť
		foreach (int ziak in new[] { jana, peter })
		{
			Bunka(a, ziak, mat);
			ComboBox pole = a.Form.GetDataGridZnamky().Controls.OfType<ComboBox>().Single(c => c.Visible);
			pole.SelectedIndex = pole.FindStringExact("Prihlásený");
			Opust(a, ziak);
		}
		Uloz(a);
		Assert.Equal(new[] { id["Prihlásený"], id["Prihlásený"] }, Sql(a, "SELECT p_Vysledok FROM Primacky").Rows.Cast<DataRow>().Select(r => Convert.ToInt32(r[0])));

		// časť Matematika: body kritéria Test, Automatické vyhodnotenie, Uložiť
		Cast(a, "Matematika");
		foreach (var (ziak, body) in new[] { (jana, "70"), (peter, "30") })
		{
			var stlpec = (DataGridTextBoxColumn)Bunka(a, ziak, "Kriterium1");
			typeof(Control).GetMethod("OnKeyPress", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(stlpec.TextBox, new object[] { new KeyPressEventArgs(body[0]) });
			stlpec.TextBox.Text = body;
			Opust(a, ziak);
		}
		Assert.Equal(new[] { "Áno", "Nie" }, Riadky(a).Select(r => r["Splna"]));
		Prikaz(a, "CmdPrijimackyVyhodnot");
		Uloz(a);
		var casti = Sql(a, "SELECT StudentID, p_Vysledok, p_CelkoveHodnotenie FROM Primacky ORDER BY p_CelkoveHodnotenie DESC").Rows;
		Assert.Equal(new object[] { jana, id["Prijatý"], 70.0 }, casti[0].ItemArray.Select(v => v is double ? v : (object)Convert.ToInt32(v)));
		Assert.Equal(new object[] { peter, id["Nevyhovel"], 30.0 }, casti[1].ItemArray.Select(v => v is double ? v : (object)Convert.ToInt32(v)));

		// prehľad: celkový výsledok z výsledkov častí, Uložiť
		Cast(a, "Prehľad");
		Prikaz(a, "CmdPrijimackyVyhodnot");
		Uloz(a);
		var ziaci = Sql(a, "SELECT StudentID, PrimackyVysledok FROM Student").Rows.Cast<DataRow>().ToDictionary(r => Convert.ToInt32(r[0]), r => Convert.ToInt32(r[1]));
		Assert.Equal(id["Prijatý"], ziaci[jana]);
		Assert.Equal(id["Nevyhovel"], ziaci[peter]);
		Assert.Equal(new[] { jana, peter }, Riadky(a).Select(r => (int)r["StudentID"]));
		// aj po úprave v okne žiaka a uložení prijímačiek sú obaja externí
		Assert.Equal(new[] { jana, peter }.OrderBy(x => x), Sql(a, "SELECT StudentID FROM Student WHERE bExterny ORDER BY StudentID").Rows.Cast<DataRow>().Select(r => Convert.ToInt32(r[0])));
		// aj ich štát a národnosť
		Assert.Equal(new[] { jana, peter }.OrderBy(x => x), Sql(a, "SELECT s.StudentID FROM Student s, Stat t, Narodnost n WHERE s.p_obcianstvo = t.StatID AND s.p_narodnost = n.NarodnostID ORDER BY s.StudentID").Rows.Cast<DataRow>().Select(r => Convert.ToInt32(r[0])));

		// Zoznam: žiak, ktorý nie je uchádzač; Prijímačkoví žiaci sú iba uchádzači
		Obrazovka(a, "ItemZoznam");
		Dialog<frmStudent>(a, "ItemNew", s => { Nastav(s, "checkExterny", true); Nastav(s, "editMeno", "Milan"); Nastav(s, "editPriezvisko", "Horváth"); });
		a.Form.MC.comboTypZiaka.SelectedItem = "Prijímačkoví žiaci";
		Assert.Equal(new[] { "Kováčová", "Novák" }, Hodnoty(a, "p_priezvisko").OrderBy(x => x));
		Assert.Equal(3, a.Hlasenia.Count(h => h.Contains("Údaje o príjimačkách boli uložené.")));
		Assert.Empty(a.Vynimky);
	}

	/// <summary>Hlásenie o chybe, ako ho posiela obsluha neodchytenej výnimky, ktorú Main zaregistruje (Application.ThreadException):
	/// program ukáže, kam hlásenie uložil, a zástupca služieb si uloží hlásenie s výnimkou a verziou.</summary>
	[Fact]
	public void HlasenieOChybeDojdeNaServer()
	{
		using var s = new Sluzby();
		using var a = AgendaStart.Spusti(false);
		var obsluha = typeof(MainForm).GetMethod("Application_ThreadException", BindingFlags.Static | BindingFlags.NonPublic);
		obsluha.Invoke(null, new object[] { null, new System.Threading.ThreadExceptionEventArgs(new InvalidOperationException("Skúšobná chyba v okne")) });
		string hlasenie = Assert.Single(a.Hlasenia);
		Assert.Contains("V programe nastala chyba: Skúšobná chyba v okne", hlasenie);
		string subor = System.Text.RegularExpressions.Regex.Match(hlasenie, @"do súboru (\S+\.txt)").Groups[1].Value;
		Assert.Contains("InvalidOperationException: Skúšobná chyba v okne", File.ReadAllText(subor));
		string dir = Path.Combine(s.Data, "crash");
		for (int i = 0; i < 100 && !(Directory.Exists(dir) && Directory.GetFiles(dir).Length > 0); i++) System.Threading.Thread.Sleep(100);
		string ulozene = File.ReadAllText(Directory.GetFiles(dir).Single());
		Assert.Contains("crash=Čas: ", ulozene);
		Assert.Contains("InvalidOperationException: Skúšobná chyba v okne", ulozene);
		Assert.Contains("verzia=" + MainTools.Tools.GetVersionNum() + "\n", ulozene);
	}

	/// <summary>Texty uzlov stromu (výstup okna RIS) aj s vnorenými.</summary>
	private static System.Collections.Generic.IEnumerable<string> Uzly(DevComponents.AdvTree.NodeCollection uzly)
	{
		foreach (DevComponents.AdvTree.Node n in uzly)
		{
			yield return n.Cells[n.Cells.Count - 1].Text;
			foreach (string t in Uzly(n.Nodes)) yield return t;
		}
	}

	/// <summary>Okno RIS (frmRis.RisStart) s adresami služieb z agenda2.exe.config: prihlásenie so zlým heslom RIS odmietne,
	/// so správnym Spustiť komunikáciu prihlási (LogInService) a cez ESB (UC-RegZam-B2B-011, asynchrónne) prevezme zamestnancov školy
	/// z registra zástupcu; program ich zapíše ako učiteľov s ich EduId.</summary>
	[Fact]
	public void RisPrihlasenieAZoznamZamestnancov()
	{
		using var s = Sluzby.SRegistrom("12345;EDU-1;Horváthová;Eva;;;;\n12345;EDU-2;Molnár;Juraj;;;;\n99999;EDU-3;Iná;Škola;;;;\n", "riaditel:heslo1");
		using var a = AgendaStart.Spusti(true, true);
		// nastavenia programu (agenda2.exe.config), ako ich má agenda2.exe: hostiteľ testov má vlastný konfiguračný súbor, nastavenia
		// programu sa pridajú do konfigurácie hostiteľa; prvé použitie
		// webových služieb pod Mono ju vymení za konfiguráciu System.Web (bez nich), preto sa po ňom vráti tá s nimi
		var pole = typeof(System.Configuration.ConfigurationManager).GetField("configSystem", BindingFlags.Static | BindingFlags.NonPublic);
		object klient = pole.GetValue(null);
		var nastavenia = ((System.Configuration.Configuration)klient.GetType().GetProperty("Configuration", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(klient)).AppSettings.Settings;
		try { Activator.CreateInstance(typeof(MainForm).Assembly.GetType("LogInService.LogInService")); } catch (TargetInvocationException) { }
		object web = pole.GetValue(null);
		pole.SetValue(null, klient);
		var programu = System.Configuration.ConfigurationManager.OpenExeConfiguration(typeof(MainForm).Assembly.Location).AppSettings.Settings;
		string[] kluce = programu.AllKeys;
		foreach (string k in kluce) nastavenia.Add(k, programu[k].Value);
		string[] vystup = null;
		try
		{
			a.Odpovedz = Raz(f =>
			{
				if (!(f is frmRis r)) return false;
				
				r.BeginInvoke((Action)(() =>
				{
					Zapis((Control)Pole(r, "editLogin"), "riaditel");
					Zapis((Control)Pole(r, "editHeslo"), "zle");
					((Button)Pole(r, "btnLogin")).PerformClick();
					Zapis((Control)Pole(r, "editHeslo"), "heslo1");
					Zapis((Control)Pole(r, "editKodSkoly"), "12345");
					((Button)Pole(r, "btnCall")).PerformClick();
					vystup = Uzly(((DevComponents.AdvTree.AdvTree)Pole(r, "vystupStrom")).Nodes).ToArray();
					r.Close();
				}));
				return true;
			});
			frmRis.RisStart(a.Form);
		}
		finally
		{
			foreach (string k in kluce) nastavenia.Remove(k);
			pole.SetValue(null, web);
		}
		Assert.Single(a.Hlasenia, h => h.StartsWith("evberaMessageBox evbeRa Agenda - Chybové hlásenie"));
		Assert.Equal(new[] { "Nepodarilo sa prihlásiť", "Úspešné prihlásenie", "Zoznam prevzatý, počet: 2", "Zmeny sú zapísané." },
			vystup.Where(t => t.StartsWith("Nepodarilo") || t.StartsWith("Úspešné") || t.StartsWith("Zoznam") || t.StartsWith("Zmeny")));
		var ds = new MainDataSet();
		Assert.True(a.Form.m_DataManag.FillSimple("Ucitel", ds));
		Assert.Equal(new[] { "Horváthová Eva EDU-1", "Molnár Juraj EDU-2" },
			ds.Ucitel.Rows.Cast<DataRow>().Select(u => u["p_priezvisko"] + " " + u["p_meno"] + " " + u["p_eduid"]).OrderBy(x => x));
	}

	/// <summary>Plán práce a záverečná správa (rok správy v okne výberu roka): text prvej časti (Základné identifikačné údaje)
	/// napísaný v okne a OK: v databáze je dokument plánu práce a časť správy s týmto textom.</summary>
	[Fact]
	public void PlanPraceAZaverecnaSpravaUlozia()
	{
		using var a = AgendaStart.Spusti(true, true);
		Func<Form, bool> Napis(string text) => f =>
		{
			if (f is SkolskyRok r) { r.DialogResult = DialogResult.OK; return true; }
			// potvrdenie typu školy pred správou (stredná škola)
			if (f is frmChooseTyp t) { t.radioButtonStrednaSkola.Checked = true; t.DialogResult = DialogResult.OK; return true; }
			if (!(f is frmPlanPrace) && !(f is frmZaverecnaSprava)) return false;
			Assert.Equal("Základné identifikačné údaje", ((Control)Pole(f, "labelNadpis")).Text);
			Zapis(Vsetky(f).Single(c => c.Name == "rtbEdit"), text);
			f.BeginInvoke((Action)(() => ((Button)Pole(f, "btnOK")).PerformClick()));
			return true;
		};
		a.Odpovedz = Raz(Napis("Zraz žiakov o 8:00 na nádvorí."));
		Prikaz(a, "PlanPrace");
		a.Odpovedz = Raz(Napis("Škola mala 120 žiakov."));
		Prikaz(a, "ZaverecnaSprava");
		Assert.Contains("Zraz &#382;iakov o 8:00", Sql(a, "SELECT p_text FROM Dokument").Rows.Cast<DataRow>().Single(r => r[0] != DBNull.Value)[0].ToString());
		Assert.Contains("&#352;kola mala 120 &#382;iakov.", Sql(a, "SELECT p_text FROM ZaverecnaSprava").Rows.Cast<DataRow>().Single(r => r[0] != DBNull.Value)[0].ToString());
		Assert.Empty(a.Vynimky);
	}

	/// <summary>Okná, ktoré ukážu vypočítané údaje školy zadanej v programe (trieda, učiteľ):
	/// Test výkonu (Spustiť test) počty riadkov tabuliek a čas spolu; Momentálna prítomnosť učiteľov učiteľa s kartou
	/// bez príchodu medzi ostatnými neprítomnými; Databáza po zlom hesle nič, po správnom nástroje a pohľady databázy; Info verziu a adresár.</summary>
	[Fact]
	public void OknaUkazuVypocitaneUdaje()
	{
		using var a = AgendaStart.Spusti(true, true);
		NovaTrieda(a, "1.A", "1A", 1);
		Assert.True(a.Form.HLP.MainBarSelectItem("ItemOtherUcitelia"));
		a.Odpovedz = Raz(f =>
		{
			if (!(f is frmUcitel u)) return false;
			Zapis((Control)Pole(u, "editPriezvisko"), "Molnár");
			Zapis((Control)Pole(u, "editMeno"), "Juraj");
			Zapis((Control)Pole(u, "editCisloKarty"), "1234567");
			return Klikni(u, "OK");
		});
		Prikaz(a, "ItemNew");

		string[] test = null, nepritomni = null;
		string spolu = null, verzia = null, adresar = null;
		bool zleHeslo = true, pohlady = false;
		a.Odpovedz = Raz(f =>
		{
			switch (f)
			{
				case frmTestVykonu t:
					KlikniHned(t, "Spustiť test");
					test = ((ListView)Pole(t, "listVysledky")).Items.Cast<ListViewItem>().Select(i => i.Text + "=" + i.SubItems[1].Text).ToArray();
					spolu = ((Control)Pole(t, "labelSpolu")).Text;
					return false;
				case agenda2.Dochadzka.FormStavUcitelov d:
					nepritomni = ((ListView)Pole(d, "listChybaNevieme")).Items.Cast<ListViewItem>().Select(i => i.Text).ToArray();
					return false;
				case AdminPage p:
					var heslo = (Control)Pole(p, "textHeslo");
					var kontrola = (Control)Pole(p, "btnCheckViews");
					Zapis(heslo, "zle");
					KlikniHned(p, "OK");
					zleHeslo = kontrola.Visible;
					Zapis(heslo, "heslo");
					KlikniHned(p, "OK");
					var combo = (ComboBox)Pole(p, "comboPohlady");
					pohlady = kontrola.Visible && combo.Items.Count > 1 && combo.Text == "Všetky pohľady";
					return false;
				case About o:
					verzia = ((Control)Pole(o, "lblVerzia")).Text;
					adresar = ((Control)Pole(o, "labelAdresar")).Text;
					return false;
			}
			return false;
		});
		foreach (string prikaz in new[] { "TestVykonu", "PritomnostUcitelov", "Databaza", "Info" }) Prikaz(a, prikaz);
		Assert.Contains("Trieda=1", test);
		Assert.Contains("Ucitel=1", test);
		Assert.Matches(@"^Spolu: \d+ ms$", spolu);
		Assert.Contains(nepritomni, n => n.Contains("Molnár") && n.Contains("Juraj"));
		Assert.False(zleHeslo);
		Assert.True(pohlady);
		Assert.StartsWith("evbeRaAgenda: " + MainTools.Tools.GetVersionNum(), verzia);
		Assert.Equal("Hlavný adresár: " + Path.GetDirectoryName(Application.ExecutablePath), adresar);
	}
}
