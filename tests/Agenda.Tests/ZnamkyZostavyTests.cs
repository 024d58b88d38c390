using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using agenda2;
using DevComponents.DotNetBar;
using Xunit;
using static Agenda.Tests.DataSuboryTests;

namespace Agenda.Tests;

/// <summary>
/// Známky a ich príkazy na bunke, ktorú používateľ zvolí, a nová zostava sprievodcom
/// s ukážkou jej údajov. Trieda, žiaci, predmet a predmety triedy sú zadané cez dialógy programu.
/// Štart za kontrolou registrácie (príkazy známok a zostavy sú plnej verzie) s ukázaným oknom: mriežka známok mení aktuálnu
/// bunku, len keď má handle.
/// </summary>
public class ZnamkyZostavyTests
{
	/// <summary>Klik, ktorý otvorí okná programu: každé okno kroku (typ, vyplnenie) sa vybaví raz, keď je navrchu;
	/// otázky programu (evberaMessageBox) potvrdí, jeho oznamy zavrie. Okno navrchu po všetkých krokoch strážca zavrie.</summary>
	private static void Okna(AgendaStart a, Action klik, params (Type typ, Action<Form> vybav)[] kroky)
	{
		int krok = 0;
		OdpovedajPocas(a, klik, f =>
		{
			if (f != Application.OpenForms.Cast<Form>().Last(x => x.Visible)) return true;
			if (Potvrd(f)) return true;
			if (krok < kroky.Length && kroky[krok].typ.IsInstanceOfType(f))
			{
				kroky[krok++].vybav(f);
				return true;
			}
			return false;
		});
		Assert.Equal(kroky.Length, krok);
	}

	private static (Type, Action<Form>) Krok<T>(Action<T> vybav) where T : Form => (typeof(T), f => vybav((T)f));

	/// <summary>Trieda 1.A, predmet Matematika, žiaci Jana Kováčová a Peter Novák a Matematika medzi predmetmi triedy
	/// (Nastaviť predmety na obrazovke Známky); ostane ukázaná obrazovka Známky.</summary>
	private static void TriedaZiaciPredmet(AgendaStart a)
	{
		Obrazovka(a, "ItemTriedyZoznam");
		Okna(a, () => Prikaz(a, "ItemNew"), Krok<frmTrieda>(t => { Nastav(t, "editMeno", "1.A"); Nastav(t, "editCislo", "1A"); Nastav(t, "editRocnik", "1"); Klikni(t, "OK"); }));
		Obrazovka(a, "ItemPredmety");
		Okna(a, () => Prikaz(a, "ItemNew"), Krok<frmPredmet>(p => { Nastav(p, "editNazov", "Matematika"); Nastav(p, "editSkratka", "MAT"); Klikni(p, "OK"); }));
		Obrazovka(a, "ItemZoznam");
		foreach (var (meno, priezvisko, cislo) in new[] { ("Jana", "Kováčová", "1"), ("Peter", "Novák", "2") })
			Okna(a, () => Prikaz(a, "ItemNew"), Krok<frmStudent>(s =>
			{
				Nastav(s, "editMeno", meno); Nastav(s, "editPriezvisko", priezvisko); Nastav(s, "editCislo", cislo); Nastav(s, "comboTrieda", "1.A");
				Klikni(s, "OK");
			}));
		Obrazovka(a, "ItemZnamky");
		Okna(a, () => Pole<Button>(a.Form, "btnZnamkyNastavitPredmety").PerformClick(),
			Krok<TriedaPredmety>(t => Klikni(t, "Pridaj predmet")),
			Krok<TriedaPredmetEdit>(e => { Nastav(e, "comboPredmetName", "MAT"); Klikni(e, "OK"); }),
			Krok<TriedaPredmety>(t => Klikni(t, "OK")));
		Assert.Equal(new[] { "Kováčová, Jana", "Novák, Peter" }, Riadky(a).Where(r => (int)r["StudentID"] > 0).Select(r => r["StudentName"].ToString()));
	}

	private static DataGrid Mriezka(AgendaStart a) => a.Form.GetDataGridZnamky();

	private static List<DataRowView> Riadky(AgendaStart a)
	{
		var g = Mriezka(a);
		return ((CurrencyManager)a.Form.BindingContext[g.DataSource, g.DataMember]).List.Cast<DataRowView>().ToList();
	}

	/// <summary>Bunka žiaka v stĺpci predmetu so skratkou, ktorú používateľ zvolí (klik na ňu); mriežka ju musí prijať.</summary>
	private static DataGridCell Zvol(AgendaStart a, string ziak, string stlpec)
	{
		var g = Mriezka(a);
		var styly = g.TableStyles[0].GridColumnStyles;
		int c = Enumerable.Range(0, styly.Count).First(i => styly[i].HeaderText == stlpec);
		int r = Riadky(a).FindIndex(x => x["StudentName"].ToString() == ziak);
		var bunka = new DataGridCell(r, c);
		g.CurrentCell = bunka;
		Assert.Equal(bunka, g.CurrentCell);
		return bunka;
	}

	/// <summary>Používateľ napíše do zvolenej bunky známku a prejde na ďalšiu bunku (mriežka ju zapíše do riadku).</summary>
	private static void Napis(AgendaStart a, string ziak, string znamka, string dalsi)
	{
		var bunka = Zvol(a, ziak, "MAT");
		var stlpec = (DataGridTextBoxColumn)Mriezka(a).TableStyles[0].GridColumnStyles[bunka.ColumnNumber];
		TextBox pole = stlpec.TextBox;
		Assert.True(pole.Visible);
		foreach (char z in znamka)
		{
			// stlačenie klávesu: obsluhy programu (HandleKeyPress) ho posúdia, neodmietnutý znak sa pripíše
			var k = new KeyPressEventArgs(z);
			typeof(Control).GetMethod("OnKeyPress", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(pole, new object[] { k });
			if (!k.Handled) pole.Text += z;
		}
		Zvol(a, dalsi, "MAT");
		Assert.Equal(znamka, Mriezka(a)[bunka.RowNumber, bunka.ColumnNumber].ToString());
	}

	private static void Uloz(AgendaStart a) => Pole<Button>(a.Form, "buttonSaveZnamky").PerformClick();

	/// <summary>Riadky tabuľky databázy (SELECT bez parametrov), hodnoty stĺpcov oddelené '|'.</summary>
	private static List<string> Sql(AgendaStart a, string prikaz)
		=> DataSuboryTests.Sql(a, prikaz).Rows.Cast<DataRow>().Select(r => string.Join("|", r.ItemArray.Select(v => Convert.ToString(v)))).ToList();

	private static int StudentID(AgendaStart a, string ziak) => (int)Riadky(a).First(x => x["StudentName"].ToString() == ziak)["StudentID"];

	private static int Matematika(AgendaStart a) => a.Form.GetDataSet().Predmet.Cast<MainDataSet.PredmetRow>().First(p => p.PredmetID != 1).PredmetID;

	/// <summary>Hodnota zvolenej bunky (Jana, Matematika 2) sa zadá prázdnym bunkám jej stĺpca a uloží sa.</summary>
	[Fact]
	public void VsetkymRovnakaHodnotaZoZvolenejBunky()
	{
		using var a = Spusti();
		TriedaZiaciPredmet(a);
		Napis(a, "Kováčová, Jana", "2", "Novák, Peter");
		Zvol(a, "Kováčová, Jana", "MAT");
		Prikaz(a, "CmdAutomatickyStlpec");
		Assert.Contains(a.Hlasenia, h => h.Contains("Hodnota 2 bola zadaná. Počet zmien: 1"));
		Uloz(a);
		int p = Matematika(a);
		Assert.Equal(new[] { StudentID(a, "Kováčová, Jana") + "|2", StudentID(a, "Novák, Peter") + "|2" },
			Sql(a, "SELECT StudentID, V1 FROM Znamky WHERE PredmetID=" + p + " ORDER BY StudentID"));
	}

	/// <summary>Komisionálna skúška k známke 5 zvolenej bunky (Peter, Matematika) sa uloží s údajmi dialógu.</summary>
	[Fact]
	public void KomisionalnaSkuskaZvolenejZnamky()
	{
		using var a = Spusti();
		TriedaZiaciPredmet(a);
		Napis(a, "Novák, Peter", "5", "Kováčová, Jana");
		Uloz(a);
		Zvol(a, "Novák, Peter", "MAT");
		Okna(a, () => Prikaz(a, "CmdZnamkyKomisionalnaSkuska"), Krok<frmKomisionalnaSkuska>(k =>
		{
			Nastav(k, "editDovod", "opravná skúška"); Nastav(k, "editPisomna", "2"); Nastav(k, "editUstna", "3"); Nastav(k, "editCelkoveHodnotenie", "3");
			Klikni(k, "OK");
		}));
		Assert.Equal(new[] { StudentID(a, "Novák, Peter") + "|" + Matematika(a) + "|1|opravná skúška|2|3|3" },
			Sql(a, "SELECT StudentID, PredmetID, polrok, p_dovod, p_pisomna, p_ustna, p_hodnotenie FROM KomisionalnaSkuska"));
	}

	/// <summary>Skúška z jednotlivého predmetu k zvolenej bunke (Peter, Matematika) sa uloží do vlastnosti žiaka s dátumom dialógu.</summary>
	[Fact]
	public void SkuskaJednotlivyPredmetZvolenejZnamky()
	{
		using var a = Spusti();
		TriedaZiaciPredmet(a);
		Napis(a, "Novák, Peter", "3", "Kováčová, Jana");
		Uloz(a);
		Zvol(a, "Novák, Peter", "MAT");
		Okna(a, () => Prikaz(a, "CmdZnamkySkuskaJednotlivyPredmet"), Krok<frmStudentSkuskaJednotlivyPredmet>(d =>
		{
			Assert.Contains("Novák", Pole<Label>(d, "labelPopis").Text);
			Nastav(d, "datumSkusky", new DateTime(2027, 1, 20));
			Klikni(d, "OK");
		}));
		Assert.Equal(new[] { StudentID(a, "Novák, Peter") + "|JednotlivyPredmet|" + Matematika(a) + ";1;2027-01-20" },
			Sql(a, "SELECT StudentID, Property, data FROM StudentProperty"));
	}

	/// <summary>V pohľade 2. polroku s oboma polrokmi sa známky stĺpca zvolenej bunky skopírujú z 1. polroka a uložia.</summary>
	[Fact]
	public void KopirovanieZnamokStlpcaZvolenejBunky()
	{
		using var a = Spusti();
		TriedaZiaciPredmet(a);
		Napis(a, "Kováčová, Jana", "1", "Novák, Peter");
		Napis(a, "Novák, Peter", "4", "Kováčová, Jana");
		Uloz(a);
		Pole<CheckBox>(a.Form, "checkVysvedcenieOpacneUvadzat").Checked = true;
		var pohlady = (ComboBoxItem)a.Form.MC.FindPolozka("comboPohlady").m_control;
		pohlady.SelectedIndex = 1;
		Assert.Equal(2, ZnamkyDataGrid.KtoryJePolrok(a.Form.m_ZnamkyDG.SelectedObdobie));
		Zvol(a, "Novák, Peter", "MAT");
		Prikaz(a, "CmdKopirovanieZnamok");
		Assert.Contains(a.Hlasenia, h => h.Contains("Známky boli skopírované. Počet zmien: 2"));
		Uloz(a);
		Assert.Equal(new[] { "1|1", "4|4" }, Sql(a, "SELECT V1, V2 FROM Znamky WHERE PredmetID=" + Matematika(a) + " ORDER BY V1"));
	}

	/// <summary>Nová zostava (Tlač) sa vytvorí sprievodcom (tabuľka Študent, vybrané vlastnosti), uloží sa do súboru zostáv
	/// a ukážka ukáže údaje zadaných žiakov.</summary>
	[Fact]
	public void NovaZostavaSprievodcomSUkazkouUdajov()
	{
		using var a = Spusti();
		Obrazovka(a, "ItemTriedyZoznam");
		Okna(a, () => Prikaz(a, "ItemNew"), Krok<frmTrieda>(t => { Nastav(t, "editMeno", "1.A"); Nastav(t, "editCislo", "1A"); Nastav(t, "editRocnik", "1"); Klikni(t, "OK"); }));
		Obrazovka(a, "ItemZoznam");
		foreach (var (meno, priezvisko) in new[] { ("Jana", "Kováčová"), ("Peter", "Novák") })
			Okna(a, () => Prikaz(a, "ItemNew"), Krok<frmStudent>(s =>
			{
				Nastav(s, "editMeno", meno); Nastav(s, "editPriezvisko", priezvisko); Nastav(s, "comboTrieda", "1.A");
				Klikni(s, "OK");
			}));
		string adresarZostav = Path.Combine(a.Dir, "reports");
		var zostavy = Directory.GetFiles(adresarZostav, "*", SearchOption.AllDirectories).ToList();
		DateTime otvorena = DateTime.MaxValue;
		TimeSpan sprievodca = TimeSpan.Zero;
		List<string[]> ukazka = null;
		Okna(a, () => Prikaz(a, "Tlac"),
			Krok<frmChooseReport>(c => Klikni(c, "Nová zostava")),
			Krok<frmEditReport>(e => { Nastav(e, "editNazov", "Zoznam žiakov"); otvorena = DateTime.Now; Klikni(e, "OK"); }),
			(typeof(DBReportsStub.ReportEngine).Assembly.GetType("DBReportsStub.WizardForm"), f =>
			{
				sprievodca = DateTime.Now - otvorena;
				Assert.Equal("Nová zostava", f.Text);
				var tabulky = Pole<ComboBox>(f, "comboTable");
				Assert.Equal("Študent", tabulky.Text);
				var vlastnosti = Pole<CheckedListBox>(f, "listProps");
				foreach (string v in new[] { "Meno", "Priezvisko" })
					vlastnosti.SetItemChecked(Enumerable.Range(0, vlastnosti.Items.Count).First(i => vlastnosti.Items[i].ToString().StartsWith(v)), true);
				f.DialogResult = DialogResult.OK;
			}),
			Krok<frmPreview>(p =>
			{
				var motor = p.m_DBR.GetOcx();
				ukazka = ((IEnumerable<string[]>)motor.GetType().GetProperty("Rows").GetValue(motor)).ToList();
				p.BeginInvoke((Action)p.Close);
			}));
		Assert.True(sprievodca < TimeSpan.FromSeconds(30), "sprievodca sa otvoril po " + sprievodca);
		Assert.Equal(new[] { "Jana Kováčová|Kováčová Jana", "Peter Novák|Novák Peter" }, ukazka.Select(r => string.Join("|", r)).OrderBy(x => x));
		// súbor zostavy (PrintReport.SaveReport): kontrolný kľúč, adresár, názov, popis, údaje a archív zostavy v kódovaní 1250
		string[] subor = File.ReadAllLines(Directory.GetFiles(adresarZostav, "*", SearchOption.AllDirectories).Except(zostavy).Single(), System.Text.Encoding.GetEncoding(1250));
		Assert.Equal("Zoznam žiakov", subor[2]);
		Assert.Contains("<BaseObject>Student</BaseObject>", subor[5]);
		Assert.Contains("<prop>plne_meno</prop>", subor[5]);
	}
}
