using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using agenda2;
using Xunit;
using static Agenda.Tests.DataSuboryTests;

namespace Agenda.Tests;

/// <summary>
/// Príkazy ribbonu (nástroje, pomoc, knižnica, krúžky, známky): každý cez svoje okno po výsledok (uložené záznamy, zapísaný súbor,
/// tlač na PDF tlačiareň, hlásenie, ktoré kód vypočíta); údaje zadané dialógmi programu,
/// registrovaný program za kontrolou registrácie vlastným volaním testu.
/// </summary>
public class PrikazyNastrojeTests
{
	private static AgendaStart Spusti() => AgendaStart.Spusti(true, registrovany: true);

	/// <summary>Okno, ktoré príkaz otvorí, vybaví odpoveď (raz); ostatné okná zavrie strážca.</summary>
	private static void Dialog<T>(AgendaStart a, string key, Func<T, bool> odpoved) where T : Form
	{
		a.Odpovedz = Raz(f => f is T t && odpoved(t));
		Prikaz(a, key);
		a.Odpovedz = null;
	}

	/// <summary>Tlačidlo panela nástrojov (ToolBar) okna, ako klik naň.</summary>
	private static void Nastroj(Form f, string tag)
	{
		var b = Vsetky(f).OfType<ToolBar>().SelectMany(t => t.Buttons.Cast<ToolBarButton>()).First(x => (x.Tag as string) == tag);
		typeof(ToolBar).GetMethod("OnButtonClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(b.Parent, new object[] { new ToolBarButtonClickEventArgs(b) });
	}

	/// <summary>Položka zoznamu (ComboBox), ktorej text sa začína daným textom.</summary>
	private static void Polozka(ComboBox c, string text) =>
		c.SelectedIndex = Enumerable.Range(0, c.Items.Count).First(i => c.GetItemText(c.Items[i]).StartsWith(text));

	/// <summary>Text (pdftotext) PDF s daným textom, ktoré tlačiareň (CUPS PDF) zapísala do $HOME/PDF po danom čase.</summary>
	private static string Pdf(AgendaStart a, DateTime po, string znacka)
	{
		string adresar = Path.Combine(Environment.GetEnvironmentVariable("HOME"), "PDF");
		var texty = new System.Collections.Generic.Dictionary<string, string>();
		for (int i = 0; i < 60; i++)
		{
			a.Ukaz(500);
			if (!Directory.Exists(adresar)) continue;
			foreach (var pdf in new DirectoryInfo(adresar).GetFiles("*.pdf").Where(f => f.LastWriteTime >= po && !texty.ContainsKey(f.FullName)))
			{
				a.Ukaz(1000);
				var p = System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("pdftotext", "\"" + pdf.FullName + "\" -") { RedirectStandardOutput = true, UseShellExecute = false });
				string text = p.StandardOutput.ReadToEnd();
				p.WaitForExit();
				if (text.Contains(znacka)) return text;
				texty[pdf.FullName] = text;
			}
		}
		throw new Xunit.Sdk.XunitException("tlačiareň nezapísala PDF s textom " + znacka + "; okná: " + string.Join(" / ", a.Hlasenia));
	}

	/// <summary>Stránky pomoci a webu; bez prehliadača program povie, že ju nevie otvoriť, a dá jej adresu.</summary>
	[Theory]
	[InlineData("Navod", "http://help.school-portal.example/text.php?id=")]
	[InlineData("FAQ", "http://help.school-portal.example/")]
	[InlineData("AgendaWeb", "http://www.school-portal.example/")]
	[InlineData("OrderOnline", "http://order.school-portal.example/order.php")]
	public void StrankaBezPrehliadacaPovieAdresu(string key, string adresa)
	{
		using var a = Spusti();
		Prikaz(a, key);
		a.Ukaz(500);
		string h = Assert.Single(a.Hlasenia);
		Assert.Matches("^evberaMessageBox .*Nepodarilo sa otvoriť stránku v prehliadači. Adresa bola skopírovaná do schránky:\\s*" + System.Text.RegularExpressions.Regex.Escape(adresa), h);
	}

	/// <summary>Dve zvonenia zadané v rozpise zvonení sa uložia a export ich zapíše do súboru zvonení všetkých učební.</summary>
	[Fact]
	public void ZvoneniaSaUloziaAExportuju()
	{
		using var a = Spusti();
		// rozpis: Pridať, zvonenie v utorok 8:00, Pridať, 8:45, Export; potom ho strážca zavrie
		int krok = 0;
		var zvonenia = new System.Collections.Generic.HashSet<Form>();
		a.Odpovedz = f =>
		{
			if (f is frmZvonenie z && zvonenia.Add(z))
			{
				((ComboBox)Pole(z, "comboDenVTyzdni")).SelectedIndex = 1;
				((Janus.Windows.CalendarCombo.CalendarCombo)Pole(z, "cas")).Value = DateTime.Today.AddMinutes(zvonenia.Count == 1 ? 480 : 525);
				((TextBox)Pole(z, "textPopis")).Text = zvonenia.Count == 1 ? "Prvá hodina" : "Druhá hodina";
				return Klikni(z, "OK");
			}
			if (!(f is frmZvonenieKalendar k)) return false;
			if (Application.OpenForms.Cast<Form>().LastOrDefault(x => x.Visible && x.Modal) != k) return true;
			if (krok > 2) return false;
			string tag = krok++ < 2 ? "tlbPridat" : "tlbExport";
			k.BeginInvoke((Action)(() => Nastroj(k, tag)));
			return true;
		};
		Prikaz(a, "Zvonenie");
		a.Odpovedz = null;
		Assert.Contains(a.Hlasenia, h => h.Contains("Export údajov sa podaril."));

		var ulozene = Sql(a, "SELECT p_cas, p_popis FROM Zvonenie ORDER BY p_cas").Rows.Cast<DataRow>().ToArray();
		Assert.Equal(new[] { "Prvá hodina", "Druhá hodina" }, ulozene.Select(r => r[1]));
		Assert.All(ulozene, r => Assert.Equal(DayOfWeek.Tuesday, ((DateTime)r[0]).DayOfWeek));
		Assert.Equal(new[] { "08:00", "08:45" }, ulozene.Select(r => ((DateTime)r[0]).ToString("HH:mm")));
		string[] riadky = File.ReadAllLines(Path.Combine(a.DbDir, "zvonenie", "ucebna0.csv"));
		Assert.Equal(2, riadky.Length);
		Assert.EndsWith(";0;Prvá hodina;", riadky[0]);
		Assert.EndsWith(";0;Druhá hodina;", riadky[1]);

		// zvonenie iba pre učebňu, ktorá už nie je v zozname učební: rozpis sa otvorí aj tak
		Sql(a, "UPDATE Zvonenie SET p_typ=2, p_ucebneIDs='999' WHERE p_popis='Prvá hodina'");
		a.Hlasenia.Clear();
		Prikaz(a, "Zvonenie");
		Assert.Contains(a.Hlasenia, h => h.StartsWith("frmZvonenieKalendar "));
	}

	/// <summary>Kniha s cenou z knižnice sa požičia žiakovi (Knižnica - požičiavanie) a vráti (Požičiavanie na obrazovke knižnice);
	/// nepožičanú knihu vrátiť neponúkne.</summary>
	[Fact]
	public void KnihaSaPoziciaZiakoviAVrati()
	{
		using var a = Spusti();
		NovaTrieda(a, "1.A", "1A", 1);
		NovyZiak(a, "Novák", "Peter", "1.A", 1, "Muž");
		Assert.True(a.Form.HLP.MainBarSelectItem("ItemKniznica"));
		foreach (var (nazov, autor) in new[] { ("Kniha A", "Autor A"), ("Kniha B", "Autor B") })
		{
			a.Odpovedz = Raz(f => f is frmKniznica k && Zapis(k, ("editNazov", nazov), ("editAutor", autor), ("editCena", "12,5")));
			Prikaz(a, "ItemNew");
		}
		a.Odpovedz = null;

		// tlačidlo, ktoré dialog ukáže pre vybranú knihu, a klik naň
		bool Poziciavanie(string key, string kniha, string tlacidlo, string ziak)
		{
			bool ukazane = false;
			Dialog<frmKniznicaPoziciavanie>(a, key, d =>
			{
				d.BeginInvoke((Action)(() =>
				{
					if (ziak != null) Polozka((ComboBox)Pole(d, "cmbZiaci"), ziak);
					Polozka((ComboBox)Pole(d, "cmbKnizky"), kniha);
					var b = (Button)Pole(d, tlacidlo);
					ukazane = b.Visible;
					b.PerformClick();
					KlikniHned(d, "Zrušiť");
				}));
				return true;
			});
			return ukazane;
		}
		Assert.True(Poziciavanie("KniznicaPoziciavanie", "Kniha A", "btnPoziciavanie", "Novák Peter, 1.A"));
		int novak = (int)a.Form.GetDataSet().Student.Rows[0]["StudentID"];
		DataRow kniha = ZDatabazy(a, "Kniznica").Single(r => (string)r["p_nazov"] == "Kniha A");
		Assert.Equal(new object[] { true, novak, "376,57500" }, new[] { kniha["p_pozicane"], kniha["StudentID"], kniha["p_cena"] });
		DataRow pozicka = ZDatabazy(a, "KnihaPozicka").Single();
		Assert.Equal(new object[] { kniha["KniznicaID"], novak, "Student", DBNull.Value }, new[] { "KniznicaID", "p_id", "p_table", "p_cas_vratenie" }.Select(c => pozicka[c]));

		// nepožičanú knihu dialóg vrátiť neponúkne; požičanú vráti
		Assert.False(Poziciavanie("CmdKniznicaPoziciavanie", "Kniha B", "btnVracanie", null));
		Assert.True(Poziciavanie("CmdKniznicaPoziciavanie", "Kniha A", "btnVracanie", null));
		Assert.Equal(false, ZDatabazy(a, "Kniznica").Single(r => (string)r["p_nazov"] == "Kniha A")["p_pozicane"]);
		Assert.IsType<DateTime>(ZDatabazy(a, "KnihaPozicka").Single()["p_cas_vratenie"]);

		// vrátenú knihu znova požičia tomu istému žiakovi karta knihy: nová pôžička, vrátená ostane
		VyberRiadok(a, "p_nazov", "Kniha A");
		a.Odpovedz = Raz(f => f is frmKniznica k && ((Func<bool>)(() => { Nastav(k, "checkPozicane", true); Nastav(k, "comboBoxStudent", "Novák"); return Klikni(k, "OK"); }))());
		Prikaz(a, "ItemEdit");
		a.Odpovedz = null;
		Assert.Equal(new[] { true, false }, ZDatabazy(a, "KnihaPozicka").Select(r => r["p_cas_vratenie"] is DateTime).OrderBy(x => !x));
	}

	/// <summary>Riadky tabuľky, ako ich program načíta z databázy (do nového DataSetu; texty sú v databáze zakódované).</summary>
	private static DataRow[] ZDatabazy(AgendaStart a, string tabulka)
	{
		var ds = new MainDataSet();
		Assert.True(a.Form.m_DataManag.FillSimple(tabulka, ds));
		return ds.Tables[tabulka].Rows.Cast<DataRow>().ToArray();
	}

	/// <summary>Polia dialógu (ako písanie a opustenie poľa) a OK.</summary>
	private static bool Zapis(Form f, params (string pole, string text)[] polia)
	{
		foreach (var (pole, text) in polia) DataSuboryTests.Zapis((Control)Pole(f, pole), text);
		return Klikni(f, "OK");
	}

	/// <summary>Trieda so žiakmi prejde do ďalšieho školského roka (nový názov podľa ročníka);
	/// trieda bez nového názvu sa odmietne.</summary>
	[Fact]
	public void PrechodPresunieTriedyAZiakovDoDalsiehoRoka()
	{
		using var a = Spusti();
		a.Form.ChangeYear(2016);
		NovaTrieda(a, "1.A", "1A", 1);
		NovyZiak(a, "Novák", "Peter", "1.A", 1, "Muž");
		NovyZiak(a, "Kováčová", "Eva", "1.A", 2, "Žena");

		int pokus = 0;
		a.Odpovedz = f =>
		{
			if (f is frmPrechodVyberRok v && pokus == 0) { ((RadioButton)Pole(v, "radioTento")).Checked = true; return Klikni(v, "OK"); }
			if (f is frmPrechod p && pokus == 0)
			{
				pokus = 1;
				var zoznam = (ListView)Pole(p, "listTriedy");
				zoznam.Items[0].Selected = true;
				((TextBox)Pole(p, "editNovyNazov")).Text = "";
				p.BeginInvoke((Action)(() =>
				{
					KlikniHned(p, "Prechod");
					pokus = 2;
					((TextBox)Pole(p, "editNovyNazov")).Text = "2.A";
					Klikni(p, "Prechod");
				}));
				return true;
			}
			if (f is evberaMessageBox m && m.Text.Contains("Otázka")) return Klikni(m, "Áno");
			// okno prechodu, ktoré sa po druhom kliku nezavrie samo, zavrie strážca
			return f is frmPrechod && (pokus < 2 || Application.OpenForms.Cast<Form>().LastOrDefault(x => x.Visible && x.Modal) != f);
		};
		Prikaz(a, "Prechod");
		a.Odpovedz = null;
		Assert.Contains(a.Hlasenia, h => h.Contains("Trieda 1.A nemá zadaný nový názov."));
		Assert.Contains(a.Hlasenia, h => h.Contains("Do školského roka 2017/2018 prešlo 1 tried a 2 žiakov."));

		Assert.Equal(new object[] { 2016, 2017 }, Sql(a, "SELECT YearID FROM Trieda ORDER BY YearID").Rows.Cast<DataRow>().Select(r => r[0]));
		// v novom roku: zoznam tried ukáže 2.A (2. ročník), zoznam žiakov oboch žiakov v nej
		a.Form.ChangeYear(2017);
		Assert.Equal(new[] { "2.A 2" }, Zobraz(a, "ItemTriedyZoznam").Select(r => r["Meno"] + " " + r["p_rocnik"]));
		int trieda = (int)Zobraz(a, "ItemTriedyZoznam")[0]["TriedaID"];
		Assert.Equal(new[] { "Kováčová " + trieda, "Novák " + trieda }, Zobraz(a, "ItemZoznam").Select(r => r["p_priezvisko"] + " " + r["TriedaID"]).OrderBy(x => x));
	}

	/// <summary>Riadky, ktoré obrazovka ľavého panela ukáže v hlavnej mriežke.</summary>
	private static DataRowView[] Zobraz(AgendaStart a, string polozka)
	{
		Assert.True(a.Form.HLP.MainBarSelectItem(polozka));
		return a.Form.GetMainGrid().GetDataRows().Select(r => (DataRowView)r.DataRow).ToArray();
	}

	/// <summary>Predpis platby z minulého roka sa skopíruje do tohto roka; druhé kopírovanie nič nezmení.</summary>
	[Fact]
	public void PlatbySaSkopirujuZMinulehoRoka()
	{
		using var a = Spusti();
		a.Form.ChangeYear(2016);
		Assert.True(a.Form.HLP.MainBarSelectItem("ItemPlatba"));
		a.Odpovedz = Raz(f => f is frmPlatba p && Zapis(p, ("editMeno", "Školné"), ("editSkratka", "ŠK")));
		Prikaz(a, "ItemNew");
		a.Odpovedz = null;
		Assert.Equal(new object[] { 2016 }, Sql(a, "SELECT YearID FROM Platba").Rows.Cast<DataRow>().Select(r => r[0]));

		a.Form.ChangeYear(2017);
		Assert.True(a.Form.HLP.MainBarSelectItem("ItemPlatba"));
		a.Hlasenia.Clear();
		for (int i = 0; i < 2; i++)
		{
			a.Odpovedz = Raz(f => f is evberaMessageBox m && m.Text.Contains("Otázka") && Klikni(m, "Áno"));
			Prikaz(a, "CmdKopirovaniePlatieb");
		}
		a.Odpovedz = null;
		Assert.Contains(a.Hlasenia, h => h.Contains("Skopírovaných z minulého školského roku bolo 1 predpisov platieb."));
		Assert.Contains(a.Hlasenia, h => h.Contains("Už dávnejšie bolo prevedených 1 predpisov platieb."));
		Assert.Equal(new object[] { 2016, 2017 }, Sql(a, "SELECT YearID FROM Platba ORDER BY YearID").Rows.Cast<DataRow>().Select(r => r[0]));
		Assert.Equal("Školné", ZDatabazy(a, "Platba").Single()["p_meno"]);
	}

	/// <summary>Kto čo kedy robil ukáže prihlásenie tohto štartu; zoznam klientov tento počítač.</summary>
	[Fact]
	public void PrihlaseniaAKlienti()
	{
		// posledné zaregistrovanie klienta je statické: čerstvý program ho nemá
		typeof(MultiUser).GetField("m_poslednyZaregistrovany", BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public).SetValue(null, null);
		using var a = Spusti();
		Prikaz(a, "KtoCoKedyRobil");
		// prihlásenia dňa sú v zbalenej skupine dňa
		var prihlasenie = ZDatabazy(a, "LoginLog").Single();
		var riadok = Assert.Single(a.Form.GetMainGrid().GetDataRows());
		Assert.Equal(new object[] { prihlasenie["LoginLogID"], "Administrátor", prihlasenie["p_login"] }, new[] { "LoginLogID", "Meno", "DatumCas" }.Select(c => ((DataRowView)riadok.DataRow)[c]));

		string[] klienti = null;
		Dialog<Form>(a, "ZoznamKlientov", f =>
		{
			klienti = ((ListView)Pole(f, "listKlienti")).Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text).ToArray();
			return Klikni(f, "Zavrieť");
		});
		Assert.Equal(new[] { Environment.MachineName }, klienti);
	}

	/// <summary>Tlačiť v náhľade tlače: tlačidlo Mono-vho náhľadu nič nerobí (vypíše "do print here") a dokumentu
	/// nechá ovládač náhľadu, preto test urobí, čo robí tlačidlo náhľadu v .NET: Print() dokumentu na predvolenú tlačiareň.</summary>
	private static bool TlacZNahladu(Form f)
	{
		if (!(f is PrintPreviewDialog n)) return false;
		f.BeginInvoke((Action)(() =>
		{
			n.Document.PrintController = new System.Drawing.Printing.StandardPrintController();
			n.Document.Print();
			f.Close();
		}));
		return true;
	}

	/// <summary>Nový učiteľ s úväzkom cez zoznam učiteľov (Nový).</summary>
	private static void NovyUcitel(AgendaStart a, string priezvisko, string skratka, string uvazok)
	{
		Assert.True(a.Form.HLP.MainBarSelectItem("ItemOtherUcitelia"));
		a.Odpovedz = Raz(f => f is frmUcitel u && Zapis(u, ("editMeno", "Anna"), ("editPriezvisko", priezvisko), ("editSkratka", skratka), ("editUvazok", uvazok)));
		Prikaz(a, "ItemNew");
		a.Odpovedz = null;
	}

	/// <summary>Graf vyťaženia učiteľov zoradí učiteľov podľa úväzku a jeho tlač (PDF tlačiareň) má nadpis.</summary>
	[Fact]
	public void VytazenieUcitelovGrafATlac()
	{
		using var a = Spusti();
		NovyUcitel(a, "Horváthová", "HO", "18");
		NovyUcitel(a, "Biela", "BI", "22");

		string[] legenda = null;
		double[] uvazky = null;
		DateTime pred = DateTime.Now.AddSeconds(-1);
		a.Odpovedz = Raz(f =>
		{
			if (TlacZNahladu(f)) return true;
			if (!(f is frmUcitelia u)) return false;
			var graf = (SoftwareFX.ChartFX.Lite.Chart)Pole(u, "chartUcitelia");
			legenda = new[] { graf.Legend[0], graf.Legend[1] };
			uvazky = new[] { graf.Value[0, 0], graf.Value[0, 1] };
			u.BeginInvoke((Action)(() => { ((Button)Pole(u, "btnPrint")).PerformClick(); u.Close(); }));
			return true;
		});
		Prikaz(a, "CmdVytazenieUcitelov");
		Assert.Equal(new[] { "BI", "HO" }, legenda);
		Assert.Equal(new[] { 22.0, 18.0 }, uvazky);
		// strana s nadpisom a grafom (text pod grafom a legendu kladie Mono mimo strany: jeho tlačiareň berie jednotky strany ako body)
		Pdf(a, pred, "Pracovné vyťaženie učiteľov");
		a.Odpovedz = null;
	}

	/// <summary>Hodnota políčka dialógu, ako keď ju používateľ zadá a políčko opustí (overenie, väzba).</summary>
	private static void Pis(Form f, string meno, object hodnota)
	{
		Control c = f.Controls.Find(meno, true).First();
		if (c is CheckBox cb) cb.Checked = (bool)hodnota;
		else if (c is Janus.Windows.GridEX.EditControls.MultiColumnCombo mc) mc.Value = hodnota;
		else c.Text = (string)hodnota;
		typeof(Control).GetMethod("OnValidating", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(c, new object[] { new System.ComponentModel.CancelEventArgs() });
		foreach (Binding b in c.DataBindings) b.WriteValue();
	}

	/// <summary>Žiak zaplatil poplatok krúžku za september; príjmový doklad jeho sumy sa vytlačí (PDF tlačiareň)
	/// s menom žiaka a sumou (číslom a slovom); pri bunke bez sumy program tlač odmietne.</summary>
	[Fact]
	public void PrijmovyDokladZaPoplatokKruzku()
	{
		using var a = Spusti();
		Assert.True(a.Form.HLP.MainBarSelectItem("ItemKruzok"));
		a.Odpovedz = Raz(f =>
		{
			if (!(f is frmKruzok k)) return false;
			Pis(k, "editMeno", "Futbal");
			Pis(k, "checkUsePoplatky", true);
			Pis(k, "EditPoplatky9", "5");
			return Klikni(k, "OK");
		});
		Prikaz(a, "ItemNew");
		NovaTrieda(a, "1.A", "1A", 1);
		NovyZiak(a, "Novák", "Peter", "1.A", 1, "Muž");
		NovyZiak(a, "Kováčová", "Eva", "1.A", 2, "Žena");
		// pri zmene pohľadu dostane mriežka známok pohyb myši (tak ho Mono doručí)
		typeof(Control).GetMethod("OnMouseMove", BindingFlags.Instance | BindingFlags.NonPublic)
			.Invoke(a.Form.GetDataGridZnamky(), new object[] { new MouseEventArgs(MouseButtons.None, 0, 40, 40, 0) });
		Assert.True(a.Form.HLP.MainBarSelectItem("ItemKruzokStudent"));
		var kruzky = ((DevComponents.DotNetBar.ComboBoxItem)a.Form.MC.comboKruzkyFilter.m_control).ComboBoxEx;
		void Futbal()
		{
			int i = kruzky.Items.Cast<object>().ToList().FindIndex(o => o.ToString() == "Futbal");
			Assert.True(i >= 0, "krúžky: " + string.Join(", ", kruzky.Items.Cast<object>()) + "; " + string.Join(" / ", a.Hlasenia));
			kruzky.SelectedIndex = i;
		}
		foreach (int id in a.Form.GetDataSet().Student.Select("", "StudentID").Select(r => (int)r["StudentID"]).ToArray())
		{
			Futbal();
			a.Odpovedz = Raz(f => f is frmKruzokStudent ks && ((Func<bool>)(() => { Pis(ks, "ComboStudent", id); return Klikni(ks, "OK"); }))());
			Prikaz(a, "ItemNew");
		}
		a.Odpovedz = null;
		int novak = (int)a.Form.GetDataSet().Student.Select("p_priezvisko = 'Novák'")[0]["StudentID"];
		int kovacova = (int)a.Form.GetDataSet().Student.Select("p_priezvisko = 'Kováčová'")[0]["StudentID"];

		Futbal();
		DataGrid dg = a.Form.GetDataGridZnamky();
		var stlpce = dg.TableStyles[0].GridColumnStyles;
		void Bunka(int studentID) => dg.CurrentCell = new DataGridCell(Enumerable.Range(0, ((CurrencyManager)dg.BindingContext[dg.DataSource, dg.DataMember ?? ""]).Count).First(i => (int)dg[i, 0] == studentID), stlpce.IndexOf(stlpce["mesiac9"]));
		// 5 € do bunky septembra, Enter na ďalší riadok, Uložiť
		Bunka(novak);
		var stlpec = (DataGridTextBoxColumn)stlpce["mesiac9"];
		typeof(Control).GetMethod("OnKeyPress", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(stlpec.TextBox, new object[] { new KeyPressEventArgs('5') });
		stlpec.TextBox.Text = "5";
		Bunka(kovacova);
		((Button)a.Form.HAO.Controls.Find("buttonSaveZnamky", true).First()).PerformClick();

		a.Hlasenia.Clear();
		Prikaz(a, "CmdTlacitPrijmovyDoklad");
		Assert.Contains(a.Hlasenia, h => h.Contains("Najskôr vyberte z tabuľky sumu"));
		Futbal();
		Bunka(novak);
		// bunka, z ktorej program (DataGrid[riadok, stĺpec]) prečíta sumu: Mono-vý indexer DataGrid berie stĺpce v inom
		// poradí ako štýl stĺpcov, ktorý mriežka ukazuje (bunka septembra v štýle sa tu číta ako prázdna)
		DataGridCell b = dg.CurrentCell;
		dg.CurrentCell = new DataGridCell(b.RowNumber, Enumerable.Range(0, stlpce.Count).First(c => Equals(dg[b.RowNumber, c], "5,000")));
		DateTime pred = DateTime.Now.AddSeconds(-1);
		a.Odpovedz = Raz(TlacZNahladu);
		Prikaz(a, "CmdTlacitPrijmovyDoklad");
		string pdf = Pdf(a, pred, "Novák Peter");
		a.Odpovedz = null;
		Assert.Contains("5,00 €", pdf);
		Assert.Contains("päť eur", pdf);
	}

	/// <summary>Zákaz meniť známky za 1. a 2. polrok (s dôvodom) a pre vybranú triedu: známku napísanú do mriežky
	/// potom nemožno uložiť (hlásenie s dôvodom, tlačidlo Uložiť známky sa neukáže); po povolení sa uloží.</summary>
	[Fact]
	public void ZnamkyZakazanePolrokomATriedou()
	{
		using var a = Spusti();
		a.Form.ChangeYear(2017);
		NovyPredmet(a, "Matematika", "M");
		NovaTrieda(a, "1.A", "1A", 1);
		NovyZiak(a, "Novák", "Peter", "1.A", 1, "Muž");
		PredmetyTriedy(a, "1.A", "M");
		int predmet = (int)a.Form.GetDataSet().Predmet.Select("p_meno = 'Matematika'")[0]["PredmetID"];
		var ulozit = (Button)Pole(a.Form.HAO, "buttonSaveZnamky");

		// známka napísaná do bunky žiaka (ako KeyPress stĺpca: SetModifiedFlag); vráti, či sa ukáže Uložiť známky, a ak áno, uloží
		bool Znamka(string znamka)
		{
			a.Hlasenia.Clear();
			Assert.True(a.Form.HLP.MainBarSelectItem("ItemZnamky"));
			VyberTriedu(a, "1.A");
			var dg = a.Form.GetDataGridZnamky();
			var r = ((CurrencyManager)dg.BindingContext[dg.DataSource, dg.DataMember ?? ""]).List.Cast<DataRowView>().First(x => x["StudentName"].ToString() == "Novák, Peter");
			r.BeginEdit();
			r[r.Row.Table.Columns.Cast<DataColumn>().Single(c => c.ColumnName.StartsWith(predmet + "_")).ColumnName] = znamka;
			r.EndEdit();
			a.Form.m_ZnamkyDG.SetModifiedFlag();
			bool moze = ulozit.Visible;
			if (moze) ulozit.PerformClick();
			else a.Form.m_ZnamkyDG.ClearModifiedFlag();
			return moze;
		}
		void Polrok(int polrok, bool zakaz)
		{
			Dialog<frmZnamkyMoznoMenit>(a, "ZnamkyMoznoMenit" + polrok, d =>
			{
				((RadioButton)Pole(d, zakaz ? "radioZakazat" : "radioPovolit")).Checked = true;
				((TextBox)Pole(d, "textDovod")).Text = "uzávierka " + polrok;
				return Klikni(d, "OK");
			});
		}
		Polrok(1, true);
		Polrok(2, true);
		Assert.Equal(new[] { "nie", "nie" }, new[] { 1, 2 }.Select(p => a.Form.m_DataManag.GetDBSetting("znamkyMenit" + p)));
		Assert.Contains(a.Hlasenia, h => h.Contains("Dôvod: uzávierka 2"));
		Assert.False(Znamka("1"));
		Assert.Contains(a.Hlasenia, h => h.Contains("Momentálne nie je možné meniť ani zadávať nové známky.") && h.Contains("Dôvod: uzávierka"));
		Assert.Equal(0, Convert.ToInt32(Sql(a, "SELECT COUNT(*) FROM Znamky").Rows[0][0]));

		Polrok(1, false);
		Polrok(2, false);
		Assert.True(Znamka("2"));
		Assert.DoesNotContain(a.Hlasenia, h => h.Contains("Momentálne nie je možné"));
		Assert.Equal(1, Convert.ToInt32(Sql(a, "SELECT COUNT(*) FROM Znamky").Rows[0][0]));

		Dialog<Form>(a, "ZnamkyMoznoMenitTrieda", d => { ((CheckedListBox)Pole(d, "listTriedy")).SetItemChecked(0, true); return Klikni(d, "OK"); });
		Assert.False(Znamka("3"));
		Assert.Contains(a.Hlasenia, h => h.Contains("Momentálne nie je možné meniť ani zadávať nové známky vybranej triede."));
	}

	/// <summary>Registrácia (neregistrovaná kópia) so zadaným menom školy ukáže meno a licenčné číslo; prázdne
	/// a nesprávne registračné číslo odmietne a program ostane neregistrovaný.</summary>
	[Fact]
	public void RegistraciaOdmietneNespravneCislo()
	{
		using var a = AgendaStart.Spusti(true);
		Vseob(a, "Meno školy", "Gymnázium Vzorová");
		string meno = null;
		Dialog<RegisterDlg>(a, "Registracia", d =>
		{
			meno = ((Control)Pole(d, "EditRegMeno")).Text;
			d.BeginInvoke((Action)(() =>
			{
				KlikniRegistruj(d, "");
				KlikniRegistruj(d, "12345");
				d.Close();
			}));
			return true;
		});
		Assert.Equal("Gymnázium Vzorová", meno);
		Assert.Contains(a.Hlasenia, h => h.Contains("Nezadali ste registračné číslo."));
		Assert.Contains(a.Hlasenia, h => h.Contains("Nesprávne registračné číslo."));
		MainForm.InvalidateRegInfo();
		Assert.False(a.Form.IsRegistered());
	}

	private static void KlikniRegistruj(Form d, string cislo)
	{
		((TextBox)Pole(d, "EditRegCislo")).Text = cislo;
		KlikniHned(d, "Registrovať");
	}

	/// <summary>Typ školy (základná škola) a preferencia (netlačiť QR kód na vysvedčenie) sa uložia.</summary>
	[Fact]
	public void TypSkolyAPreferencieSaUlozia()
	{
		using var a = Spusti();
		Assert.Equal("2", a.Form.m_DataManag.GetSchoolType());
		Dialog<frmChooseTyp>(a, "TypSkoly", t => { t.radioButtonZakladnaSkola.Checked = true; t.DialogResult = DialogResult.OK; return true; });
		Dialog<frmPreferencie>(a, "Preferencie", d => { ((CheckBox)Pole(d, "checkTlacitQRkod")).Checked = false; return Klikni(d, "OK"); });
		// nastavenia znovu z databázy
		Assert.True(a.Form.m_DataManag.LoadDBSettings());
		Assert.Equal("1", a.Form.m_DataManag.GetSchoolType());
		Assert.Equal("false", a.Form.m_DataManag.GetDBSetting("pref_vysvedcenie_tlac_qr_kod"));
	}
}
