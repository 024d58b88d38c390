using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using agenda2;
using DevComponents.DotNetBar;
using Janus.Windows.GridEX.EditControls;
using Xunit;

namespace Agenda.Tests;

/// <summary>
/// Známky (B69) a ich príkazy na bunke, ktorú používateľ zvolí (C139, C140, C142, C143), a nová zostava sprievodcom
/// s ukážkou jej údajov (D2). Trieda, žiaci, predmet a predmety triedy sú zadané cez dialógy programu.
/// </summary>
public class ZnamkyZostavyTests : IDisposable
{
	// ako Main (MainForm.2.cs): výnimka v udalosti okna program neukončí
	private static readonly System.Threading.ThreadExceptionEventHandler s_vynimka = (s, e) => Console.WriteLine(e.Exception);

	public ZnamkyZostavyTests() => Application.ThreadException += s_vynimka;

	public void Dispose() => Application.ThreadException -= s_vynimka;

	/// <summary>Za kontrolou registrácie (príkazy známok a zostavy sú plnej verzie), s ukázaným oknom: mriežka známok
	/// mení aktuálnu bunku, len keď má handle.</summary>
	private static AgendaStart Spusti() => AgendaStart.Spusti(true, true);

	private static void Obrazovka(AgendaStart a, string polozka) => Assert.True(a.Form.HLP.MainBarSelectItem(polozka));

	private static void Prikaz(AgendaStart a, string polozka) => ((BaseItem)a.Form.MC.FindPolozka(polozka).m_control).RaiseClick();

	private static T Pole<T>(Control okno, string meno) where T : class
		=> okno.Controls.Find(meno, true).OfType<T>().FirstOrDefault()
			?? (T)okno.GetType().GetField(meno, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).GetValue(okno);

	/// <summary>Čo urobí používateľ v poli: napíše text (vyberie riadok zoznamu s textom, dátum) a pole opustí.</summary>
	private static void Nastav(Control okno, string pole, object hodnota)
	{
		Control c = Pole<Control>(okno, pole);
		switch (c)
		{
			case DateTimePicker dt: dt.Value = (DateTime)hodnota; break;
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

	/// <summary>Klik tlačidla okna až po návrate strážcu (okná, ktoré tlačidlo otvorí, vybaví jeho ďalší tik).</summary>
	private static void Klikni(Form okno, string tlacidlo)
		=> okno.BeginInvoke((Action)(() => Pole<Button>(okno, tlacidlo).PerformClick()));

	/// <summary>Klik, ktorý otvorí okná programu: každé okno kroku (typ, vyplnenie) sa vybaví raz, keď je navrchu;
	/// otázky programu (evberaMessageBox) potvrdí, jeho oznamy zavrie. Okno navrchu po všetkých krokoch strážca zavrie.</summary>
	private static void Okna(AgendaStart a, Action klik, params (Type typ, Action<Form> vybav)[] kroky)
	{
		int krok = 0;
		a.Odpovedz = f =>
		{
			if (f != Application.OpenForms.Cast<Form>().Last(x => x.Visible)) return true;
			if (f is agenda2.evberaMessageBox)
			{
				var b = f.Controls.OfType<Button>().FirstOrDefault(x => x.Text == "Áno") ?? f.Controls.OfType<Button>().First();
				b.PerformClick();
				return true;
			}
			if (krok < kroky.Length && kroky[krok].typ.IsInstanceOfType(f))
			{
				kroky[krok++].vybav(f);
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
		Assert.Equal(kroky.Length, krok);
	}

	private static (Type, Action<Form>) Krok<T>(Action<T> vybav) where T : Form => (typeof(T), f => vybav((T)f));

	/// <summary>Trieda 1.A, predmet Matematika, žiaci Jana Kováčová a Peter Novák a Matematika medzi predmetmi triedy
	/// (Nastaviť predmety na obrazovke Známky); ostane ukázaná obrazovka Známky.</summary>
	private static void TriedaZiaciPredmet(AgendaStart a)
	{
		Obrazovka(a, "ItemTriedyZoznam");
		Okna(a, () => Prikaz(a, "ItemNew"), Krok<frmTrieda>(t => { Nastav(t, "editMeno", "1.A"); Nastav(t, "editCislo", "1A"); Nastav(t, "editRocnik", "1"); Klikni(t, "btnOK"); }));
		Obrazovka(a, "ItemPredmety");
		Okna(a, () => Prikaz(a, "ItemNew"), Krok<frmPredmet>(p => { Nastav(p, "editNazov", "Matematika"); Nastav(p, "editSkratka", "MAT"); Klikni(p, "btnOK"); }));
		Obrazovka(a, "ItemZoznam");
		foreach (var (meno, priezvisko, cislo) in new[] { ("Jana", "Kováčová", "1"), ("Peter", "Novák", "2") })
			Okna(a, () => Prikaz(a, "ItemNew"), Krok<frmStudent>(s =>
			{
				Nastav(s, "editMeno", meno); Nastav(s, "editPriezvisko", priezvisko); Nastav(s, "editCislo", cislo); Nastav(s, "comboTrieda", "1.A");
				Klikni(s, "btnOK");
			}));
		Obrazovka(a, "ItemZnamky");
		Okna(a, () => Pole<Button>(a.Form, "btnZnamkyNastavitPredmety").PerformClick(),
			Krok<TriedaPredmety>(t => Klikni(t, "btnNew")),
			Krok<TriedaPredmetEdit>(e => { Nastav(e, "comboPredmetName", "MAT"); Klikni(e, "btnOK"); }),
			Krok<TriedaPredmety>(t => Klikni(t, "btnOK")));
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
	{
		var conn = a.Form.m_db.mainDBConnection;
		bool otvorene = conn.State == ConnectionState.Open;
		if (!otvorene) conn.Open();
		try
		{
			using var cmd = conn.CreateCommand();
			cmd.CommandText = prikaz;
			using var r = cmd.ExecuteReader();
			var riadky = new List<string>();
			while (r.Read())
				riadky.Add(string.Join("|", Enumerable.Range(0, r.FieldCount).Select(i => Convert.ToString(r.GetValue(i)))));
			return riadky;
		}
		finally
		{
			if (!otvorene) conn.Close();
		}
	}

	private static int StudentID(AgendaStart a, string ziak) => (int)Riadky(a).First(x => x["StudentName"].ToString() == ziak)["StudentID"];

	private static int Matematika(AgendaStart a) => a.Form.GetDataSet().Predmet.Cast<MainDataSet.PredmetRow>().First(p => p.PredmetID != 1).PredmetID;

	/// <summary>C140: hodnota zvolenej bunky (Jana, Matematika 2) sa zadá prázdnym bunkám jej stĺpca a uloží sa.</summary>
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

	/// <summary>C142: komisionálna skúška k známke 5 zvolenej bunky (Peter, Matematika) sa uloží s údajmi dialógu.</summary>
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
			Klikni(k, "btnOK");
		}));
		Assert.Equal(new[] { StudentID(a, "Novák, Peter") + "|" + Matematika(a) + "|1|opravná skúška|2|3|3" },
			Sql(a, "SELECT StudentID, PredmetID, polrok, p_dovod, p_pisomna, p_ustna, p_hodnotenie FROM KomisionalnaSkuska"));
	}

	/// <summary>C143: skúška z jednotlivého predmetu k zvolenej bunke (Peter, Matematika) sa uloží do vlastnosti žiaka s dátumom dialógu.</summary>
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
			Klikni(d, "btnOK");
		}));
		Assert.Equal(new[] { StudentID(a, "Novák, Peter") + "|JednotlivyPredmet|" + Matematika(a) + ";1;2027-01-20" },
			Sql(a, "SELECT StudentID, Property, data FROM StudentProperty"));
	}

	/// <summary>C139: v pohľade 2. polroku s oboma polrokmi sa známky stĺpca zvolenej bunky skopírujú z 1. polroka a uložia.</summary>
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

	/// <summary>D2: Nová zostava (Tlač) sa vytvorí sprievodcom (tabuľka Študent, vybrané vlastnosti), uloží sa do súboru zostáv
	/// a ukážka ukáže údaje zadaných žiakov.</summary>
	[Fact]
	public void NovaZostavaSprievodcomSUkazkouUdajov()
	{
		using var a = Spusti();
		Obrazovka(a, "ItemTriedyZoznam");
		Okna(a, () => Prikaz(a, "ItemNew"), Krok<frmTrieda>(t => { Nastav(t, "editMeno", "1.A"); Nastav(t, "editCislo", "1A"); Nastav(t, "editRocnik", "1"); Klikni(t, "btnOK"); }));
		Obrazovka(a, "ItemZoznam");
		foreach (var (meno, priezvisko) in new[] { ("Jana", "Kováčová"), ("Peter", "Novák") })
			Okna(a, () => Prikaz(a, "ItemNew"), Krok<frmStudent>(s =>
			{
				Nastav(s, "editMeno", meno); Nastav(s, "editPriezvisko", priezvisko); Nastav(s, "comboTrieda", "1.A");
				Klikni(s, "btnOK");
			}));
		string adresarZostav = Path.Combine(a.Dir, "reports");
		var zostavy = Directory.GetFiles(adresarZostav, "*", SearchOption.AllDirectories).ToList();
		DateTime otvorena = DateTime.MaxValue;
		TimeSpan sprievodca = TimeSpan.Zero;
		List<string[]> ukazka = null;
		Okna(a, () => Prikaz(a, "Tlac"),
			Krok<frmChooseReport>(c => Klikni(c, "btnNova")),
			Krok<frmEditReport>(e => { Nastav(e, "editNazov", "Zoznam žiakov"); otvorena = DateTime.Now; Klikni(e, "btnOK"); }),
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
