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
/// Príkazy ribbonu Nástroje a Pomoc (C86–C144): každý cez svoje okno po výsledok (uložené záznamy, zapísaný súbor,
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
		var tb = Vsetky(f).OfType<ToolBar>().First(t => t.Buttons.Cast<ToolBarButton>().Any(b => (b.Tag as string) == tag));
		var b = tb.Buttons.Cast<ToolBarButton>().First(x => (x.Tag as string) == tag);
		typeof(ToolBar).GetMethod("OnButtonClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(tb, new object[] { new ToolBarButtonClickEventArgs(b) });
	}

	/// <summary>Položka zoznamu (ComboBox), ktorej text sa začína daným textom.</summary>
	private static void Polozka(ComboBox c, string text) =>
		c.SelectedIndex = Enumerable.Range(0, c.Items.Count).First(i => c.GetItemText(c.Items[i]).StartsWith(text));

	/// <summary>Najnovšie PDF, ktoré tlačiareň (CUPS PDF) zapísala do $HOME/PDF po danom čase, ako text (pdftotext).</summary>
	private static string Pdf(AgendaStart a, DateTime po)
	{
		string adresar = Path.Combine(Environment.GetEnvironmentVariable("HOME"), "PDF");
		for (int i = 0; i < 60; i++)
		{
			a.Ukaz(500);
			var pdf = Directory.Exists(adresar) ? new DirectoryInfo(adresar).GetFiles("*.pdf").Where(f => f.LastWriteTime >= po).OrderBy(f => f.LastWriteTime).LastOrDefault() : null;
			if (pdf == null) continue;
			a.Ukaz(1000);
			var p = System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("pdftotext", "\"" + pdf.FullName + "\" -") { RedirectStandardOutput = true, UseShellExecute = false });
			string text = p.StandardOutput.ReadToEnd();
			p.WaitForExit();
			return text;
		}
		throw new Xunit.Sdk.XunitException("tlačiareň nezapísala PDF do " + adresar);
	}

	/// <summary>C126–C129: stránky pomoci a webu; bez prehliadača program povie, že ju nevie otvoriť, a dá jej adresu.</summary>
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
		Assert.StartsWith("evberaMessageBox ", h);
		Assert.Contains("Nepodarilo sa otvoriť stránku v prehliadači. Adresa bola skopírovaná do schránky:", h);
		Assert.Contains(adresa, h);
	}

	/// <summary>C91: dve zvonenia zadané v rozpise zvonení sa uložia a export ich zapíše do súboru zvonení všetkých učební.</summary>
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
	}

	/// <summary>C90 a C133: kniha z knižnice sa požičia žiakovi (Knižnica - požičiavanie) a vráti (Požičiavanie na obrazovke knižnice);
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
			a.Odpovedz = Raz(f => f is frmKniznica k && Zapis2(k, nazov, autor) && Klikni(k, "OK"));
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
		Assert.Equal(new object[] { true, novak }, new[] { kniha["p_pozicane"], kniha["StudentID"] });
		DataRow pozicka = ZDatabazy(a, "KnihaPozicka").Single();
		Assert.Equal(new object[] { kniha["KniznicaID"], novak, "Student", DBNull.Value }, new[] { "KniznicaID", "p_id", "p_table", "p_cas_vratenie" }.Select(c => pozicka[c]));

		// nepožičanú knihu dialóg vrátiť neponúkne; požičanú vráti
		Assert.False(Poziciavanie("CmdKniznicaPoziciavanie", "Kniha B", "btnVracanie", null));
		Assert.True(Poziciavanie("CmdKniznicaPoziciavanie", "Kniha A", "btnVracanie", null));
		Assert.Equal(false, ZDatabazy(a, "Kniznica").Single(r => (string)r["p_nazov"] == "Kniha A")["p_pozicane"]);
		Assert.IsType<DateTime>(ZDatabazy(a, "KnihaPozicka").Single()["p_cas_vratenie"]);
	}

	/// <summary>Riadky tabuľky, ako ich program načíta z databázy (do nového DataSetu; texty sú v databáze zakódované).</summary>
	private static DataRow[] ZDatabazy(AgendaStart a, string tabulka)
	{
		var ds = new MainDataSet();
		Assert.True(a.Form.m_DataManag.FillSimple(tabulka, ds));
		return ds.Tables[tabulka].Rows.Cast<DataRow>().ToArray();
	}

	private static bool Zapis2(Form f, string nazov, string autor)
	{
		Zapis((Control)Pole(f, "editNazov"), nazov);
		Zapis((Control)Pole(f, "editAutor"), autor);
		return true;
	}

	/// <summary>C94: trieda so žiakmi prejde do ďalšieho školského roka (nový názov podľa ročníka);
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
			if (f is frmPrechodVyberRok v) { ((RadioButton)Pole(v, "radioTento")).Checked = true; return Klikni(v, "OK"); }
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
			return f is frmPrechod || f is frmPrechodVyberRok;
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

	/// <summary>C144: predpis platby z minulého roka sa skopíruje do tohto roka; druhé kopírovanie nič nezmení.</summary>
	[Fact]
	public void PlatbySaSkopirujuZMinulehoRoka()
	{
		using var a = Spusti();
		a.Form.ChangeYear(2016);
		Assert.True(a.Form.HLP.MainBarSelectItem("ItemPlatba"));
		a.Odpovedz = Raz(f => f is frmPlatba p && Zapis3(p) && Klikni(p, "OK"));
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

	private static bool Zapis3(Form f)
	{
		Zapis((Control)Pole(f, "editMeno"), "Školné");
		Zapis((Control)Pole(f, "editSkratka"), "ŠK");
		return true;
	}

	/// <summary>C97 a C98: kto čo kedy robil ukáže prihlásenie tohto štartu; zoznam klientov tento počítač.</summary>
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
}
