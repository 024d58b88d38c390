using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using agenda2;
using DevComponents.DotNetBar;
using Janus.Windows.GridEX;
using Janus.Windows.GridEX.EditControls;
using Xunit;
using static Agenda.Tests.DataSuboryTests;

namespace Agenda.Tests;

/// <summary>
/// Obrazovky ľavého panela (prijímačky, pomocné zoznamy, triedy, žiaci, známky, čo vidí zriaďovateľ):
/// záznamy zadané dialógmi programu (Nový, Edituj, Zmaž na ribbone) ukáže hlavná mriežka a sú v databáze.
/// </summary>
public class ObrazovkyZoznamyTests
{
	/// <summary>Hodnoty stĺpca tabuľky, ako ich program načíta z databázy (do nového DataSetu, mimo jeho vyrovnávacej pamäte).</summary>
	private static string[] ZDatabazy(AgendaStart a, string tabulka, string stlpec)
	{
		var ds = new MainDataSet();
		Assert.True(a.Form.m_DataManag.FillSimple(tabulka, ds));
		return ds.Tables[tabulka].Rows.Cast<DataRow>().Select(r => Convert.ToString(r[stlpec])).ToArray();
	}

	/// <summary>Dva záznamy dialógom Nový (a raz s prázdnym povinným poľom, ktoré dialóg
	/// odmietne svojím hlásením), úprava dialógom Edituj a zmazanie; mriežka po návrate na obrazovku a tabuľka v databáze.</summary>
	[Theory]
	[InlineData("ItemPrimacieSkusky", "PrimacieSkusky", "p_Nazov", "editNazov", null, null)]
	[InlineData("ItemPrimackyVysledok", "PrimackyVysledok", "Vysledok", "editVysledok", null, "Výsledok je povinný údaj.")]
	[InlineData("ItemSkola", "Skoly", "Nazov", "editNazov", "editObec", "Názov školy a Obec sú povinné údaje.")]
	[InlineData("ItemStaty", "Stat", "p_nazov", "editNazov", "editSkratka", "Názov štátu je povinný údaj.")]
	[InlineData("ItemTituly", "Titul", "p_nazov", "editp_nazov", "editp_skratka", "Názov je povinný údaj.")]
	[InlineData("ItemUcebna", "Ucebna", "p_nazov", "editNazov", "editKapacita", "Názov alebo skratka učebne musia byť vyplnené.")]
	[InlineData("ItemUcebnicaTyp", "UcebnicaTyp", "p_nazov", "editp_nazov", null, "Názov je povinný údaj.")]
	[InlineData("ItemVseob", "Vseob", "VseobName", "editVseobName", "editVseobValue", "Názov je povinný údaj.")]
	[InlineData("ItemZamestnanecTyp", "ZamestnanecTyp", "p_nazov_muz", "editp_nazov_muz", "editp_nazov_zena", "Názov v mužskom rode je povinný údaj.")]
	public void PomocnyZoznam(string polozka, string tabulka, string stlpec, string pole, string druhePole, string povinny)
	{
		using var a = AgendaStart.Spusti(false);
		Obrazovka(a, polozka);
		int povodne = Hodnoty(a, stlpec).Length;
		void Novy(string nazov, string druhe) => Dialog<Form>(a, "ItemNew", d =>
		{
			Nastav(d, pole, nazov);
			if (druhePole != null) Nastav(d, druhePole, druhe);
		});
		Novy("Prvý", "11");
		if (povinny != null)
		{
			Novy("", "12");
			Assert.Single(a.Hlasenia, h => h.Contains(povinny));
		}
		Novy("Druhý", "13");
		Assert.Equal(povodne + 2, Hodnoty(a, stlpec).Length);
		Assert.Contains("Prvý", Hodnoty(a, stlpec));

		VyberRiadok(a, stlpec, "Druhý");
		Dialog<Form>(a, "ItemEdit", d => Nastav(d, pole, "Druhý 2"));
		Zmaz(a, stlpec, "Prvý");
		Obrazovka(a, "ItemBudova");
		Obrazovka(a, polozka);
		string[] h = Hodnoty(a, stlpec);
		Assert.Equal(povodne + 1, h.Length);
		Assert.Contains("Druhý 2", h);
		Assert.DoesNotContain("Prvý", h);
		string[] db = ZDatabazy(a, tabulka, stlpec);
		Assert.Equal(povodne + 1, db.Length);
		Assert.Contains("Druhý 2", db);
	}

	/// <summary>Triedy a žiaci v nich dialógmi Nový (bez názvu triedy, bez mena žiaka dialóg odmietne), Edituj a Zmaž;
	/// zoznam žiakov ukáže triedu žiaka jej menom a pohlavie, ktoré karta odhadla z priezviska (-ný), ako ho uloží; Zrušiť na karte
	/// žiaka nenechá napísané miesto narodenia v zozname, DataSete ani databáze a ďalšie OK bez zmeny ho neuloží; v ZUŠ ani školský obvod po Viac tried.</summary>
	[Fact]
	public void TriedyAZiaci()
	{
		using var a = AgendaStart.Spusti(true);
		Obrazovka(a, "ItemTriedyZoznam");
		void Trieda(string meno, string kod, string rocnik) => Dialog<frmTrieda>(a, "ItemNew", t => { Nastav(t, "editMeno", meno); Nastav(t, "editCislo", kod); Nastav(t, "editRocnik", rocnik); });
		Trieda("1.A", "1A", "1");
		Trieda("", "1X", "1");
		Trieda("2.B", "2B", "2");
		Assert.Single(a.Hlasenia, h => h.Contains("Názov triedy je povinný údaj."));
		Assert.Equal(new[] { "1.A", "2.B" }, Hodnoty(a, "Meno").OrderBy(x => x));
		VyberRiadok(a, "Meno", "2.B");
		Dialog<frmTrieda>(a, "ItemEdit", t => Nastav(t, "editMeno", "2.C"));
		Assert.Equal(new[] { "1.A", "2.C" }, Hodnoty(a, "Meno").OrderBy(x => x));

		Obrazovka(a, "ItemZoznam");
		void Ziak(string meno, string priezvisko, string trieda) => Dialog<frmStudent>(a, "ItemNew", s => { Nastav(s, "editMeno", meno); Nastav(s, "editPriezvisko", priezvisko); Nastav(s, "comboTrieda", trieda); });
		Ziak("Jana", "Kováčová", "1.A");
		Ziak("Eva", "", "1.A");
		Ziak("Peter", "Novák", "2.C");
		Ziak("Tomas", "Bežný", "2.C");
		Assert.Single(a.Hlasenia, h => h.Contains("Meno a priezvisko sú povinné údaje."));
		Assert.Equal(new[] { "Bežný", "Kováčová", "Novák" }, Hodnoty(a, "p_priezvisko").OrderBy(x => x));
		VyberRiadok(a, "p_priezvisko", "Bežný");
		Assert.Equal("1", Convert.ToString(Mriezka(a).GetRow().Cells["p_pohlavie"].Value));
		Assert.Contains("Bežný 1", ZDatabazy(a, "Student", "p_priezvisko").Zip(ZDatabazy(a, "Student", "p_pohlavie"), (p, s) => p + " " + s));
		VyberRiadok(a, "p_priezvisko", "Novák");
		Assert.Equal("2.C", Convert.ToString(Mriezka(a).GetRow().Cells["TriedaMeno"].Value));
		Dialog<frmStudent>(a, "ItemEdit", s => Nastav(s, "editMeno", "Pavol"));
		Dialog<frmStudent>(a, () => Prikaz(a, "ItemEdit"), s => Nastav(s, "editMiestoNarodenia", "Nitra"), "btnCancel");
		Assert.Equal(new[] { "", "", "" }, Hodnoty(a, "p_narodeny_miesto"));
		Assert.Equal(new[] { "", "", "" }, a.Form.GetDataSet().Student.Rows.Cast<DataRow>().Select(r => Convert.ToString(r["p_narodeny_miesto"])));
		Assert.Equal(new[] { "", "", "" }, ZDatabazy(a, "Student", "p_narodeny_miesto"));
		Dialog<frmStudent>(a, "ItemEdit", s => { });
		Assert.Equal(new[] { "", "", "" }, ZDatabazy(a, "Student", "p_narodeny_miesto"));
		// ZUŠ: Viac tried uloží napísaný školský obvod, Zrušiť (aj v okne tried) vráti, čo sa napísalo po ňom; ďalšie OK nič neuloží
		OdpovedajPocas(a, () => Prikaz(a, "TypSkoly"), f => { if (!(f is frmChooseTyp t)) return false; t.radioButtonZakladnaUmelecka.Checked = true; t.DialogResult = DialogResult.OK; return true; });
		Obrazovka(a, "ItemZoznam");
		VyberRiadok(a, "p_priezvisko", "Novák");
		string[] Obvod() => a.Form.GetDataSet().StudentExtra.Select().Select(r => Convert.ToString(r["p_skolsky_obvod"])).Concat(ZDatabazy(a, "StudentExtra", "p_skolsky_obvod")).ToArray();
		a.Odpovedz = Raz(f =>
		{
			if (f is frmStudentTriedy t) return Klikni(t, "Zrušiť");
			if (!(f is frmStudent s)) return false;
			s.BeginInvoke((Action)(() => { s.TrySelectTab("tabKontakt"); Nastav(s, "editSkolskyObvod", "Nitra"); Pole<Button>(s, "btnViacTried").PerformClick(); Nastav(s, "editSkolskyObvod", "Trnava"); Pole<Button>(s, "btnCancel").PerformClick(); }));
			return true;
		});
		Prikaz(a, "ItemEdit");
		a.Odpovedz = null;
		Assert.Contains(a.Hlasenia, h => h.StartsWith("frmStudentTriedy "));
		Assert.Equal(new[] { "Nitra", "Nitra" }, Obvod());
		Dialog<frmStudent>(a, "ItemEdit", s => { });
		Assert.Equal(new[] { "Nitra", "Nitra" }, Obvod());
		Zmaz(a, "p_priezvisko", "Kováčová");

		Obrazovka(a, "ItemTriedyZoznam");
		Zmaz(a, "Meno", "1.A");
		Assert.Equal(new[] { "2.C" }, Hodnoty(a, "Meno"));
		Assert.Equal(new[] { "2.C" }, ZDatabazy(a, "Trieda", "Meno"));
		Obrazovka(a, "ItemZoznam");
		Assert.Equal(new[] { "Bežný", "Novák" }, Hodnoty(a, "p_priezvisko").OrderBy(x => x));
		Assert.Equal(new[] { "Pavol", "Tomas" }, ZDatabazy(a, "Student", "p_meno").OrderBy(x => x));
	}

	/// <summary>Učebné osnovy dvoch predmetov (bez predmetu dialóg odmietne), ročník zmenený dialógom Edituj, jedny zmazané.</summary>
	[Fact]
	public void UcebneOsnovy()
	{
		using var a = AgendaStart.Spusti(false, registrovany: true);
		Obrazovka(a, "ItemPredmety");
		Dialog<frmPredmet>(a, "ItemNew", d => { Nastav(d, "editNazov", "Matematika"); Nastav(d, "editSkratka", "MAT"); });
		Dialog<frmPredmet>(a, "ItemNew", d => { Nastav(d, "editNazov", "Fyzika"); Nastav(d, "editSkratka", "FYZ"); });
		Obrazovka(a, "ItemUcebneOsnovy");
		void Osnovy(string predmet, string rocnik) => Dialog<frmUcebneOsnovy>(a, "ItemNew", d =>
		{
			if (predmet != null) Nastav(d, "comboPredmet", predmet);
			Nastav(d, "checkRocnik", true);
			Nastav(d, "numRocnik", rocnik);
		});
		Osnovy("Matematika", "1");
		Osnovy(null, "1");
		Osnovy("Fyzika", "2");
		Assert.Single(a.Hlasenia, h => h.Contains("Treba zadať predmet"));
		Assert.Equal(new[] { "1", "2" }, Hodnoty(a, "p_rocnik").OrderBy(x => x));
		VyberRiadok(a, "p_rocnik", "2");
		Assert.Equal("Fyzika", Mriezka(a).GetRow().Cells["PredmetID"].Text);
		Dialog<frmUcebneOsnovy>(a, "ItemEdit", d => Nastav(d, "numRocnik", "3"));
		Zmaz(a, "p_rocnik", "1");
		Obrazovka(a, "ItemBudova");
		Obrazovka(a, "ItemUcebneOsnovy");
		Assert.Equal(new[] { "3" }, Hodnoty(a, "p_rocnik"));
		Assert.Equal(new[] { "3" }, ZDatabazy(a, "UcebneOsnovy", "p_rocnik"));
	}

	/// <summary>Vyšetrenia dvoch žiakov (bez druhu vyšetrenia dialóg odmietne), mriežka ukáže meno žiaka; úprava a zmazanie.</summary>
	[Fact]
	public void Vysetrenie()
	{
		using var a = AgendaStart.Spusti(true, registrovany: true);
		TriedaAZiaci(a, "1.A", 1);
		Obrazovka(a, "ItemVysetrenie");
		void Nove(string ziak, string druh) => Dialog<frmVysetrenie>(a, "ItemNew", d => { Nastav(d, "editStudentID", ziak); Nastav(d, "editp_subdruh", druh); });
		Nove("Kováčová", "logopedické");
		Nove("Novák", "");
		Nove("Novák", "psychologické");
		Assert.Single(a.Hlasenia, h => h.Contains("Druh vyšetrenia iný je povinný údaj."));
		Assert.Equal(new[] { "logopedické", "psychologické" }, Hodnoty(a, "p_subdruh").OrderBy(x => x));
		VyberRiadok(a, "p_subdruh", "psychologické");
		Assert.Equal("Novák, Peter", Convert.ToString(Mriezka(a).GetRow().Cells["Student"].Value));
		Dialog<frmVysetrenie>(a, "ItemEdit", d => Nastav(d, "editp_zaver", "bez nálezu"));
		Zmaz(a, "p_subdruh", "logopedické");
		Obrazovka(a, "ItemBudova");
		Obrazovka(a, "ItemVysetrenie");
		Assert.Equal(new[] { "psychologické" }, Hodnoty(a, "p_subdruh"));
		Assert.Equal(new[] { "bez nálezu" }, ZDatabazy(a, "Vysetrenie", "p_zaver"));
	}

	/// <summary>Riadky mriežky známok (prijímačky, známky): zobrazená tabuľka.</summary>
	private static DataRowView[] RiadkyZnamky(AgendaStart a)
	{
		DataGrid dg = a.Form.GetDataGridZnamky();
		return ((CurrencyManager)dg.BindingContext[dg.DataSource, dg.DataMember ?? ""]).List.Cast<DataRowView>().ToArray();
	}

	/// <summary>Bunka žiaka v mriežke známok je aktuálna, ako po kliknutí na ňu.</summary>
	private static void KlikniBunku(AgendaStart a, int studentID, string stlpec)
	{
		DataGrid dg = a.Form.GetDataGridZnamky();
		DataRowView[] riadky = RiadkyZnamky(a);
		int riadok = Enumerable.Range(0, riadky.Length).First(i => (int)riadky[i]["StudentID"] == studentID);
		var stlpce = dg.TableStyles[0].GridColumnStyles;
		dg.CurrentCell = new DataGridCell(riadok, stlpce.IndexOf(stlpce[stlpec]));
	}

	/// <summary>Uchádzači zadaní dialógom Nový (externí žiaci, ktorí sa zúčastňujú prijímačiek) v prehľade prijímačiek a v databáze
	/// (Zrušiť na novom s menom nič neuloží a nehodí výnimku), úprava dialógom Edituj na riadku uchádzača; zmazanie tu program odmietne.</summary>
	[Fact]
	public void Primacky()
	{
		using var a = AgendaStart.Spusti(true, registrovany: true);
		Obrazovka(a, "ItemPrimacieSkusky");
		Dialog<frmPrimacieSkusky>(a, "ItemNew", d => { Nastav(d, "editNazov", "Matematika"); Nastav(d, "editPrimacky1", "Test"); });
		Obrazovka(a, "ItemPrimacky");
		Dialog<frmStudent>(a, "ItemNew", s => { Nastav(s, "editMeno", "Jana"); Nastav(s, "editPriezvisko", "Kováčová"); });
		Dialog<frmStudent>(a, "ItemNew", s => { Nastav(s, "editMeno", "Peter"); Nastav(s, "editPriezvisko", "Novák"); });
		Dialog<frmStudent>(a, () => Prikaz(a, "ItemNew"), s => { Nastav(s, "editMeno", "Eva"); Nastav(s, "editPriezvisko", "Malá"); }, "btnCancel");
		Assert.Empty(a.Vynimky);
		Assert.Equal(new[] { "Kováčová, Jana", "Novák, Peter" }, RiadkyZnamky(a).Select(r => (string)r["StudentName"]));
		Assert.Contains(a.Form.GetDataGridZnamky().TableStyles[0].GridColumnStyles.Cast<DataGridColumnStyle>(), c => c.HeaderText == "Matematika");
		var ds = new MainDataSet();
		Assert.True(a.Form.m_DataManag.FillSimple("Student", ds));
		Assert.All(ds.Student.Rows.Cast<DataRow>(), r => { Assert.True((bool)r["bExterny"]); Assert.Equal(1, r["PrimackyVysledok"]); });

		int jana = (int)RiadkyZnamky(a)[0]["StudentID"], peter = (int)RiadkyZnamky(a)[1]["StudentID"];
		KlikniBunku(a, peter, "StudentName");
		Dialog<frmStudent>(a, "ItemEdit", s => Nastav(s, "editMeno", "Pavol"));
		Assert.Equal(new[] { "Kováčová, Jana", "Novák, Pavol" }, RiadkyZnamky(a).Select(r => (string)r["StudentName"]));
		KlikniBunku(a, jana, "StudentName");
		Prikaz(a, "ItemDelete");
		Assert.Single(a.Hlasenia, h => h.Contains("Žiakov nie je možné mazať v tomto pohľade."));
		Assert.Equal(new[] { "Jana", "Pavol" }, ZDatabazy(a, "Student", "p_meno").OrderBy(x => x));
	}

	/// <summary>Zoznamy prijímačiek ukážu výsledky skúšky, ktoré žiakom priradila hromadná operácia (skúška a výsledok textom, kód uchádzača);
	/// zoznam je iba na čítanie.</summary>
	[Fact]
	public void PrimackyZoznamy()
	{
		using var a = AgendaStart.Spusti(true, registrovany: true);
		Obrazovka(a, "ItemPrimackyVysledok");
		Dialog<frmPrimackyVysledok>(a, "ItemNew", d => { Nastav(d, "editVysledok", "Prijatý"); Nastav(d, "editbPrijaty", true); });
		Dialog<frmPrimackyVysledok>(a, "ItemNew", d => Nastav(d, "editVysledok", "Neprijatý"));
		Obrazovka(a, "ItemPrimacieSkusky");
		Dialog<frmPrimacieSkusky>(a, "ItemNew", d => Nastav(d, "editNazov", "Matematika"));
		TriedaAZiaci(a, "9.A", 9);
		foreach (var (ziak, vysledok) in new[] { ("Kováčová", "Prijatý"), ("Novák", "Neprijatý") })
		{
			VyberRiadok(a, "p_priezvisko", ziak);
			Hromadne(a, "Študenti", "PriradPrijimackyKriteriumVysledok", "comboData", "Matematika", "comboExtraData", vysledok);
		}
		Obrazovka(a, "ItemPrimackyZoznamy");
		Assert.Equal(new[] { "Kováčová, Jana", "Novák, Peter" }, Hodnoty(a, "Student").OrderBy(x => x));
		foreach (var (ziak, vysledok) in new[] { ("Kováčová, Jana", "Prijatý"), ("Novák, Peter", "Neprijatý") })
		{
			VyberRiadok(a, "Student", ziak);
			GridEXRow r = Mriezka(a).GetRow();
			Assert.Equal("Matematika", r.Cells["PrimacieSkuskyID"].Text);
			Assert.Equal(vysledok, r.Cells["p_Vysledok"].Text);
			Assert.Equal("9.A", r.Cells["TriedaMeno"].Text);
			Assert.NotEqual("", r.Cells["p_KodZiaka"].Text);
		}
		foreach (string prikaz in new[] { "ItemNew", "ItemEdit", "ItemDelete" })
			Assert.False(((BaseItem)a.Form.MC.FindPolozka(prikaz).m_control).Enabled, prikaz);
	}

	/// <summary>Položka Prijímačky medzi študentmi oznámi, kde prijímačky sú, a otvorí ich skupinu v ľavom paneli.</summary>
	[Fact]
	public void PrimackyHelper()
	{
		using var a = AgendaStart.Spusti(false);
		HLPSkupina skupina = a.Form.HLP.FindSkupina("GroupPrimacky");
		Assert.False(skupina.Expanded);
		a.Form.HLP.MainBarSelectItem("ItemPrimackyHelper");
		Assert.Single(a.Hlasenia, h => h.Contains("Prijímacie skúšky boli presunuté do zvláštnej kategórie."));
		Assert.True(skupina.Expanded);
		Assert.True(a.Form.HLP.FindPolozka("ItemPrimackyHelper").Visible);
	}

	/// <summary>Register žiakov ukáže žiakov zadaných v zozname s ich triedou; Nový, Edituj a Zmaž sú tu vypnuté, dvojklik na riadok
	/// otvorí kartu žiaka a register ukáže zmenu.</summary>
	[Fact]
	public void RegisterZiakov()
	{
		using var a = AgendaStart.Spusti(true, registrovany: true);
		TriedaAZiaci(a, "1.A", 1);
		Obrazovka(a, "ItemRegisterZiakov");
		Assert.Equal(new[] { "Kováčová", "Novák" }, Hodnoty(a, "p_priezvisko").OrderBy(x => x));
		Assert.All(Hodnoty(a, "TriedaMeno"), t => Assert.Equal("1.A", t));
		Assert.False(((BaseItem)a.Form.MC.FindPolozka("ItemNew").m_control).Enabled);
		VyberRiadok(a, "p_priezvisko", "Novák");
		Assert.False(((BaseItem)a.Form.MC.FindPolozka("ItemEdit").m_control).Enabled);
		// dvojklik na riadok: cesta programu po zásahu bunky (controlHlavneAgendoveOkno.OnGridDblClick)
		Dialog<frmStudent>(a, () => a.Form.Edit((DataRowView)Mriezka(a).GetRow().DataRow), s => Nastav(s, "editMeno", "Pavol"));
		Assert.Equal(new[] { "Jana", "Pavol" }, Hodnoty(a, "p_meno").OrderBy(x => x));
		Assert.Equal(new[] { "Jana", "Pavol" }, ZDatabazy(a, "Student", "p_meno").OrderBy(x => x));
	}

	/// <summary>Pochvaly a poznámky zadáva učiteľ pri známkach; obrazovka ich ukáže a správcovi Nový oznámi, že ich môže iba prehliadať.</summary>
	[Fact]
	public void Vcelicky()
	{
		using var a = AgendaStart.Spusti(false, registrovany: true);
		Obrazovka(a, "ItemVcelicky");
		Assert.Equal("Vcelicka", a.Form.m_CurrentViewTable);
		Assert.Contains("Text", Mriezka(a).RootTable.Columns.Cast<GridEXColumn>().Where(c => c.Visible).Select(c => c.Caption));
		Prikaz(a, "ItemNew");
		Assert.Single(a.Hlasenia, h => h.StartsWith("MsgHelp ") && h.Contains("Pochvaly/poznámky môže zadávať iba prihlásený učiteľ. Administrátor ich môže iba prehliadať."));
	}

	/// <summary>Napíše známku do bunky mriežky známok (klik na bunku, kláves) a prejde na riadok pod ňou, ako Enter.</summary>
	private static void NapisZnamku(AgendaStart a, int studentID, string stlpec, char znamka)
	{
		KlikniBunku(a, studentID, stlpec);
		DataGrid dg = a.Form.GetDataGridZnamky();
		var c = (DataGridTextBoxColumn)dg.TableStyles[0].GridColumnStyles[stlpec];
		typeof(Control).GetMethod("OnKeyPress", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(c.TextBox, new object[] { new KeyPressEventArgs(znamka) });
		c.TextBox.Text = znamka.ToString();
		dg.CurrentCell = new DataGridCell(dg.CurrentCell.RowNumber + 1, dg.CurrentCell.ColumnNumber);
	}

	/// <summary>Predmet triedy (Nastaviť predmety na obrazovke známok), známky dvom žiakom napísané do mriežky a Uložiť:
	/// známky na vysvedčení 1. polroka sú v databáze a mriežka ich po znovuotvorení ukáže.</summary>
	[Fact]
	public void Znamky()
	{
		using var a = AgendaStart.Spusti(true, registrovany: true);
		Obrazovka(a, "ItemPredmety");
		Dialog<frmPredmet>(a, "ItemNew", d => { Nastav(d, "editNazov", "Matematika"); Nastav(d, "editSkratka", "MAT"); });
		TriedaAZiaci(a, "1.A", 1);
		Obrazovka(a, "ItemZnamky");
		// Nastaviť predmety: v zozname predmetov triedy Nový, rozbaliť zoznam predmetov, predmet MAT, OK a OK
		System.Drawing.Font pismo = null, pismoZoznamu = null;
		int vyska = 0, miesto = 0;
		a.Odpovedz = f =>
		{
			if (f.Tag != null) return true;
			if (f is TriedaPredmetEdit e)
			{
				var mc = Pole<MultiColumnCombo>(e, "comboPredmetName");
				mc.DroppedDown = true;
				Application.DoEvents();
				var zoznam = mc.DropDownList.Controls.OfType<DataGridView>().Single();
				(pismo, pismoZoznamu, miesto) = (mc.Font, zoznam.Font, zoznam.ClientSize.Height);
				vyska = zoznam.ColumnHeadersHeight + zoznam.Rows.Cast<DataGridViewRow>().Sum(r => r.Height);
				mc.DroppedDown = false;
				Nastav(e, "comboPredmetName", "MAT");
				e.BeginInvoke((Action)(() => Pole<Button>(e, "btnOK").PerformClick()));
			}
			else if (f is TriedaPredmety t)
				t.BeginInvoke((Action)(() => { Pole<Button>(t, "btnNew").PerformClick(); Pole<Button>(t, "btnOK").PerformClick(); }));
			else
				return false;
			f.Tag = "vyplnene";
			return true;
		};
		a.Form.HAO.m_controlZnamkyVysvedcenieDetail.btnZnamkyNastavitPredmety.PerformClick();
		a.Odpovedz = null;
		// rozbalený zoznam píše písmom dialógu a jeho hlavička aj riadky sa zmestia do neho
		Assert.Equal(pismo, pismoZoznamu);
		Assert.True(vyska <= miesto, vyska + " > " + miesto);

		// stĺpec predmetu na vysvedčení 1. polroka: PredmetID_1
		string stlpec = Assert.Single(a.Form.GetDataGridZnamky().TableStyles[0].GridColumnStyles.Cast<DataGridColumnStyle>(), c => c.HeaderText == "MAT").MappingName;
		int mat = int.Parse(stlpec.Split('_')[0]);
		DataRowView[] riadky = RiadkyZnamky(a);
		int jana = (int)riadky[0]["StudentID"], peter = (int)riadky[1]["StudentID"];
		NapisZnamku(a, jana, stlpec, '1');
		NapisZnamku(a, peter, stlpec, '3');
		Assert.Equal(new[] { "1", "3" }, RiadkyZnamky(a).Where(r => (int)r["StudentID"] > 0).Select(r => r[stlpec].ToString()));
		a.Form.HAO.Controls.Find("buttonSaveZnamky", true).Cast<Button>().First().PerformClick();

		var ds = new MainDataSet();
		Assert.True(a.Form.m_DataManag.FillSimple("Znamky", ds));
		Assert.Equal(new[] { jana + ":1", peter + ":3" }, ds.Znamky.Select("PredmetID=" + mat, "StudentID").Select(r => r["StudentID"] + ":" + r["V1"]));
		Obrazovka(a, "ItemZoznam");
		Obrazovka(a, "ItemZnamky");
		Assert.Equal(new[] { "1", "3" }, RiadkyZnamky(a).Where(r => (int)r["StudentID"] > 0).Select(r => r[stlpec].ToString()));
	}

	/// <summary>Súborový dialóg (Uložiť, Otvoriť): meno súboru a jeho tlačidlo, ako ich zadá používateľ.</summary>
	private static bool Subor(Form f, string cesta)
	{
		if (f.GetType().Name != "DialogForm") return false;
		Vsetky(f).OfType<ComboBox>().First(c => c.Text.EndsWith(".azd") || c.Text == "").Text = cesta;
		Button b = Vsetky(f).OfType<Button>().First(x => x.Text.Replace("&", "") == "Save" || x.Text.Replace("&", "") == "Open");
		f.BeginInvoke((Action)(() => b.PerformClick()));
		return true;
	}

	/// <summary>Riadky obrazovky ľavého panela: text buniek v daných stĺpcoch, oddelený "|".</summary>
	private static string[] Riadky(AgendaStart a, string polozka, params string[] stlpce)
	{
		Obrazovka(a, polozka);
		var g = Mriezka(a);
		return Enumerable.Range(0, g.RowCount).Select(i => g.GetRow(i)).Where(r => r.RowType == RowType.Record)
			.Select(r => string.Join("|", stlpce.Select(c => r.Cells[c].Text))).OrderBy(x => x).ToArray();
	}

	/// <summary>Škola zadá heslo pre zriaďovateľa (Všeobecné údaje školy) a ľavý panel ukáže skupinu Čo vidí zriaďovateľ;
	/// Registre pre zriaďovateľa zapíšu súbor a jej obrazovky ukážu údaje vypočítané zo záznamov školy (krúžky, bydlisko, odbory
	/// po ročníkoch, učebne, zamestnanci, učebné plány, žiaci, registre); Naša škola bez identifikátora školy oznámi, že treba odoslať údaje.
	/// Zriaďovateľ načíta súbor (Súbor zo školy...) s heslom školy a Naše školy ukážu školu s počtami žiakov, chlapcov a dievčat.</summary>
	[Fact]
	public void CoVidiZriadovatel()
	{
		string subor = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "zriad-" + Guid.NewGuid().ToString("N") + ".azd");
		try
		{
			using (var a = AgendaStart.Spusti(true, registrovany: true))
			{
				Obrazovka(a, "ItemOdbor");
				Dialog<frmOdbor>(a, "ItemNew", d => { Nastav(d, "editNazov", "gymnázium"); Nastav(d, "editKod", "7902J00"); });
				Obrazovka(a, "ItemTriedyZoznam");
				string plan = null;
				Dialog<frmTrieda>(a, "ItemNew", t =>
				{
					Nastav(t, "editMeno", "1.A"); Nastav(t, "editCislo", "1A"); Nastav(t, "editRocnik", "1"); Nastav(t, "comboOdbor", "7902J00");
					var c = Pole<ComboBox>(t, "comboUcebnyPlan");
					c.SelectedItem = c.Items.Cast<UcebnyPlan>().First(u => u.Selectable);
					plan = c.SelectedItem.ToString();
				});
				Obrazovka(a, "ItemZoznam");
				// rodné číslo dá dátum narodenia a pohlavie, bydlisko je na záložke Kontakt
				void Ziak(string meno, string priezvisko, string rc, string mesto) => Dialog<frmStudent>(a, "ItemNew", s =>
				{
					Nastav(s, "editMeno", meno); Nastav(s, "editPriezvisko", priezvisko); Nastav(s, "comboTrieda", "1.A"); Nastav(s, "editRodneCislo", rc);
					s.TrySelectTab("tabKontakt");
					Nastav(s, "editMesto", mesto);
				});
				Ziak("Jana", "Kováčová", "0858150106", "Košice");
				Ziak("Peter", "Novák", "0803100111", "Prešov");
				Obrazovka(a, "ItemKruzok");
				Dialog<frmKruzok>(a, "ItemNew", k => Nastav(k, "editMeno", "Futbal"));
				Dialog<frmKruzok>(a, "ItemNew", k => Nastav(k, "editMeno", "Šach"));
				Obrazovka(a, "ItemKruzokStudent");
				var kruzky = ((ComboBoxItem)a.Form.MC.comboKruzkyFilter.m_control).ComboBoxEx;
				kruzky.SelectedIndex = kruzky.Items.Cast<object>().ToList().FindIndex(o => o.ToString() == "Futbal");
				Dialog<frmKruzokStudent>(a, "ItemNew", k => Nastav(k, "ComboStudent", "Kováčová"));
				Obrazovka(a, "ItemUcebna");
				Dialog<frmUcebna>(a, "ItemNew", d => { Nastav(d, "editNazov", "U1"); Nastav(d, "editKapacita", "30"); Nastav(d, "editVelkostM2", "50"); });
				Obrazovka(a, "ItemOtherUcitelia");
				Dialog<frmUcitel>(a, "ItemNew", d =>
				{
					Nastav(d, "editMeno", "Anna"); Nastav(d, "editPriezvisko", "Horváthová"); Nastav(d, "editSkratka", "HO");
					Nastav(d, "comboZamestnanecTyp", "učiteľ"); Nastav(d, "comboPlatovaTrieda", "11");
				});

				// bez hesla sa program pred zapísaním súboru opýta (odpoveď Nie: súbor sa nezapíše)
				a.Hlasenia.Clear();
				Prikaz(a, "ExportZriadovatelData");
				Assert.Contains(a.Hlasenia, h => h.Contains("Zatiaľ nemáte nastavené heslo pre zriaďovateľa."));
				Assert.DoesNotContain(a.Hlasenia, h => h.StartsWith("DialogForm "));
				Dialog<Vseobecne>(a, "VseobecneUdaje", v =>
				{
					TextBox[] polia = Vsetky(v).OfType<TextBox>().ToArray();
					polia[0].Text = "Gymnázium Vzorová";
					polia[polia.Length - 1].Text = "tajne";
				});
				HLPSkupina skupina = a.Form.HLP.FindSkupina("GroupZriadovatel");
				Assert.True(skupina.Visible);
				Assert.Equal("Čo vidí zriaďovateľ", skupina.Text);
				Assert.Equal("Naša škola", a.Form.HLP.FindPolozka("ItemZriadSkola").Text);
				Assert.All(new[] { "ItemZriadOdbor", "ItemZriadKruzok", "ItemZriadUcebna", "ItemZriadUcitel", "ItemZriadStudent", "ItemZriadObec",
					"ItemZriadUcebnyPlan", "ItemZriadRegister", "ItemZriadRegisterUcitelov" }, k => Assert.True(a.Form.HLP.FindPolozka(k).Visible, k));

				a.Odpovedz = f => Subor(f, subor);
				Prikaz(a, "ExportZriadovatelData");
				a.Odpovedz = null;
				Assert.True(System.IO.File.Exists(subor));
				Assert.Contains(a.Hlasenia, h => h.Contains("Súbor s údajmi pre zriaďovateľa bol pripravený a uložený: " + subor));

				Assert.Equal(new[] { "Futbal|1", "Šach|0" }, Riadky(a, "ItemZriadKruzok", "p_meno", "p_pocet"));
				Assert.Equal(new[] { "Košice|1", "Prešov|1" }, Riadky(a, "ItemZriadObec", "p_obec", "p_pocet_ziakov"));
				Assert.Equal(new[] { "7902J00|gymnázium|2|2|0" }, Riadky(a, "ItemZriadOdbor", "p_kod", "p_nazov", "p_pocet", "p_rocnik1", "p_rocnik2"));
				Assert.Equal(new[] { "U1|30|50" }, Riadky(a, "ItemZriadUcebna", "p_nazov", "p_kapacita", "p_velkost_m2"));
				Assert.Equal(new[] { "učiteľ|11" }, Riadky(a, "ItemZriadUcitel", "p_typ_zamestnanca", "p_platova_trieda"));
				Assert.Equal(new[] { plan + "|1|2" }, Riadky(a, "ItemZriadUcebnyPlan", "p_ucebny_plan_text", "p_pocet_tried", "p_pocet_ziakov"));
				Assert.Equal(new[] { "Kováčová|Jana|1", "Novák|Peter|1" }, Riadky(a, "ItemZriadStudent", "p_priezvisko", "p_meno", "p_rocnik"));
				Assert.Equal(new[] { "Kováčová|Košice|1.A|7902J00 gymnázium", "Novák|Prešov|1.A|7902J00 gymnázium" },
					Riadky(a, "ItemZriadRegister", "p_priezvisko", "p_domov_mesto", "TriedaMeno", "KompletOdborText"));
				Assert.Equal(new[] { "Horváthová|11" }, Riadky(a, "ItemZriadRegisterUcitelov", "p_priezvisko", "p_platova_trieda"));
				a.Hlasenia.Clear();
				Assert.False(a.Form.HLP.MainBarSelectItem("ItemZriadSkola"));
				Assert.Single(a.Hlasenia, h => h.Contains("musíte najskôr odoslať údaje"));
			}

			// zriaďovateľ: prvé spustenie vo verzii pre zriaďovateľa, súbor zo školy s jej heslom
			using (var z = new AgendaStart())
			{
				z.Odpovedz = f =>
				{
					if (!(f is frmChooseTyp typ)) return false;
					((DevComponents.DotNetBar.ButtonX)Pole<Control>(typ, "btnAgendaZriadovatel")).PerformClick();
					typ.radioButtonZriadovatelStatny.Checked = true;
					typ.DialogResult = DialogResult.OK;
					return true;
				};
				z.Ukaz(1500);
				Assert.Equal("8", z.Form.m_DataManag.GetSchoolType());
				z.Odpovedz = f =>
				{
					if (Subor(f, subor)) return true;
					if (!(f is InputBox heslo) || heslo.Tag != null) return false;
					heslo.Tag = "zadane";
					Pole<TextBox>(heslo, "editText").Text = "tajne";
					heslo.BeginInvoke((Action)(() => Pole<Button>(heslo, "btnOK").PerformClick()));
					return true;
				};
				Prikaz(z, "ImportZriadovatelDataNastroje");
				z.Odpovedz = null;
				Assert.Contains(z.Hlasenia, h => h.Contains("Aktualizácia úspešne prebehla."));
				Assert.Equal("Naše školy", z.Form.HLP.FindPolozka("ItemZriadSkola").Text);
				Assert.Equal(new[] { "Gymnázium Vzorová|2|1|1" }, Riadky(z, "ItemZriadSkola", "p_nazov", "p_pocet_ziakov", "p_pocet_chlapcov", "p_pocet_dievcat"));
				Assert.Equal(new[] { "Futbal|1", "Šach|0" }, Riadky(z, "ItemZriadKruzok", "p_meno", "p_pocet"));
			}
		}
		finally
		{
			System.IO.File.Delete(subor);
		}
	}
}
