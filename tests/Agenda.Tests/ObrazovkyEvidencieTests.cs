using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using agenda2;
using Janus.Windows.GridEX;
using Xunit;
using static Agenda.Tests.DataSuboryTests;

namespace Agenda.Tests;

/// <summary>
/// Obrazovky evidencie v ľavom paneli (budovy, číselníky, komisie, inventár, partneri, činnosti, dochádzka, ...):
/// záznamy zadané ich dialógom (Nový na ribbone a OK) ukáže mriežka a sú v databáze, Edituj ich zmení, Zmaž odstráni,
/// prázdny povinný údaj dialóg raz odmietne hlásením programu.
/// </summary>
public class ObrazovkyEvidencieTests
{
	/// <summary>Čo urobí používateľ v bunke hlavnej mriežky: klikne na ňu, napíše text a bunku opustí.</summary>
	private static void Napis(AgendaStart a, int riadok, string stlpec, string text)
	{
		var g = Mriezka(a);
		var dgv = g.Controls.OfType<DataGridView>().Single();
		g.Row = riadok;
		Application.DoEvents();
		dgv.CurrentCell = dgv[stlpec, riadok];
		Assert.True(dgv.BeginEdit(true), stlpec + " sa nedá meniť");
		dgv.EditingControl.Text = text;
		dgv.NotifyCurrentCellDirty(true);
		Assert.True(dgv.EndEdit(), stlpec + ": " + text);
	}

	private static int Riadok(AgendaStart a, string stlpec, string text)
		=> Enumerable.Range(0, Mriezka(a).RowCount).First(i => Mriezka(a).GetRow(i).RowType == RowType.Record && Convert.ToString(Mriezka(a).GetRow(i).Cells[stlpec].Value) == text);

	/// <summary>Tlačidlo Uložiť, ktoré obrazovka s mriežkou na zadávanie ukáže po prvej zmene.</summary>
	private static void Uloz(AgendaStart a)
	{
		var b = Pole<Button>(a.Form.HAO, "buttonSaveZnamky");
		Assert.True(b.Visible);
		b.PerformClick();
	}

	/// <summary>Hodnoty prvého stĺpca výsledku dopytu ako text, zoradené.</summary>
	private static string[] Sql(AgendaStart a, string prikaz)
		=> DataSuboryTests.Sql(a, prikaz).Rows.Cast<DataRow>().Select(r => Convert.ToString(r[0])).OrderBy(x => x).ToArray();

	/// <summary>Nový záznam, prázdny povinný údaj (odmietnutý raz), druhý záznam, úprava druhého a zmazanie prvého:
	/// mriežka a po novom načítaní z databázy aj obrazovka majú iba upravený druhý záznam (popri záznamoch, ktoré tam boli).</summary>
	private static void NovyEditujZmaz(AgendaStart a, string polozka, string tabulka, string pole, string stlpec, Action<Form> ajTo = null,
		string prvy = "Prvý záznam", string druhy = "Druhý záznam", string upraveny = "Druhý záznam 2")
	{
		string povodne = string.Join("|", Hodnoty(a, stlpec));
		void Novy(string hodnota) => Dialog<Form>(a, "ItemNew", d => { ajTo?.Invoke(d); Nastav(d, pole, hodnota); });
		Novy(prvy);
		Novy("");
		Novy(druhy);
		Assert.Single(a.Hlasenia, h => h.Contains("je povinný údaj."));
		Assert.Equal(Pridane(povodne, prvy, druhy), string.Join("|", Hodnoty(a, stlpec).OrderBy(x => x)));
		VyberRiadok(a, stlpec, druhy);
		Dialog<Form>(a, "ItemEdit", d => Nastav(d, pole, upraveny));
		Zmaz(a, stlpec, prvy);
		Assert.Equal(Pridane(povodne, upraveny), string.Join("|", Hodnoty(a, stlpec).OrderBy(x => x)));
		ZDatabazy(a, tabulka, polozka);
		Assert.Equal(Pridane(povodne, upraveny), string.Join("|", Hodnoty(a, stlpec).OrderBy(x => x)));
	}

	private static string Pridane(string povodne, params string[] nove) => string.Join("|", povodne.Split('|').Where(x => x != "").Concat(nove).OrderBy(x => x));

	/// <summary>Obrazovka znova, keď program zabudol svoje riadky tabuľky: načíta ich z databázy (texty, ktoré databáza drží
	/// zakódované, rozkóduje sám).</summary>
	private static void ZDatabazy(AgendaStart a, string tabulka, string polozka)
	{
		Obrazovka(a, "ItemStaty");
		a.Form.GetDataSet().Tables[tabulka].Clear();
		Obrazovka(a, polozka);
	}

	/// <summary>Obrazovky, ktorých dialóg postaví číselník z popisu tabuľky
	/// (prvý textový údaj povinný); komisie záverečných, absolventských a komisionálnych skúšok ukážu iba komisie svojho druhu.</summary>
	[Theory]
	[InlineData("ItemBudova", "Budova", "p_meno", null)]
	[InlineData("ItemNarodnost", "Narodnost", "p_nazov", null)]
	[InlineData("ItemKraje", "Kraj", "p_nazov", null)]
	[InlineData("ItemOkresy", "Okres", "p_nazov", null)]
	[InlineData("ItemInventarTyp", "InventarTyp", "p_nazov", null)]
	[InlineData("ItemKniznicaTyp", "KniznicaTyp", "p_nazov", null)]
	[InlineData("ItemDovodPrerusenia", "DovodPrerusenia", "p_nazov", null)]
	[InlineData("ItemInventar", "Inventar", "p_cislo", null)]
	[InlineData("ItemKomisiaZaver", "KomisiaZaverAbsol", "p_nazov", "p_zaverecna")]
	[InlineData("ItemKomisiaAbsol", "KomisiaZaverAbsol", "p_nazov", "p_absolventska")]
	[InlineData("ItemKomisiaKomisionalnaSkuska", "KomisiaZaverAbsol", "p_nazov", "p_komisionalna")]
	public void Ciselniky(string polozka, string tabulka, string stlpec, string druh)
	{
		using var a = AgendaStart.Spusti(false, registrovany: true);
		Obrazovka(a, polozka);
		if (druh != null)
		{
			// komisia dostane druh obrazovky, na ktorej vznikla: na obrazovke iného druhu sa neukáže
			Dialog<Form>(a, "ItemNew", d => Nastav(d, "editp_nazov", "Iná komisia"));
			Assert.Contains("Iná komisia", Hodnoty(a, stlpec));
			Obrazovka(a, polozka == "ItemKomisiaZaver" ? "ItemKomisiaAbsol" : "ItemKomisiaZaver");
			Assert.DoesNotContain("Iná komisia", Hodnoty(a, stlpec));
			Obrazovka(a, polozka);
		}
		NovyEditujZmaz(a, polozka, tabulka, "edit" + stlpec, stlpec, null);
	}

	/// <summary>Vlastné dialógy obrazoviek s povinným názvom (kódom odboru); činnosť má aj kategóriu.</summary>
	[Theory]
	[InlineData("ItemCinnosti", "Cinnost", "editNazov", "p_Meno", "comboKategoria", "II/7")]
	[InlineData("ItemOdbor", "Odbor", "editKod", "Kod", null, null)]
	[InlineData("ItemOddelenie", "Oddelenie", "editNazov", "p_nazov", null, null)]
	[InlineData("ItemPartneri", "Firma", "editNazov", "p_nazov", "comboTyp", "Lekár")]
	public void VlastneDialogy(string polozka, string tabulka, string pole, string stlpec, string pole2, string hodnota2)
	{
		using var a = AgendaStart.Spusti(false, registrovany: true);
		Obrazovka(a, polozka);
		NovyEditujZmaz(a, polozka, tabulka, pole, stlpec, pole2 == null ? null : d => Nastav(d, pole2, hodnota2));
	}

	/// <summary>Maturitné komisie a skupiny predmetu zadaného na obrazovke predmetov (komisia bez popisu, skupina bez kódu
	/// sa neuloží).</summary>
	[Theory]
	[InlineData("ItemKomisia", "Komisia", "editPopis", "Popis", "MAT")]
	[InlineData("ItemMaturitnaSkupina", "MaturitnaSkupina", "editKod", "p_kod", "Matematika")]
	public void MaturitneKomisieASkupiny(string polozka, string tabulka, string pole, string stlpec, string predmet)
	{
		using var a = AgendaStart.Spusti(false, registrovany: true);
		Obrazovka(a, "ItemPredmety");
		Dialog<frmPredmet>(a, "ItemNew", d => { Nastav(d, "editNazov", "Matematika"); Nastav(d, "editSkratka", "MAT"); });
		Obrazovka(a, polozka);
		if (polozka == "ItemKomisia")
			NovyEditujZmaz(a, polozka, tabulka, pole, stlpec, d => Nastav(d, "comboPredmet", "MAT"));
		else
			NovyEditujZmaz(a, polozka, tabulka, pole, stlpec, d => Nastav(d, "comboPredmet", "MAT"), "01", "02", "03");
		Assert.Equal(new[] { predmet }, Mriezka(a).GetDataRows().Select(r => r.Cells["PredmetID"].Text));
	}

	/// <summary>Vzdelávacie plány školy popri rámcových programoch; neštandardný počet rokov štúdia sa uloží až po otázke.</summary>
	[Fact]
	public void PlanVzdelavaci()
	{
		using var a = AgendaStart.Spusti(false, registrovany: true);
		Obrazovka(a, "ItemPlanVzdelavaci");
		string[] ramcove = Hodnoty(a, "p_nazov");
		Assert.Contains(ramcove, n => n.StartsWith("Rámcový učebný plán pre gymnázium"));
		Dialog<frmPlanVzdelavaci>(a, "ItemNew", d => Nastav(d, "editNazov", "Plán A"));
		Dialog<frmPlanVzdelavaci>(a, "ItemNew", d => { Nastav(d, "editNazov", "Plán B"); Nastav(d, "numPocetRokov", "3"); });
		Assert.Single(a.Hlasenia, h => h.Contains("pre 3-ročné štúdium?"));
		Assert.Equal(Pridane(string.Join("|", ramcove), "Plán A", "Plán B"), string.Join("|", Hodnoty(a, "p_nazov").OrderBy(x => x)));
		VyberRiadok(a, "p_nazov", "Plán A");
		Dialog<frmPlanVzdelavaci>(a, "ItemEdit", d => Nastav(d, "editNazov", "Plán A2"));
		Zmaz(a, "p_nazov", "Plán B");
		ZDatabazy(a, "PlanVzdelavaci", "ItemPlanVzdelavaci");
		Assert.Equal(Pridane(string.Join("|", ramcove), "Plán A2"), string.Join("|", Hodnoty(a, "p_nazov").OrderBy(x => x)));
		Assert.Equal(new[] { "4" }, Sql(a, "SELECT p_pocet_rokov FROM PlanVzdelavaci WHERE PlanVzdelavaciID>=30000"));
	}

	/// <summary>Plán odvodený z plánu s 4 disponibilnými hodinami a s pridaným predmetom za 1 hodinu: po uložení (nový prepočet) ostanú 3.</summary>
	[Fact]
	public void PlanSMastromPoUlozeni()
	{
		using var a = AgendaStart.Spusti(false);
		var ds = a.Form.GetDataSet();
		void Predmet(int id, string predmety, string hodiny)
		{
			var r = ds.PlanPredmet.NewPlanPredmetRow();
			r.PlanPredmetID = id; r.p_predmety = predmety; r.p_hodiny = hodiny;
			ds.PlanPredmet.AddPlanPredmetRow(r);
		}
		Predmet(900001, "4;", "-1,4;");
		Predmet(900002, "3;jk", "-1,1;");
		var master = ds.PlanVzdelavaci.NewPlanVzdelavaciRow();
		master.PlanVzdelavaciID = 900010; master.p_predmety_zmeny = "+,900001";
		ds.PlanVzdelavaci.AddPlanVzdelavaciRow(master);
		var plan = ds.PlanVzdelavaci.NewPlanVzdelavaciRow();
		plan.PlanVzdelavaciID = 900011; plan.p_master_plan = 900010; plan.p_predmety_zmeny = "+,900002";
		ds.PlanVzdelavaci.AddPlanVzdelavaciRow(plan);

		var pv = new PlanVzdelavaci(a.Form, plan);
		Assert.Equal(3, pv.GetPlanPredmet(900001).GetHodiny(-1));
		pv.Save();
		Assert.Equal(3, pv.GetPlanPredmet(900001).GetHodiny(-1));
	}

	/// <summary>Činnosti učiteľov: hodiny učiteľa v činnosti (stĺpec jeho skratky) zapísané do mriežky sa uložia, zmenia a prázdne zmažú.</summary>
	[Fact]
	public void CinnostUcitel()
	{
		using var a = Spusti();
		DvajaUcitelia(a);
		Obrazovka(a, "ItemCinnosti");
		Dialog<frmCinnost>(a, "ItemNew", d => { Nastav(d, "editNazov", "Dozor"); Nastav(d, "comboKategoria", "II/5"); });
		Dialog<frmCinnost>(a, "ItemNew", d => { Nastav(d, "editNazov", "Olympiáda"); Nastav(d, "comboKategoria", "II/4"); });
		int Id(DataTable t, string stlpec, string hodnota, string id) => (int)t.Select().First(r => (string)r[stlpec] == hodnota)[id];
		string Hodiny(string ucitel, string cinnost) => string.Join("|", Sql(a, "SELECT p_Hodin FROM Cinnost_ucitel WHERE UcitelID="
			+ Id(a.Form.GetDataSet().Ucitel, "p_skratka", ucitel, "UcitelID") + " AND CinnostID=" + Id(a.Form.GetDataSet().Cinnost, "p_Meno", cinnost, "CinnostID")));

		Obrazovka(a, "ItemCinnostUcitel");
		Assert.Equal(new[] { "Dozor", "Olympiáda" }, Hodnoty(a, "CinnostName").OrderBy(x => x));
		string ho = Id(a.Form.GetDataSet().Ucitel, "p_skratka", "HO", "UcitelID").ToString();
		string bi = Id(a.Form.GetDataSet().Ucitel, "p_skratka", "BI", "UcitelID").ToString();
		Assert.Equal("HO", Mriezka(a).RootTable.Columns[ho].Caption);
		Napis(a, Riadok(a, "CinnostName", "Dozor"), ho, "2");
		Napis(a, Riadok(a, "CinnostName", "Olympiáda"), bi, "4");
		Uloz(a);
		Assert.Contains(a.Hlasenia, h => h.Contains("Pracovné činnosti učiteľov boli uložené."));
		Assert.Equal("2", Hodiny("HO", "Dozor"));
		Assert.Equal("4", Hodiny("BI", "Olympiáda"));

		Napis(a, Riadok(a, "CinnostName", "Dozor"), ho, "3");
		Napis(a, Riadok(a, "CinnostName", "Olympiáda"), bi, "");
		Uloz(a);
		Assert.Equal("3", Hodiny("HO", "Dozor"));
		Assert.Equal("", Hodiny("BI", "Olympiáda"));
		Obrazovka(a, "ItemBudova");
		Obrazovka(a, "ItemCinnostUcitel");
		Assert.Equal(3.0, Mriezka(a).GetRow(Riadok(a, "CinnostName", "Dozor")).Cells[ho].Value);
		Assert.Equal(DBNull.Value, Mriezka(a).GetRow(Riadok(a, "CinnostName", "Olympiáda")).Cells[bi].Value);

		// riadok učiteľa v činnosti bez hodín (zo starších údajov): obrazovka sa otvorí a bunka je prázdna
		a.Form.GetDataSet().Cinnost_ucitel.Select("UcitelID = " + ho).Single()["p_Hodin"] = DBNull.Value;
		a.Form.m_DataManag.Update("Cinnost_ucitel");
		Obrazovka(a, "ItemBudova");
		Obrazovka(a, "ItemCinnostUcitel");
		Assert.Equal(DBNull.Value, Mriezka(a).GetRow(Riadok(a, "CinnostName", "Dozor")).Cells[ho].Value);
	}

	/// <summary>Po nastaveniach dochádzky: dochádzka žiakov triedy za deň zapísaná priamo do mriežky sa uloží, zmení a nulou
	/// zmaže; nemožný počet hodín za deň mriežka nepríjme.</summary>
	[Fact]
	public void Dochadzka()
	{
		using var a = Spusti();
		// okno ako na obrazovke počítača: mriežka pod ovládaním dochádzky ukáže riadky (Mono pri mriežke bez ukázaného riadku
		// pri presune na bunku padne)
		a.Form.Size = new System.Drawing.Size(1280, 960);
		TriedaAZiaci(a, "1.A", 1);
		// po nastaveniach dochádzky (Zatvoriť so zmenou, Zrušiť) hlavné okno znova prijíma vstup (inak Uložiť nič neurobí)
		foreach (string tlacidlo in new[] { "btnClose", "btnCancel" })
			Dialog<agenda2.Dochadzka.frmDochNastavenia>(a, () => Obrazovka(a, "ItemDochNastavenia"), d => Nastav(d, "timeDayFrom", new DateTime(2000, 1, 1, 6, 30, 0)), tlacidlo);
		Obrazovka(a, "ItemDochadzka");
		var triedy = a.Form.MC.comboTriedyFilter;
		triedy.SelectedIndex = Enumerable.Range(0, triedy.Items.Count).First(i => triedy.Items[i].ToString() == "1.A");
		// skupina triedy je zbalená: používateľ ju rozbalí
		Assert.Equal("1.A počet: 2", Mriezka(a).GetRow(0).GroupCaption);
		Mriezka(a).GetRow(0).Expanded = true;
		Assert.Equal(new[] { "Kováčová, Jana", "Novák, Peter" }, Hodnoty(a, "StudentMeno").OrderBy(x => x));
		int jana = Riadok(a, "StudentMeno", "Kováčová, Jana"), peter = Riadok(a, "StudentMeno", "Novák, Peter");
		Napis(a, jana, "Ospr", "2");
		Napis(a, peter, "Neosp", "1");
		Napis(a, peter, "Ospr", "100");
		Assert.Equal(DBNull.Value, Mriezka(a).GetRow(peter).Cells["Ospr"].Value);
		Uloz(a);
		string[] Hodiny(string priezvisko, string stlpec) => Sql(a, "SELECT " + stlpec + " FROM Dochadzka WHERE Typ=1 AND StudentID="
			+ a.Form.GetDataSet().Student.Select().First(r => (string)r["p_priezvisko"] == priezvisko)["StudentID"]);
		Assert.Equal(new[] { "2" }, Hodiny("Kováčová", "Ospr"));
		Assert.Equal(new[] { "1" }, Hodiny("Novák", "Neosp"));
		Assert.Equal(new[] { "" }, Hodiny("Novák", "Ospr"));

		Napis(a, jana, "Ospr", "3");
		// vymeškané hodiny teórie (po uložení ich mriežka ukáže aj v teórii): nula v teórii dá nulu aj spolu
		Assert.Equal(1.0, Mriezka(a).GetRow(peter).Cells["TeoriaNeosp"].Value);
		Napis(a, peter, "TeoriaNeosp", "0");
		Assert.Equal(0.0, Mriezka(a).GetRow(peter).Cells["Neosp"].Value);
		Uloz(a);
		Assert.Equal(new[] { "3" }, Hodiny("Kováčová", "Ospr"));
		Assert.Empty(Hodiny("Novák", "Neosp"));
		Obrazovka(a, "ItemBudova");
		Obrazovka(a, "ItemDochadzka");
		Mriezka(a).GetRow(0).Expanded = true;
		Assert.Equal(3.0, Mriezka(a).GetRow(Riadok(a, "StudentMeno", "Kováčová, Jana")).Cells["Ospr"].Value);
	}

	/// <summary>Týždenný záznam s 5 hodinami teórie a denné záznamy toho týždňa so 7 hodinami praxe: spolu sa ráta teória aj prax.</summary>
	[Fact]
	public void DochadzkaTyzdenSTeoriouADniSPraxou()
	{
		var tyzden = new DochadzkaSpolu(5, 0, 0, 0, 0);
		tyzden.VezmiMaximum(new DochadzkaSpolu(7, 0, 7, 0, 0));
		Assert.Equal(5.0, tyzden.TeoriaOspr);
		Assert.Equal(7.0, tyzden.PraxOspr);
		Assert.Equal(12.0, tyzden.Ospr);
	}

	/// <summary>Čítačka pri termináli: kód terminálu a číslo karty ako klávesy, potom chvíľa ticha.</summary>
	private static void Citaj(Form terminal, string kod)
	{
		foreach (char c in kod)
			typeof(Control).GetMethod("OnKeyPress", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(terminal, new object[] { new KeyPressEventArgs(c) });
		var koniec = DateTime.Now.AddMilliseconds(600);
		while (DateTime.Now < koniec)
		{
			Application.DoEvents();
			System.Threading.Thread.Sleep(20);
		}
	}

	/// <summary>Dochádzkový systém čiarových čítačiek zvolený v nastaveniach (zrušená zmena sa neuloží); príchody
	/// učiteľky a žiačky prečítané terminálom ukáže prehľad dochádzky učiteľov a žiakov v dni dnešného týždňa, dvojklik na deň
	/// ukáže záznamy dňa.</summary>
	[Fact]
	public void DochadzkovySystem()
	{
		using var a = Spusti();
		a.Form.Size = new System.Drawing.Size(1280, 960);
		void Nastavenia(string system, string tlacidlo) => Dialog<agenda2.Dochadzka.frmDochNastavenia>(a, () => Obrazovka(a, "ItemDochNastavenia"), d =>
		{
			Nastav(d, "comboDochSystem", system);
			Pole<Button>(d, "btnSetActive").PerformClick();
		}, tlacidlo);
		Nastavenia("Čiarové čítačky", "btnClose");
		Nastavenia("Skúšobný systém", "btnCancel");
		Assert.Contains(a.Hlasenia, h => h.Contains("Zmeny nastavení sa neuložia."));
		Assert.Equal("2", a.Form.m_DataManag.GetDBSetting("dochsystem"));

		Obrazovka(a, "ItemDochTerminaly");
		Dialog<Form>(a, "ItemNew", d => { Nastav(d, "editp_kod", "A"); Nastav(d, "editDochSystemID", "2"); Nastav(d, "editp_typ", "0"); Nastav(d, "editp_nazov", "Vchod"); });
		Obrazovka(a, "ItemOtherUcitelia");
		Dialog<frmUcitel>(a, "ItemNew", d => { Nastav(d, "editMeno", "Anna"); Nastav(d, "editPriezvisko", "Horváthová"); Nastav(d, "editSkratka", "HO"); Nastav(d, "editCisloKarty", "12345"); });
		Dialog<frmUcitel>(a, "ItemNew", d => { Nastav(d, "editMeno", "Ján"); Nastav(d, "editPriezvisko", "Biely"); Nastav(d, "editSkratka", "BI"); });
		TriedaAZiaci(a, "1.A", 1);
		VyberRiadok(a, "p_priezvisko", "Kováčová");
		Dialog<frmStudent>(a, "ItemEdit", d => { d.TrySelectTab("tabEmail"); Nastav(d, "editCisloKarty", "54321"); });

		var precitane = new System.Collections.Generic.List<string>();
		Dialog<agenda2.Dochadzka.frmDochTerminal>(a, () => Prikaz(a, "DochTerminal"), d =>
		{
			foreach (string kod in new[] { "A12345", "A54321" })
			{
				Citaj(d, kod);
				precitane.Add(Pole<Label>(d, "lblPSPriezvisko").Text + " " + Pole<Label>(d, "lblTSNazov").Text);
			}
		}, "btnClose");
		Assert.Equal(new[] { "Horváthová Vchod", "Kováčová Vchod" }, precitane);

		foreach (var (polozka, karta, ina) in new[] { ("ItemDochUcitel", "12345", "Biely"), ("ItemDochZiaci", "54321", "Novák") })
		{
			Obrazovka(a, polozka);
			var g = Mriezka(a);
			string dnes = "den" + ((DateTime.Today - a.Form.m_controlDochPrehlad.GetDateStart().Date).Days + 1);
			int riadok = Riadok(a, "cislokarty", karta);
			Assert.Equal("X", g.GetRow(riadok).Cells[dnes].Value);
			Assert.Equal(1, g.GetRow(riadok).Cells["pocetpritomny"].Value);
			GridEXRow iny = g.GetDataRows().Single(r => Convert.ToString(r.Cells["menoosoby"].Value).Contains(ina));
			Assert.Equal(0, iny.Cells["pocetpritomny"].Value);

			var dgv = g.Controls.OfType<DataGridView>().Single();
			g.Row = riadok;
			dgv.CurrentCell = dgv[dnes, riadok];
			string[] zaznamy = null;
			// dvojklik na deň (Edituj je na tejto obrazovke vypnuté): controlHlavneAgendoveOkno.OnGridDblClick po zásahu bunky
			Dialog<agenda2.Dochadzka.frmDochDen>(a, () => a.Form.Edit((DataRowView)g.GetRow().DataRow), d => zaznamy = Pole<ListView>(d, "listZaznamy").Items.Cast<ListViewItem>()
				.Select(i => string.Join(" ", i.SubItems.Cast<ListViewItem.ListViewSubItem>().Skip(1).Select(x => x.Text))).ToArray(), "btnClose");
			Assert.Equal(new[] { "A Vchod Príchod" }, zaznamy);
		}
	}
}
