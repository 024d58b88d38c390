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

namespace Agenda.Tests;

/// <summary>
/// Obrazovky ľavého panela B42–B85 (prijímačky, pomocné zoznamy, triedy, žiaci, známky, čo vidí zriaďovateľ):
/// záznamy zadané dialógmi programu (Nový, Edituj, Zmaž na ribbone) ukáže hlavná mriežka a sú v databáze.
/// </summary>
public class ObrazovkyZoznamyTests : IDisposable
{
	// ako Main (MainForm.2.cs): výnimka v udalosti okna program neukončí
	private static readonly System.Threading.ThreadExceptionEventHandler s_vynimka = (s, e) => Console.WriteLine(e.Exception);

	public ObrazovkyZoznamyTests() => Application.ThreadException += s_vynimka;

	public void Dispose() => Application.ThreadException -= s_vynimka;

	private static GridEX Mriezka(AgendaStart a) => a.Form.GetMainGrid();

	private static void Obrazovka(AgendaStart a, string polozka) => Assert.True(a.Form.HLP.MainBarSelectItem(polozka), polozka);

	private static void Prikaz(AgendaStart a, string polozka) => ((BaseItem)a.Form.MC.FindPolozka(polozka).m_control).RaiseClick();

	/// <summary>Ukázaný ovládací prvok okna s daným menom (inak pole okna s tým menom).</summary>
	private static T Pole<T>(Control okno, string meno) where T : class
		=> okno.Controls.Find(meno, true).Where(c => c.Visible).OfType<T>().FirstOrDefault()
			?? (T)okno.GetType().GetField(meno, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).GetValue(okno);

	/// <summary>Čo urobí používateľ v poli: napíše text (zaškrtne, vyberie riadok rozbaľovacieho zoznamu s textom) a pole opustí.</summary>
	private static void Nastav(Control okno, string pole, object hodnota)
	{
		Control c = Pole<Control>(okno, pole);
		switch (c)
		{
			case CheckBox cb: cb.Checked = (bool)hodnota; break;
			case RadioButton rb: rb.Checked = (bool)hodnota; break;
			case NumericUpDown nu: nu.Value = decimal.Parse((string)hodnota); break;
			case ComboBox co:
				co.SelectedIndex = Enumerable.Range(0, co.Items.Count).First(i => co.GetItemText(co.Items[i]).Contains((string)hodnota));
				break;
			case MultiColumnCombo mc:
				{
					int n = mc.DropDownList.RowCount, najdeny = -1;
					for (int i = 0; i < n && najdeny < 0; i++)
					{
						mc.SelectedIndex = i;
						if (mc.Text.Contains((string)hodnota)) najdeny = i;
					}
					Assert.True(najdeny >= 0, pole + ": " + hodnota);
					mc.SelectedIndex = najdeny;
					break;
				}
			default: c.Text = (string)hodnota; break;
		}
		var bf = BindingFlags.Instance | BindingFlags.NonPublic;
		typeof(Control).GetMethod("OnLeave", bf).Invoke(c, new object[] { EventArgs.Empty });
		typeof(Control).GetMethod("OnValidating", bf).Invoke(c, new object[] { new System.ComponentModel.CancelEventArgs() });
		typeof(Control).GetMethod("OnValidated", bf).Invoke(c, new object[] { EventArgs.Empty });
		foreach (Binding b in c.DataBindings) b.WriteValue();
	}

	/// <summary>Klik otvorí dialóg T: vyplní ho raz a klikne jeho tlačidlo; otázky programu potvrdí (Áno), jeho oznamy zavrie.</summary>
	private static void Dialog<T>(AgendaStart a, Action klik, Action<T> vypln, string tlacidlo = "btnOK") where T : Form
	{
		bool vyplneny = false;
		a.Odpovedz = f =>
		{
			if (f.GetType().Name == "MessageBoxForm")
			{
				// MessageBox pod Mono kreslí text sám: hlásenie sa zapíše s ním
				a.Hlasenia.Add("MessageBox " + f.Text + ": " + f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(f));
				return false;
			}
			if (f is agenda2.evberaMessageBox)
			{
				var b = f.Controls.OfType<Button>().FirstOrDefault(x => x.Text == "Áno") ?? f.Controls.OfType<Button>().First();
				b.PerformClick();
				return true;
			}
			if (f is T d && !vyplneny)
			{
				vyplneny = true;
				vypln(d);
				// klik až po návrate strážcu: otázky, ktoré tlačidlo otvorí, vybaví jeho ďalší tik
				d.BeginInvoke((Action)(() => Pole<Button>(d, tlacidlo).PerformClick()));
				return true;
			}
			return false;
		};
		try
		{
			klik();
		}
		finally
		{
			a.Odpovedz = null;
		}
	}

	private static void Dialog<T>(AgendaStart a, string prikaz, Action<T> vypln) where T : Form
		=> Dialog(a, () => Prikaz(a, prikaz), vypln);

	/// <summary>Riadok hlavnej mriežky, ktorý používateľ vyberie (klik na riadok so zadaným textom v stĺpci).</summary>
	private static void VyberRiadok(AgendaStart a, string stlpec, string text)
	{
		var g = Mriezka(a);
		int n = Enumerable.Range(0, g.RowCount).First(i => g.GetRow(i).RowType == RowType.Record && Convert.ToString(g.GetRow(i).Cells[stlpec].Value) == text);
		g.Row = n;
		g.SelectedItems.Clear();
		g.SelectedItems.Add(n);
	}

	private static string[] Hodnoty(AgendaStart a, string stlpec)
	{
		var g = Mriezka(a);
		return Enumerable.Range(0, g.RowCount).Select(i => g.GetRow(i)).Where(r => r.RowType == RowType.Record)
			.Select(r => Convert.ToString(r.Cells[stlpec].Value)).ToArray();
	}

	private static object Sql(AgendaStart a, string prikaz)
	{
		var conn = a.Form.m_db.mainDBConnection;
		bool otvorene = conn.State == ConnectionState.Open;
		if (!otvorene) conn.Open();
		try
		{
			using var cmd = conn.CreateCommand();
			cmd.CommandText = prikaz;
			return cmd.ExecuteScalar();
		}
		finally
		{
			if (!otvorene) conn.Close();
		}
	}

	/// <summary>Hodnoty stĺpca tabuľky, ako ich program načíta z databázy (do nového DataSetu, mimo jeho vyrovnávacej pamäte).</summary>
	private static string[] ZDatabazy(AgendaStart a, string tabulka, string stlpec)
	{
		var ds = new MainDataSet();
		Assert.True(a.Form.m_DataManag.FillSimple(tabulka, ds));
		return ds.Tables[tabulka].Rows.Cast<DataRow>().Select(r => Convert.ToString(r[stlpec])).ToArray();
	}

	private static void Zmaz(AgendaStart a, string stlpec, string text)
	{
		VyberRiadok(a, stlpec, text);
		Dialog<agenda2.evberaMessageBox>(a, "ItemDelete", d => { });
	}

	/// <summary>B42, B45, B51, B54, B56, B58, B60, B64, B67: dva záznamy dialógom Nový (a raz s prázdnym povinným poľom, ktoré dialóg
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
		using var a = AgendaStart.Spusti();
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

	/// <summary>Trieda a dvaja žiaci v nej, cez dialógy programu (Triedy, Zoznam: Nový).</summary>
	private static void TriedaAZiaci(AgendaStart a, string trieda, int rocnik)
	{
		Obrazovka(a, "ItemTriedyZoznam");
		Dialog<frmTrieda>(a, "ItemNew", t => { Nastav(t, "editMeno", trieda); Nastav(t, "editCislo", trieda.Replace(".", "")); Nastav(t, "editRocnik", rocnik.ToString()); });
		Obrazovka(a, "ItemZoznam");
		Dialog<frmStudent>(a, "ItemNew", s => { Nastav(s, "editMeno", "Jana"); Nastav(s, "editPriezvisko", "Kováčová"); Nastav(s, "comboTrieda", trieda); });
		Dialog<frmStudent>(a, "ItemNew", s => { Nastav(s, "editMeno", "Peter"); Nastav(s, "editPriezvisko", "Novák"); Nastav(s, "comboTrieda", trieda); });
	}

	/// <summary>B57, B70: triedy a žiaci v nich dialógmi Nový (bez názvu triedy, bez mena žiaka dialóg odmietne), Edituj a Zmaž;
	/// zoznam žiakov ukáže triedu žiaka jej menom.</summary>
	[Fact]
	public void TriedyAZiaci()
	{
		using var a = AgendaStart.Spusti();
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
		Assert.Single(a.Hlasenia, h => h.Contains("Meno a priezvisko sú povinné údaje."));
		Assert.Equal(new[] { "Kováčová", "Novák" }, Hodnoty(a, "p_priezvisko").OrderBy(x => x));
		VyberRiadok(a, "p_priezvisko", "Novák");
		Assert.Equal("2.C", Convert.ToString(Mriezka(a).GetRow().Cells["TriedaMeno"].Value));
		Dialog<frmStudent>(a, "ItemEdit", s => Nastav(s, "editMeno", "Pavol"));
		Zmaz(a, "p_priezvisko", "Kováčová");

		Obrazovka(a, "ItemTriedyZoznam");
		Zmaz(a, "Meno", "1.A");
		Assert.Equal(new[] { "2.C" }, Hodnoty(a, "Meno"));
		Assert.Equal(new[] { "2.C" }, ZDatabazy(a, "Trieda", "Meno"));
		Obrazovka(a, "ItemZoznam");
		Assert.Equal(new[] { "Novák" }, Hodnoty(a, "p_priezvisko"));
		Assert.Equal(new[] { "Pavol" }, ZDatabazy(a, "Student", "p_meno"));
	}

	/// <summary>B59: učebné osnovy dvoch predmetov (bez predmetu dialóg odmietne), ročník zmenený dialógom Edituj, jedny zmazané.</summary>
	[Fact]
	public void UcebneOsnovy()
	{
		using var a = AgendaStart.Spusti(true, registrovany: true);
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

	/// <summary>B65: vyšetrenia dvoch žiakov (bez druhu vyšetrenia dialóg odmietne), mriežka ukáže meno žiaka; úprava a zmazanie.</summary>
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

	/// <summary>B43: uchádzači zadaní dialógom Nový (externí žiaci, ktorí sa zúčastňujú prijímačiek) v prehľade prijímačiek a v databáze,
	/// úprava dialógom Edituj na riadku uchádzača; zmazanie tu program odmietne.</summary>
	[Fact]
	public void Primacky()
	{
		using var a = AgendaStart.Spusti(true, registrovany: true);
		Obrazovka(a, "ItemPrimacieSkusky");
		Dialog<frmPrimacieSkusky>(a, "ItemNew", d => { Nastav(d, "editNazov", "Matematika"); Nastav(d, "editPrimacky1", "Test"); });
		Obrazovka(a, "ItemPrimacky");
		Dialog<frmStudent>(a, "ItemNew", s => { Nastav(s, "editMeno", "Jana"); Nastav(s, "editPriezvisko", "Kováčová"); });
		Dialog<frmStudent>(a, "ItemNew", s => { Nastav(s, "editMeno", "Peter"); Nastav(s, "editPriezvisko", "Novák"); });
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
}
