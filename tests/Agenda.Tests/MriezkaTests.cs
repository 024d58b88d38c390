using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using agenda2;
using DevComponents.DotNetBar;
using Janus.Windows.GridEX;
using Xunit;
using static Agenda.Tests.DataSuboryTests;

namespace Agenda.Tests;

/// <summary>
/// Obrazovky ľavého panela, ktorých hlavná mriežka ukazuje texty buniek, filtre a stĺpce rozloženia:
/// záznamy zadané cez dialógy programu (Nový, Edituj, Zmaž na ribbone) mriežka ukáže so stĺpcami a popismi.
/// </summary>
public class MriezkaTests
{
	/// <summary>Školský rok z ponuky programu (Zmeniť školský rok...): jeho zoznamy rokov končia rokom 2017/2018.</summary>
	private static void SkolskyRok(AgendaStart a, string rok)
		=> Dialog<SkolskyRok>(a, () => Pole<ButtonItem>(a.Form, "rbAktualnySkolskyRok").RaiseClick(), d =>
		{
			var l = Pole<ListBox>(d, "listRok");
			l.SelectedIndex = Enumerable.Range(0, l.Items.Count).First(i => l.GetItemText(l.Items[i]).Contains(rok));
		});

	/// <summary>Prvá hodnota výsledku dopytu (null bez riadkov).</summary>
	private static object Sql(AgendaStart a, string prikaz)
		=> DataSuboryTests.Sql(a, prikaz).Rows.Cast<DataRow>().Select(r => r[0]).FirstOrDefault();

	/// <summary>Stĺpce mriežky, ktoré používateľ vidí: viazané na dáta a s popisom.</summary>
	private static string[] Popisy(AgendaStart a)
		=> Mriezka(a).RootTable.Columns.Cast<GridEXColumn>().Where(c => c.Visible && c.Key != "Icon").Select(c => c.Caption).ToArray();

	/// <summary>Dva predmety (aj druhý, ktorý dialóg dovolí až po prvom), typ vyučovania ukázaný textom, hodnota v riadku ostáva;
	/// predmet označený za historický zmizne z tohto roka a v minulom roku sa dá odznačiť.</summary>
	[Fact]
	public void PredmetyAHistorickePredmety()
	{
		using var a = Spusti();
		Obrazovka(a, "ItemPredmety");
		Dialog<frmPredmet>(a, "ItemNew", d => { Nastav(d, "editNazov", "Matematika"); Nastav(d, "editSkratka", "MAT"); });
		Dialog<frmPredmet>(a, "ItemNew", d => Nastav(d, "editSkratka", "XX"));
		Dialog<frmPredmet>(a, "ItemNew", d => { Nastav(d, "editNazov", "Fyzika"); Nastav(d, "editSkratka", "FYZ"); });
		Assert.Contains(a.Hlasenia, h => h.Contains("Meno predmetu je povinný údaj."));
		Assert.Equal(new[] { "Fyzika", "Matematika", "Správanie" }, Hodnoty(a, "p_meno").OrderBy(x => x));
		VyberRiadok(a, "p_meno", "Fyzika");
		GridEXCell typ = Mriezka(a).GetRow().Cells["p_typ_teoria_prax"];
		Assert.Equal(0, typ.Value);
		Assert.Equal("Teória", typ.Text);

		Dialog<frmPredmet>(a, "ItemEdit", d => Nastav(d, "editNazov", "Fyzika 2"));
		Zmaz(a, "p_meno", "Matematika");
		Assert.Equal(new[] { "Fyzika 2", "Správanie" }, Hodnoty(a, "p_meno").OrderBy(x => x));
		Assert.Equal(2L, Convert.ToInt64(Sql(a, "SELECT COUNT(*) FROM Predmet")));

		int rok = a.Form.m_CurrentYear;
		VyberRiadok(a, "p_meno", "Fyzika 2");
		Dialog<agenda2.evberaMessageBox>(a, "PredmetyVyprsali", d => { });
		Assert.Contains(a.Hlasenia, h => h.Contains("Niektoré predmety sa označili ako historické"));
		Assert.Equal(rok - 1, Convert.ToInt32(Sql(a, "SELECT p_vyprsal_v_roku FROM Predmet WHERE PredmetID<>1")));
		Obrazovka(a, "ItemPredmety");
		Assert.Equal(new[] { "Správanie" }, Hodnoty(a, "p_meno"));

		SkolskyRok(a, (rok - 1) + "/" + rok);
		Obrazovka(a, "ItemPredmety");
		VyberRiadok(a, "p_meno", "Fyzika 2");
		Dialog<agenda2.evberaMessageBox>(a, "PredmetyPriprsali", d => { });
		Assert.Contains(a.Hlasenia, h => h.Contains("Označenie predmetu za historický bolo zrušené."));
		Assert.Equal(DBNull.Value, Sql(a, "SELECT p_vyprsal_v_roku FROM Predmet WHERE PredmetID<>1"));
		Assert.Equal(new[] { "Fyzika 2", "Správanie" }, Hodnoty(a, "p_meno").OrderBy(x => x));
	}

	/// <summary>Z dvoch vybraných predmetov druhý učí trieda tohto roka, označenie za historický sa odmietne celé:
	/// ani prvý predmet neostane označený (v programe ani v zozname predmetov).</summary>
	[Fact]
	public void HistorickePredmetyOdmietnuteCele()
	{
		using var a = Spusti();
		NovyPredmet(a, "Fyzika", "FYZ");
		NovyPredmet(a, "Matematika", "MAT");
		NovaTrieda(a, "1.A", "1A", 1);
		PredmetyTriedy(a, "1.A", "MAT");
		Obrazovka(a, "ItemPredmety");
		VyberRiadok(a, "p_meno", "Fyzika");
		var g = Mriezka(a);
		DataRow fyzika = ((DataRowView)g.GetRow().DataRow).Row;
		g.SelectedItems.Add(Enumerable.Range(0, g.RowCount).First(i => Convert.ToString(g.GetRow(i).Cells["p_meno"].Value) == "Matematika"));
		Dialog<agenda2.evberaMessageBox>(a, "PredmetyVyprsali", d => { });
		Assert.Contains(a.Hlasenia, h => h.Contains("Predmet Matematika nemožno označiť ako historický"));
		Assert.Equal(DBNull.Value, fyzika["p_vyprsal_v_roku"]);
		Obrazovka(a, "ItemPredmety");
		Assert.Contains("Fyzika", Hodnoty(a, "p_meno"));
	}

	/// <summary>Poplatky krúžku a platby ukáže mriežka v eurách, v zázname ostanú, ako ich dialóg uložil.</summary>
	[Theory]
	[InlineData("ItemKruzok", "p_name", "Kruzok")]
	[InlineData("ItemPlatba", "p_meno", "Platba")]
	public void PoplatkyKruzkovAPlatieb(string polozka, string nazov, string tabulka)
	{
		using var a = Spusti();
		Obrazovka(a, polozka);
		void Novy(string meno, string skratka, string poplatok) => Dialog<Form>(a, "ItemNew", d =>
		{
			Nastav(d, "editMeno", meno);
			Nastav(d, "editSkratka", skratka);
			if (d is frmKruzok) Nastav(d, "checkUsePoplatky", true);
			Nastav(d, "EditPoplatky9", poplatok);
		});
		Novy("Šach", "SA", "12,5");
		Novy("", "XX", "1");
		Novy("Futbal", "FU", "8");
		Assert.Contains(a.Hlasenia, h => h.Contains("je povinný údaj."));
		Assert.Equal(new[] { "Futbal", "Šach" }, Hodnoty(a, nazov).OrderBy(x => x));
		VyberRiadok(a, nazov, "Šach");
		GridEXCell poplatky = Mriezka(a).GetRow().Cells["p_poplatky"];
		Assert.Equal("12,50", poplatky.Text);
		Assert.StartsWith("376,57500;", (string)poplatky.Value);

		VyberRiadok(a, nazov, "Šach");
		Dialog<Form>(a, "ItemEdit", d => Nastav(d, "editMeno", "Šach 2"));
		Zmaz(a, nazov, "Futbal");
		Obrazovka(a, "ItemBudova");
		Obrazovka(a, polozka);
		Assert.Equal(new[] { "Šach 2" }, Hodnoty(a, nazov));
		Assert.StartsWith("376,57500;", (string)Sql(a, "SELECT p_poplatky FROM " + tabulka));
	}

	/// <summary>Poplatok platby a nedoplatky dvoch žiakov vypočítané zo záznamu platby, ktorý predtým ukázala a po úprave uložila jej obrazovka.</summary>
	[Fact]
	public void PlatbyStudentov()
	{
		using var a = Spusti();
		TriedaAZiaci(a, "1.A", 1);
		Obrazovka(a, "ItemPlatba");
		Dialog<frmPlatba>(a, "ItemNew", d => { Nastav(d, "editMeno", "Školné"); Nastav(d, "editSkratka", "SK"); Nastav(d, "EditPoplatky9", "12,5"); });
		Dialog<frmPlatba>(a, "ItemNew", d => { Nastav(d, "editMeno", "Strava"); Nastav(d, "editSkratka", "ST"); Nastav(d, "EditPoplatky9", "8"); });
		VyberRiadok(a, "p_meno", "Školné");
		Dialog<frmPlatba>(a, "ItemEdit", d => Nastav(d, "editSkratka", "SKL"));
		Obrazovka(a, "ItemZoznam");
		foreach (string ziak in new[] { "Kováčová", "Novák" })
		{
			VyberRiadok(a, "p_priezvisko", ziak);
			Hromadne(a, "Študenti", "PridajPlatbu", "comboData", "Školné");
		}
		Obrazovka(a, "ItemPlatbyStudentov");
		var k = a.Form.MC.comboKruzkyFilter;
		k.SelectedIndex = Enumerable.Range(0, k.Items.Count).First(i => k.Items[i].ToString() == "Školné");
		var dg = a.Form.GetDataGridZnamky();
		var riadky = ((CurrencyManager)dg.BindingContext[dg.DataSource, dg.DataMember ?? ""]).List.Cast<DataRowView>().ToList();
		Assert.Equal(new[] { "Kováčová, Jana", "Novák, Peter" }, riadky.Where(r => (int)r["StudentID"] > 0).Select(r => (string)r["StudentName"]));
		Assert.Equal("12,500", riadky.Single(r => (string)r["KruzokName"] == "Poplatok:")["mesiac9"]);
		Assert.Equal("25,000", riadky.Single(r => (string)r["KruzokName"] == "Nedoplatky:")["mesiac9"]);
	}

	/// <summary>Maturanti roku 2017/2018 (rok maturity hromadnou operáciou); školský rok ukázaný textom, v riadku ostáva číslo;
	/// zoznam posunutý doprava ukáže po zmene obrazovky aj ďalší zoznam.</summary>
	[Fact]
	public void Maturity()
	{
		using var a = Spusti();
		SkolskyRok(a, "2017/2018");
		TriedaAZiaci(a, "4.A", 4);
		foreach (string ziak in new[] { "Kováčová", "Novák" })
		{
			VyberRiadok(a, "p_priezvisko", ziak);
			Hromadne(a, "Maturita", "PriradRokMaturity", "comboData2", "2017/2018");
		}
		Obrazovka(a, "ItemMaturity");
		Assert.Equal(new[] { "Kováčová, Jana - 4.A", "Novák, Peter - 4.A" }, Hodnoty(a, "Student"));
		GridEXCell rok = Mriezka(a).GetRow(0).Cells["YearID"];
		Assert.Equal(2017, rok.Value);
		Assert.Equal("2017 / 2018", rok.Text);
		Assert.Contains("Študent", Popisy(a));
		Obrazovka(a, "ItemZoznam");
		Assert.Equal(2, Hodnoty(a, "p_priezvisko").Length);
		DataGridView Zoznam() => Mriezka(a).Controls.OfType<DataGridView>().Single();
		// zoznam posunutý doprava (aktuálna bunka v Poznámke) nepokazí zoznam tried po prechode
		Zoznam().CurrentCell = Zoznam().Rows[0].Cells["p_poznamka"];
		Obrazovka(a, "ItemTriedyZoznam");
		Assert.Equal(new[] { "4.A" }, Hodnoty(a, "Meno"));
		// ani prázdny zoznam posunutý doprava (výber bez žiakov) nie
		Obrazovka(a, "ItemZoznam");
		Zoznam().CurrentCell = Zoznam().Rows[0].Cells["p_poznamka"];
		a.Form.MC.comboTypZiaka.SelectedItem = "Externí žiaci";
		Assert.Empty(Hodnoty(a, "p_priezvisko"));
		Obrazovka(a, "ItemTriedyZoznam");
		Assert.Equal(new[] { "4.A" }, Hodnoty(a, "Meno"));
		Assert.Empty(a.Vynimky);
	}

	/// <summary>Záznamy archívu ukážu meno študenta, v zázname ostane jeho číslo.</summary>
	[Fact]
	public void Archiv()
	{
		using var a = Spusti();
		TriedaAZiaci(a, "1.A", 1);
		Obrazovka(a, "ItemArchiv");
		Dialog<frmPrintLog>(a, "ItemNew", d => { Nastav(d, "comboID", "Kováčová"); Nastav(d, "editCisloListu", "101"); });
		Dialog<frmPrintLog>(a, "ItemNew", d => { Nastav(d, "comboID", "Novák"); Nastav(d, "editCisloListu", "102"); });
		Assert.Equal(new[] { "101", "102" }, Hodnoty(a, "p_cislo_listu"));
		VyberRiadok(a, "p_cislo_listu", "101");
		GridEXCell osoba = Mriezka(a).GetRow().Cells["p_id"];
		Assert.Equal("Kováčová, Jana", osoba.Text);
		Assert.Equal(Convert.ToInt32(Sql(a, "SELECT p_id FROM PrintLog WHERE p_cislo_listu='101'")), Convert.ToInt32(osoba.Value));

		VyberRiadok(a, "p_cislo_listu", "101");
		Dialog<frmPrintLog>(a, "ItemEdit", d => Nastav(d, "editCisloListu", "101b"));
		Zmaz(a, "p_cislo_listu", "102");
		Obrazovka(a, "ItemBudova");
		Obrazovka(a, "ItemArchiv");
		Assert.Equal(new[] { "101b" }, Hodnoty(a, "p_cislo_listu"));
	}

	/// <summary>Knihy knižnice ostanú ukázané aj s filtrom, ktorý obrazovka nastaví pred prepnutím pohľadu.</summary>
	[Fact]
	public void Kniznica()
	{
		using var a = Spusti();
		Obrazovka(a, "ItemKniznica");
		Dialog<frmKniznica>(a, "ItemNew", d => { Nastav(d, "editNazov", "Kniha A"); Nastav(d, "editAutor", "Autor A"); });
		Dialog<frmKniznica>(a, "ItemNew", d => Nastav(d, "editNazov", "Kniha B"));
		Assert.Equal(new[] { "Kniha A", "Kniha B" }, Hodnoty(a, "p_nazov"));
		VyberRiadok(a, "p_nazov", "Kniha B");
		Dialog<frmKniznica>(a, "ItemEdit", d => Nastav(d, "editNazov", "Kniha B2"));
		Zmaz(a, "p_nazov", "Kniha A");
		Obrazovka(a, "ItemBudova");
		Obrazovka(a, "ItemKniznica");
		Assert.NotNull(Mriezka(a).RootTable.FilterCondition);
		Assert.Equal(new[] { "Kniha B2" }, Hodnoty(a, "p_nazov"));
	}

	/// <summary>Po knižnici (jej filter na stĺpec, ktorý tieto obrazovky nemajú) ukážu nové záznamy.</summary>
	[Theory]
	[InlineData("ItemDochTerminaly")]
	[InlineData("ItemUraz")]
	[InlineData("ItemSkladUcebnic")]
	public void ZaznamyPoInejObrazovke(string polozka)
	{
		using var a = Spusti();
		string stlpec = "p_nazov";
		Action<Form, int> vypln = (d, i) => { Nastav(d, "editp_kod", "T" + i); Nastav(d, "editp_nazov", "Terminál " + i); };
		if (polozka == "ItemUraz")
		{
			TriedaAZiaci(a, "1.A", 1);
			stlpec = "p_popis";
			vypln = (d, i) => { Nastav(d, "editStudentID", i == 1 ? "Kováčová" : "Novák"); Nastav(d, "editp_popis", "Úraz " + i); };
		}
		else if (polozka == "ItemSkladUcebnic")
		{
			Obrazovka(a, "ItemUcebnicaTyp");
			Dialog<frmUcebnicaTyp>(a, "ItemNew", d => { Nastav(d, "editp_nazov", "Matematika 1"); Nastav(d, "editp_cena", "5"); });
			Dialog<frmUcebnicaTyp>(a, "ItemNew", d => Nastav(d, "editp_nazov", "Fyzika 1"));
			stlpec = "p_pocet";
			vypln = (d, i) => { Nastav(d, "comboUcebnicaTyp", i == 1 ? "Matematika" : "Fyzika"); Nastav(d, "numPocetKusov", (i * 10).ToString()); };
		}
		Obrazovka(a, "ItemKniznica");
		Assert.NotNull(Mriezka(a).RootTable.FilterCondition);
		Obrazovka(a, polozka);
		for (int i = 1; i <= 2; i++)
			Dialog<Form>(a, "ItemNew", d => vypln(d, i));
		Assert.Equal(2, Hodnoty(a, stlpec).Length);
		Assert.Contains(Hodnoty(a, stlpec), h => h.EndsWith("1") || h == "10");
	}

	/// <summary>Sklad učebníc: Ok a Nový nechá presun do triedy; trieda vybraná v druhom zázname sa uloží.</summary>
	[Fact]
	public void SkladUcebnicOkANovyDoInejTriedy()
	{
		using var a = Spusti();
		Obrazovka(a, "ItemTriedyZoznam");
		foreach (string t in new[] { "1.A", "2.A" })
			Dialog<frmTrieda>(a, "ItemNew", d => { Nastav(d, "editMeno", t); Nastav(d, "editCislo", t.Replace(".", "")); Nastav(d, "editRocnik", t.Substring(0, 1)); });
		Obrazovka(a, "ItemUcebnicaTyp");
		Dialog<frmUcebnicaTyp>(a, "ItemNew", d => Nastav(d, "editp_nazov", "Matematika 1"));
		Obrazovka(a, "ItemSkladUcebnic");
		Dialog<frmSkladUcebnic>(a, "ItemNew", d =>
		{
			foreach (string t in new[] { "1.A", "2.A" })
			{
				if (t == "2.A") Pole<Button>(d, "btnOKAndNew").PerformClick();
				Nastav(d, "comboUcebnicaTyp", "Matematika"); Nastav(d, "numPocetKusov", "10"); Nastav(d, "radioDoTriedy", true); Nastav(d, "comboDoTriedy", t);
			}
		});
		int[] Cisla(string prikaz) => DataSuboryTests.Sql(a, prikaz).Rows.Cast<DataRow>().Select(r => Convert.ToInt32(r[0])).ToArray();
		Assert.Equal(Cisla("SELECT TriedaID FROM Trieda ORDER BY p_rocnik"), Cisla("SELECT TriedaKam FROM SkladUcebnic ORDER BY SkladUcebnicID"));
	}

	/// <summary>Učitelia zadaní na obrazovke učiteľov sú v registri zamestnancov; Zrušiť na novom učiteľovi s menom nič neuloží a nehodí výnimku.</summary>
	[Fact]
	public void RegisterUcitelov()
	{
		using var a = Spusti();
		DvajaUcitelia(a);
		Dialog<frmUcitel>(a, () => Prikaz(a, "ItemNew"), d => { Nastav(d, "editMeno", "Eva"); Nastav(d, "editPriezvisko", "Malá"); }, "btnCancel");
		Assert.Empty(a.Vynimky);
		Assert.Equal(2L, Convert.ToInt64(Sql(a, "SELECT COUNT(*) FROM Ucitel")));
		Obrazovka(a, "ItemRegisterUcitelov");
		Assert.Equal(new[] { "Biely", "Horváthová" }, Hodnoty(a, "p_priezvisko").OrderBy(x => x));
		Assert.Contains("Priezvisko", Popisy(a));
		Obrazovka(a, "ItemOtherUcitelia");
		Assert.Equal(2, Hodnoty(a, "p_priezvisko").Length);
	}

	/// <summary>Pohľad bez zoznamu stĺpcov: mriežka ukáže stĺpce tabuľky s popismi, záznamy dialógov a ich zmeny.</summary>
	[Theory]
	[InlineData("ItemSkolenie", "editNazov", "p_nazov", "Názov", "Kredit")]
	[InlineData("ItemSkupiny", "editMeno", "Meno", "Názov", "Počet žiakov")]
	public void StlpceTabulky(string polozka, string pole, string stlpec, string popis1, string popis2)
	{
		using var a = Spusti();
		Obrazovka(a, polozka);
		Assert.Equal(new[] { popis1, popis2 }, Popisy(a).Take(2));
		Dialog<Form>(a, "ItemNew", d => Nastav(d, pole, "Prvé"));
		Dialog<Form>(a, "ItemNew", d => Nastav(d, pole, ""));
		Dialog<Form>(a, "ItemNew", d => Nastav(d, pole, "Druhé"));
		Assert.Contains(a.Hlasenia, h => h.Contains("je povinný údaj."));
		VyberRiadok(a, stlpec, "Druhé");
		Dialog<Form>(a, "ItemEdit", d => Nastav(d, pole, "Druhé 2"));
		Zmaz(a, stlpec, "Prvé");
		Obrazovka(a, "ItemBudova");
		Obrazovka(a, polozka);
		Assert.Equal(new[] { "Druhé 2" }, Hodnoty(a, stlpec));
	}

	/// <summary>Komisionálne skúšky dvoch žiakov so stĺpcami a popismi; skúška bez žiaka sa neuloží; prázdny dátum po F2 berie ďalšie klávesy.</summary>
	[Fact]
	public void KomisionalnaSkuska()
	{
		using var a = Spusti();
		TriedaAZiaci(a, "1.A", 1);
		Obrazovka(a, "ItemPredmety");
		Dialog<frmPredmet>(a, "ItemNew", d => { Nastav(d, "editNazov", "Matematika"); Nastav(d, "editSkratka", "MAT"); });
		Obrazovka(a, "ItemKomisionalnaSkuska");
		// kláves, ako ho pod Mono dostane prvok s fokusom (XplatUI.GetFocus): správy stlačenia a pustenia; bez neho sa kláves stratí
		void Stlac(Keys k)
		{
			var fokus = Control.FromHandle((IntPtr)typeof(Control).Assembly.GetType("System.Windows.Forms.XplatUI").GetMethod("GetFocus", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic).Invoke(null, null));
			if (fokus == null) return;
			foreach (int sprava in new[] { 0x100, 0x101 })
			{
				Message m = Message.Create(fokus.Handle, sprava, (IntPtr)k, IntPtr.Zero);
				if (fokus.PreProcessControlMessage(ref m) != PreProcessControlState.MessageProcessed)
					typeof(Control).GetMethod("WndProc", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(fokus, new object[] { m });
			}
		}
		// prázdny dátum: klik doň, F2 (dnešok) a šípka hore ho ešte zmení
		Dialog<frmKomisionalnaSkuska>(a, "ItemNew", d => { Nastav(d, "comboStudent", "Kováčová"); Nastav(d, "comboPredmet", "Matematika"); Nastav(d, "editPisomna", "2"); Pole<Control>(d, "editDatum").Focus(); Stlac(Keys.F2); Stlac(Keys.Up); });
		Dialog<frmKomisionalnaSkuska>(a, "ItemNew", d => Nastav(d, "editPisomna", "3"));
		Dialog<frmKomisionalnaSkuska>(a, "ItemNew", d => { Nastav(d, "comboStudent", "Novák"); Nastav(d, "comboPredmet", "Matematika"); Nastav(d, "editPisomna", "4"); });
		Assert.Contains(a.Hlasenia, h => h.Contains("Vyberte študenta"));
		Assert.Equal(new[] { "Kováčová, Jana", "Novák, Peter" }, Hodnoty(a, "Student"));
		Assert.Contains("Písomná skúška", Popisy(a));
		VyberRiadok(a, "Student", "Kováčová, Jana");
		Dialog<frmKomisionalnaSkuska>(a, "ItemEdit", d => Nastav(d, "editUstna", "1"));
		Zmaz(a, "Student", "Novák, Peter");
		Obrazovka(a, "ItemBudova");
		Obrazovka(a, "ItemKomisionalnaSkuska");
		Assert.Equal(new[] { "1" }, Hodnoty(a, "p_ustna"));
		Assert.Equal(DateTime.Today.AddDays(1).Day, Convert.ToDateTime(Sql(a, "SELECT p_datum FROM KomisionalnaSkuska")).Day);
	}

	/// <summary>E4: Ctrl+Shift+E na zozname záverečných skúšok zapne priame editovanie; komisia vybraná v bunke sa zapíše ako jej id
	/// aj pri odchode na inú obrazovku hneď po výbere, zoznam ostane funkčný; bunka ukazuje skratku komisie; znova Ctrl+Shift+E ho vypne.</summary>
	[Fact]
	public void PriameEditovanieZaverecnychSkusok()
	{
		using var a = Spusti();
		SkolskyRok(a, "2017/2018");
		TriedaAZiaci(a, "3.A", 3);
		Obrazovka(a, "ItemKomisiaZaver");
		Dialog<Form>(a, "ItemNew", d => { Nastav(d, "editp_nazov", "Komisia 1"); Nastav(d, "editp_skratka", "KZ1"); });
		Dialog<Form>(a, "ItemNew", d => { Nastav(d, "editp_nazov", "Komisia 2"); Nastav(d, "editp_skratka", "KZ2"); });
		Obrazovka(a, "ItemZoznam");
		foreach (string ziak in new[] { "Kováčová", "Novák" })
		{
			VyberRiadok(a, "p_priezvisko", ziak);
			Hromadne(a, "Univerzálne zmeny", "UniversalStudent", "universalStlpec", "Záverečná skúška->Rok", "comboData2", "2017/2018");
		}
		Obrazovka(a, "ItemZaverecnaSkuska");
		DataGridView Zoznam() => Mriezka(a).Controls.OfType<DataGridView>().Single();
		void CtrlShiftE()
		{
			KlavesAkoSprava(a, Keys.Control | Keys.Shift | Keys.E);
			Application.DoEvents();
		}
		Zoznam().CurrentCell = Zoznam().Rows[1].Cells["KomisiaID"];
		CtrlShiftE();
		Assert.Contains(a.Hlasenia, h => h.Contains("Priame editovanie povolené."));
		Assert.Equal((1, "KomisiaID"), (Zoznam().CurrentCell.RowIndex, Zoznam().CurrentCell.OwningColumn.Name));
		Zoznam().CurrentCell = Zoznam().Rows[0].Cells["KomisiaID"];
		Zoznam().BeginEdit(true);
		var vyber = (ComboBox)Zoznam().EditingControl;
		vyber.SelectedIndex = vyber.FindStringExact("KZ2");
		Obrazovka(a, "ItemZoznam");
		Obrazovka(a, "ItemZaverecnaSkuska");
		Assert.Empty(a.Vynimky);
		Assert.Equal(new[] { Convert.ToString(a.Form.GetDataSet().Tables["KomisiaZaverAbsol"].Select("p_skratka='KZ2'").Single()["KomisiaID"]), "" }, Hodnoty(a, "KomisiaID"));
		CtrlShiftE();
		Assert.Equal("KZ2", Zoznam().Rows[0].Cells["KomisiaID"].FormattedValue);
		// Ctrl+0 (veľkosť písma zoznamu) patrí programu: bunku s komisiou nezmaže, hodnota v riadku ostane
		string[] komisie = Hodnoty(a, "KomisiaID");
		Zoznam().CurrentCell = Zoznam().Rows[0].Cells["KomisiaID"];
		KlavesAkoSprava(a, Keys.Control | Keys.D0);
		Assert.Equal("KZ2", Zoznam().Rows[0].Cells["KomisiaID"].FormattedValue);
		Assert.Equal(komisie, Hodnoty(a, "KomisiaID"));
		// ani Ctrl+0 na numerickej klávesnici (program ho nepozná)
		KlavesAkoSprava(a, Keys.Control | Keys.NumPad0);
		Assert.Equal("KZ2", Zoznam().Rows[0].Cells["KomisiaID"].FormattedValue);
		Assert.Equal(komisie, Hodnoty(a, "KomisiaID"));
		// Escape v otvorenej úprave bunky ju zruší a klávesy ostanú mriežke; napísané číslo sa nezapíše ani po odchode z bunky
		Zoznam().CurrentCell = Zoznam().Rows[1].Cells["p_cislo_protokolu"];
		KlavesAkoSprava(a, Keys.D7, '7');
		Assert.Equal("7", Zoznam().EditingControl?.Text);
		KlavesAkoSprava(a, Keys.Escape, '\x1b');
		Assert.False(Zoznam().IsCurrentCellInEditMode);
		Assert.True(Zoznam().Focused);
		Zoznam().CurrentCell = Zoznam().Rows[0].Cells["p_cislo_protokolu"];
		Assert.Equal(new[] { "", "" }, Hodnoty(a, "p_cislo_protokolu"));
		// vypne ho aj s textovou bunkou, ktorú možno meniť; napísané číslo potom bunka neprevezme
		Zoznam().CurrentCell = Zoznam().Rows[1].Cells["p_cislo_protokolu"];
		CtrlShiftE();
		Assert.Equal(InheritableBoolean.False, Mriezka(a).AllowEdit);
		Zoznam().CurrentCell = Zoznam().Rows[1].Cells["p_cislo_protokolu"];
		KlavesAkoSprava(a, Keys.D9, '9');
		KlavesAkoSprava(a, Keys.Enter, '\r');
		Assert.Equal(new[] { "", "" }, Hodnoty(a, "p_cislo_protokolu"));
	}

	/// <summary>Absolventi roku 2017/2018 (rok skúšky hromadnou operáciou) so stĺpcami a popismi.</summary>
	[Fact]
	public void AbsolventskaSkuska()
	{
		using var a = Spusti();
		SkolskyRok(a, "2017/2018");
		TriedaAZiaci(a, "3.A", 3);
		foreach (string ziak in new[] { "Kováčová", "Novák" })
		{
			VyberRiadok(a, "p_priezvisko", ziak);
			Hromadne(a, "Univerzálne zmeny", "UniversalStudent", "universalStlpec", "Absolventská skúška->Rok", "comboData2", "2017/2018");
		}
		Obrazovka(a, "ItemAbsolventskaSkuska");
		Assert.Equal(new[] { "Kováčová, Jana", "Novák, Peter" }, Hodnoty(a, "Student"));
		Assert.Contains("Téma práce", Popisy(a));
	}

	/// <summary>Vzdelávací plán: predmety s hodinami po ročníkoch, skupiny podľa vzdelávacej oblasti ukázané jej názvom
	/// (v riadku ostáva poradie oblasti).</summary>
	[Fact]
	public void PlanVzdelavaciDetail()
	{
		using var a = Spusti();
		// Plán, ako ho vyberie Detail v okne plánu; bez neho detail ukáže naposledy zmenený plán a plány založené
		// pri otvorení sa v čase zmeny môžu líšiť o sekundu.
		a.Form.PlanVzdelavaciID = agenda2.PlanVzdelavaciDetail.PlanVzdelavaciISCED12slovensky;
		Obrazovka(a, "ItemPlanVzdelavaciDetail");
		var g = Mriezka(a);
		Assert.Contains("Predmet", Popisy(a));
		Assert.Contains(Hodnoty(a, "p_nazov"), n => n == "slovenský jazyk a literatúra");
		GridEXRow sj = g.GetDataRows().First(r => (string)r.Cells["p_nazov"].Value == "slovenský jazyk a literatúra");
		Assert.IsType<int>(sj.Cells["order_vzdelavacia_oblast"].Value);
		Assert.Equal("Jazyk a komunikácia", sj.Cells["order_vzdelavacia_oblast"].Text);
		Assert.Contains(g.GetRows(), h => h.RowType == RowType.GroupHeader && h.GroupCaption.EndsWith("Jazyk a komunikácia"));
		Obrazovka(a, "ItemBudova");
		Obrazovka(a, "ItemPlanVzdelavaciDetail");
		Assert.Contains(Hodnoty(a, "p_nazov"), n => n == "slovenský jazyk a literatúra");
	}

	/// <summary>Karty študentov ukážu dvoch žiakov s ich údajmi.</summary>
	[Fact]
	public void Karty()
	{
		using var a = Spusti();
		TriedaAZiaci(a, "1.A", 1);
		Obrazovka(a, "ItemKarty");
		Assert.Equal(new[] { "Kováčová", "Novák" }, Hodnoty(a, "p_priezvisko"));
		Assert.Contains(Mriezka(a).RootTable.Columns.Cast<GridEXColumn>(), c => c.Visible && c.Key == "p_meno");
	}

	// Klávesy v zozname (E1, E2, E5, E6)

	/// <summary>Kláves, ako ho dostane program pod Mono: správy stlačenia, znaku a pustenia (predspracovanie a WndProc) prvku s fokusom,
	/// teda poľa úpravy bunky, ak je, inak vnútornej mriežky; Ctrl, Shift a Alt sú v tabuľke stavu klávesnice, odkiaľ ich Mono k správe pridá.</summary>
	private static void KlavesAkoSprava(AgendaStart a, Keys kluc, char znak = '\0')
	{
		const System.Reflection.BindingFlags bf = System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic;
		var dgv = Mriezka(a).Controls.OfType<DataGridView>().Single();
		var stav = StavKlaves();
		Keys[] drzane = new[] { Keys.Control, Keys.Shift, Keys.Alt }.Where(m => (kluc & m) != 0).Select(m => m == Keys.Control ? Keys.ControlKey : m == Keys.Shift ? Keys.ShiftKey : Keys.Menu).ToArray();
		void Posli(int sprava, int w)
		{
			Control fokus = dgv.EditingControl ?? dgv;
			Message m = Message.Create(fokus.Handle, sprava, (IntPtr)w, IntPtr.Zero);
			if (fokus.PreProcessControlMessage(ref m) != PreProcessControlState.MessageProcessed)
				typeof(Control).GetMethod("WndProc", bf).Invoke(fokus, new object[] { m });
		}
		foreach (Keys k in drzane) stav[(int)k] = 0x80;
		try
		{
			Posli(0x100, (int)(kluc & Keys.KeyCode));
			if (znak != '\0') Posli(0x102, znak);
			Posli(0x101, (int)(kluc & Keys.KeyCode));
		}
		finally { foreach (Keys k in drzane) stav[(int)k] = 0; }
	}

	/// <summary>Písmená napísané do zoznamu.</summary>
	private static void Pis(AgendaStart a, string text)
	{
		foreach (char c in text) Klaves(a, (Keys)char.ToUpper(c), c);
	}

	/// <summary>E1: Ctrl+Enter otvorí dialóg aktuálneho žiaka (ako Edituj), aj keď ho používateľ predtým našiel písmenami.</summary>
	[Fact]
	public void CtrlEnterOtvoriZaznam()
	{
		using var a = Spusti();
		TriedaAZiaci(a, "1.A", 1);
		string Otvoreny()
		{
			string priezvisko = null;
			OdpovedajPocas(a, () => Klaves(a, Keys.Control | Keys.Enter, '\r'), f => { if (f is frmStudent s) priezvisko = Pole<TextBox>(s, "editPriezvisko").Text; return false; });
			return priezvisko;
		}
		VyberRiadok(a, "p_priezvisko", "Kováčová");
		Assert.Equal("Kováčová", Otvoreny());
		Pis(a, "nov");
		// pauza používateľa: Ctrl+Enter do 0,2 s po písmene program neotvorí
		System.Threading.Thread.Sleep(300);
		Assert.Equal("Novák", Otvoreny());
	}

	/// <summary>E2: Ctrl+R načíta zoznam znova a oznámi to.</summary>
	[Fact]
	public void CtrlRNacitaZoznam()
	{
		using var a = Spusti();
		TriedaAZiaci(a, "1.A", 1);
		Klaves(a, Keys.Control | Keys.R, '\x12');
		Assert.Contains(a.Hlasenia, h => h.Contains("Údaje sa opätovne načítali."));
		Assert.Equal(new[] { "Kováčová", "Novák" }, Hodnoty(a, "p_priezvisko"));
	}

	/// <summary>E5: Ctrl+Shift+Alt+W vykoná riadky vybraného súboru ako príkazy SQL (chybu ohlási), oznámi ich počet a program skončí.</summary>
	[Fact]
	public void CtrlShiftAltWVykonaSubor()
	{
		using var a = Spusti();
		TriedaAZiaci(a, "1.A", 1);
		string subor = System.IO.Path.Combine(a.Dir, "zmeny.sql");
		System.IO.File.WriteAllText(subor, "UPDATE Trieda SET p_order=7\r\n\r\nUPDATE Neexistuje SET x=1\r\nUPDATE Trieda SET p_pocet_hodin1=30\r\n");
		OdpovedajPocas(a, () => Klaves(a, Keys.Control | Keys.Shift | Keys.Alt | Keys.W), f =>
		{
			if (f.GetType().Name != "DialogForm") return Potvrd(f);
			Vsetky(f).OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown && c.GetType() == typeof(ComboBox)).Text = subor;
			return Klikni(f, "Open");
		});
		Assert.Contains(a.Hlasenia, h => h.Contains("no such table: Neexistuje"));
		Assert.Contains(a.Hlasenia, h => h.Contains("Podarilo sa vykonať 5 zmien. OK:2 - EX:1"));
		Assert.Equal("7 30", Sql(a, "SELECT p_order || ' ' || p_pocet_hodin1 FROM Trieda"));
		Assert.True(a.Form.IsDisposed);
	}

	/// <summary>E6: písmená napísané v zozname presunú na riadok, ktorého text im najlepšie zodpovedá.</summary>
	[Fact]
	public void PismenaNajduRiadok()
	{
		using var a = Spusti();
		TriedaAZiaci(a, "1.A", 1);
		VyberRiadok(a, "p_priezvisko", "Kováčová");
		Pis(a, "nov");
		Assert.Equal("Novák", Mriezka(a).GetRow().Cells["p_priezvisko"].Value);
	}

	/// <summary>Hľadať (starý spôsob) s prázdnym textom a dátumom v zozname žiakov označí len žiaka narodeného v ten deň.</summary>
	[Fact]
	public void HladanieDatumuOznaciLenTenDen()
	{
		using var a = Spusti();
		TriedaAZiaci(a, "1.A", 1);
		foreach (var (priezvisko, den) in new[] { ("Kováčová", new DateTime(2010, 3, 1)), ("Novák", new DateTime(2011, 5, 2)) })
		{
			VyberRiadok(a, "p_priezvisko", priezvisko);
			Dialog<frmStudent>(a, "ItemEdit", s =>
			{
				var d = Pole<Janus.Windows.CalendarCombo.CalendarCombo>(Pole<Control>(s, "m_controlTabZaklad"), "comboDatumNarodenia");
				d.Value = den;
				foreach (Binding b in d.DataBindings) b.WriteValue();
			});
		}
		Dialog<frmSearch>(a, () => a.Form.SearchOld_Zoznam(), d =>
		{
			Pole<TextBox>(d, "textSearch").Text = "";
			Pole<Janus.Windows.CalendarCombo.CalendarCombo>(d, "editDatum").Value = new DateTime(2010, 3, 1);
		}, "buttonSearch");
		Assert.Equal(new[] { "Kováčová" }, Mriezka(a).SelectedItems.Cast<GridEXSelectedItem>().Select(i => i.GetRow().Cells["p_priezvisko"].Value));
	}
}
