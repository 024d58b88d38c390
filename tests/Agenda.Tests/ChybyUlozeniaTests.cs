using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using agenda2;
using DevComponents.DotNetBar;
using Xunit;

namespace Agenda.Tests;

/// <summary>
/// Úprava a zmazanie žiaka v krúžku, tematické celky pod vzdelávacím plánom,
/// platba za mesiac z obrazovky krúžkov a hlásenie o spôsobe publikovania;
/// údaje sa zadávajú dialógmi programu, ktoré otvára jeho ribbon, výsledok sa číta z databázy.
/// </summary>
public class ChybyUlozeniaTests
{
	/// <summary>Čo urobí používateľ v políčku dialógu: zadá hodnotu a opustí ho (väzba zapíše riadok).</summary>
	private static void Pis(Form f, string meno, object hodnota)
	{
		Control c = f.Controls.Find(meno, true).First();
		switch (c)
		{
			case CheckBox cb: cb.Checked = (bool)hodnota; break;
			case Janus.Windows.GridEX.EditControls.MultiColumnCombo mc: mc.Value = hodnota; break;
			case Janus.Windows.CalendarCombo.CalendarCombo cc: cc.Value = (DateTime)hodnota; break;
			case ComboBox co: co.SelectedValue = hodnota; break;
			default: c.Text = (string)hodnota; break;
		}
		var ce = new System.ComponentModel.CancelEventArgs();
		typeof(Control).GetMethod("OnValidating", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(c, new object[] { ce });
		foreach (Binding b in c.DataBindings) b.WriteValue();
	}

	/// <summary>Hodnota napísaná do políčka naposledy: políčko má fokus a neopustí sa, ako keď hneď nasleduje Alt+O (pod Mono PerformClick).</summary>
	private static void Napis(Form f, string meno, string hodnota)
	{
		Control c = f.Controls.Find(meno, true).First();
		c.Focus();
		c.Text = hodnota;
	}

	/// <summary>OK dialógu až po návrate zo strážcu, aby strážca vybavil aj otázky, ktoré OK otvorí;
	/// výnimku, ktorú by v programe zachytil Main, zapíše medzi hlásenia; dialóg, ktorý OK nezavrie, zavrie.</summary>
	private static void OK(AgendaStart a, Form f) => f.BeginInvoke((Action)(() =>
	{
		try { ((Button)f.Controls.Find("btnOK", true).First()).PerformClick(); if (f.DialogResult == DialogResult.None) f.Close(); }
		catch (Exception e) { a.Hlasenia.Add("výnimka " + e.Message); f.Close(); }
	}));

	private static void Klik(AgendaStart a, string key) => ((BaseItem)a.Form.MC.FindPolozka(key).m_control).RaiseClick();

	/// <summary>Strážca volá odpoveď na každom tiku, kým je okno otvorené: každé okno sa vybaví raz.</summary>
	private static void Odpovedaj(AgendaStart a, Func<Form, bool> odpoved)
	{
		var vybavene = new System.Collections.Generic.HashSet<Form>();
		a.Odpovedz = f => vybavene.Contains(f) || (odpoved(f) && vybavene.Add(f));
	}

	/// <summary>Odpoveď Áno na otázku programu, ktorej text obsahuje dané slová.</summary>
	private static bool Ano(Form f, string text)
	{
		if (!(f is agenda2.evberaMessageBox) || !f.Controls.Cast<Control>().Any(c => c.Text.Contains(text)))
			return false;
		f.DialogResult = DialogResult.Yes;
		return true;
	}

	/// <summary>Trieda 1.A (ročník napísaný naposledy, OK bez opustenia políčka, najprv s ročníkom, ktorý väzba odmietne), žiaci Mala Jana a Velky Peter v nej a krúžok Futbal (s poplatkom 5 € mesačne), cez dialógy programu.</summary>
	private static void ZadajKruzokAZiakov(AgendaStart a)
	{
		bool odmietnuty = false;
		Odpovedaj(a, f =>
		{
			if (f is frmKruzok k) { Pis(k, "editMeno", "Futbal"); Pis(k, "checkUsePoplatky", true); Pis(k, "EditPoplatky9", "5"); OK(a, k); return true; }
			if (f is frmTrieda t)
			{
				Pis(t, "editMeno", "1.A"); Pis(t, "editCislo", "1A"); Pis(t, "editRocnik", "1");
				// ročník prepísaný na "x5", ktorý väzba odmietne, a Alt+O: nič sa neuloží, dialóg ostane otvorený
				Napis(t, "editRocnik", "x5");
				t.BeginInvoke((Action)(() =>
				{
					((Button)t.Controls.Find("btnOK", true).First()).PerformClick();
					odmietnuty = t.DialogResult == DialogResult.None && t.Visible && ZDatabazy(a, "Trieda", "").Length == 0;
					Napis(t, "editRocnik", "1"); OK(a, t);
				}));
				return true;
			}
			return Ano(f, "rodné číslo");
		});
		Assert.True(a.Form.HLP.MainBarSelectItem("ItemKruzok"));
		Klik(a, "ItemNew");
		Assert.True(a.Form.HLP.MainBarSelectItem("ItemTriedyZoznam"));
		Klik(a, "ItemNew");
		Assert.True(odmietnuty);
		Assert.DoesNotContain(a.Hlasenia, h => h.Contains("povinný údaj"));
		int triedaID = (int)a.Form.GetDataSet().Trieda.Rows[0]["TriedaID"];
		Assert.True(a.Form.HLP.MainBarSelectItem("ItemZoznam"));
		foreach (string[] ziak in new[] { new[] { "Jana", "Mala", "1" }, new[] { "Peter", "Velky", "2" } })
		{
			Odpovedaj(a, f =>
			{
				if (f is frmStudent s) { Pis(s, "editMeno", ziak[0]); Pis(s, "editPriezvisko", ziak[1]); Pis(s, "editCislo", ziak[2]); Pis(s, "comboTrieda", triedaID); OK(a, s); return true; }
				return Ano(f, "rodné číslo");
			});
			Klik(a, "ItemNew");
		}
		Assert.Equal(2, a.Form.GetDataSet().Student.Rows.Count);

		// obrazovka krúžkov, krúžok Futbal vo filtri, dvaja žiaci pridaní dialógom Nový
		Assert.True(a.Form.HLP.MainBarSelectItem("ItemKruzokStudent"));
		foreach (int id in a.Form.GetDataSet().Student.Select("", "StudentID").Select(r => (int)r["StudentID"]).ToArray())
		{
			VyberKruzok(a, "Futbal");
			Odpovedaj(a, f =>
			{
				if (!(f is frmKruzokStudent ks)) return false;
				Pis(ks, "ComboStudent", id);
				OK(a, ks);
				return true;
			});
			Klik(a, "ItemNew");
		}
		a.Odpovedz = null;
		VyberKruzok(a, "Futbal");
		Assert.Equal(2, Clenovia(a).Length);
	}

	private static void VyberKruzok(AgendaStart a, string nazov)
	{
		AgendaMenuItem filter = a.Form.MC.comboKruzkyFilter;
		var combo = ((ComboBoxItem)filter.m_control).ComboBoxEx;
		combo.SelectedIndex = combo.Items.Cast<object>().ToList().FindIndex(o => o.ToString() == nazov);
	}

	/// <summary>Riadky tabuľky, ako ich program načíta z databázy (do nového DataSetu, mimo jeho vyrovnávacej pamäte).</summary>
	private static DataRow[] ZDatabazy(AgendaStart a, string tabulka, string poradie)
	{
		var ds = new MainDataSet();
		Assert.True(a.Form.m_DataManag.FillSimple(tabulka, ds));
		return ds.Tables[tabulka].Select("", poradie);
	}

	private static DataRow[] Clenovia(AgendaStart a) => ZDatabazy(a, "KruzokStudent", "StudentID");

	/// <summary>Riadok žiaka v mriežke krúžku: jeho bunka je aktuálna, ako po kliknutí naň.</summary>
	private static void KlikniBunku(AgendaStart a, int studentID, string stlpec)
	{
		DataGrid dg = a.Form.GetDataGridZnamky();
		int riadok = Enumerable.Range(0, ((CurrencyManager)dg.BindingContext[dg.DataSource, dg.DataMember ?? ""]).Count).First(i => (int)dg[i, 0] == studentID);
		var stlpce = dg.TableStyles[0].GridColumnStyles;
		dg.CurrentCell = new DataGridCell(riadok, stlpce.IndexOf(stlpce[stlpec]));
	}

	/// <summary>Žiak krúžku sa upraví (oslobodený od poplatkov) a druhý zmaže; stĺpce Áno/Nie (poukaz1..12) sú v databáze False.</summary>
	[Fact]
	public void ZiakKruzkuSaUpraviAZmaze()
	{
		using var a = AgendaStart.Spusti();
		ZadajKruzokAZiakov(a);
		int jana = (int)Clenovia(a)[0]["StudentID"], peter = (int)Clenovia(a)[1]["StudentID"];
		VyberKruzok(a, "Futbal");

		KlikniBunku(a, jana, "StudentName");
		Odpovedaj(a, f =>
		{
			if (!(f is frmKruzokStudent ks)) return false;
			Pis(ks, "checkOslobodenyPoplatky", true);
			OK(a, ks);
			return true;
		});
		Klik(a, "ItemEdit");

		KlikniBunku(a, peter, "StudentName");
		Odpovedaj(a, f => Ano(f, "z tohoto krúžku"));
		Klik(a, "ItemDelete");

		var zostal = Assert.Single(Clenovia(a));
		Assert.Equal(jana, zostal["StudentID"]);
		Assert.Equal(1, zostal["p_oslobodeny_poplatky"]);
		Assert.Equal(false, zostal["poukaz1"]);
		Assert.DoesNotContain(a.Hlasenia, h => h.Contains("nepodarilo"));
	}

	/// <summary>Dva tematické celky zadané dialógom sú uložené pod vzdelávacím plánom zvoleným v zozname plánov, druhý pod prvým.</summary>
	[Fact]
	public void TematickeCelkyPodPlanom()
	{
		using var a = AgendaStart.Spusti(true, registrovany: true);
		Assert.True(a.Form.HLP.MainBarSelectItem("ItemPlanVzdelavaci"));
		Odpovedaj(a, f =>
		{
			if (!(f is frmPlanVzdelavaci p)) return false;
			Pis(p, "editNazov", "Gymnázium 4r");
			OK(a, p);
			return true;
		});
		Klik(a, "ItemNew");
		int plan = (int)a.Form.GetDataSet().PlanVzdelavaci.Select("p_nazov = 'Gymnázium 4r'").Single()["PlanVzdelavaciID"];
		VyberRiadok(a, "PlanVzdelavaciID", plan);

		Assert.True(a.Form.HLP.MainBarSelectItem("ItemTematickyCelok"));
		foreach (string celok in new[] { "Čísla", "Prirodzené čísla" })
		{
			Odpovedaj(a, f =>
			{
				if (!(f is frmTematickyCelok t)) return false;
				Pis(t, "editp_isced", "3A");
				Pis(t, "editp_predmet", "Matematika");
				Pis(t, "editp_tematicky_celok", celok);
				OK(a, t);
				return true;
			});
			Klik(a, "ItemNew");
			if (celok == "Čísla")
				VyberRiadok(a, "p_tematicky_celok", "Čísla");
		}
		Assert.Empty(a.Hlasenia.Where(h => !h.StartsWith("frmTematickyCelok ") && !h.StartsWith("frmPlanVzdelavaci ")));
		Assert.Equal(2, a.Form.GetMainGrid().RowCount);

		var celky = ZDatabazy(a, "TematickyCelok", "").Cast<MainDataSet.TematickyCelokRow>().ToDictionary(r => r.p_tematicky_celok);
		Assert.Equal(2, celky.Count);
		Assert.All(celky.Values, r => Assert.Equal(plan, r.PlanVzdelavaciID));
		Assert.True(celky["Čísla"].IsParentIDNull());
		Assert.Equal(celky["Čísla"].TematickyCelokID, celky["Prirodzené čísla"].ParentID);
	}

	/// <summary>Ok a Nový: štát Trnava sa uloží, do toho istého dialógu sa zadá Bratislava I; každý riadok (v DataSete aj v databáze) má svoj názov.</summary>
	[Fact]
	public void OkANovy_UlozenyRiadokSiNechaSvojeHodnoty()
	{
		using var a = AgendaStart.Spusti();
		Assert.True(a.Form.HLP.MainBarSelectItem("ItemStaty"));
		Odpovedaj(a, f =>
		{
			if (!(f is frmStat s)) return false;
			Pis(s, "editNazov", "Trnava");
			((Button)s.Controls.Find("btnOKAndNew", true).First()).PerformClick();
			Pis(s, "editNazov", "Bratislava I");
			OK(a, s);
			return true;
		});
		Klik(a, "ItemNew");
		var nazvy = new[] { "Trnava", "Bratislava I" };
		Assert.Equal(nazvy, a.Form.GetDataSet().Tables["Stat"].Select("", "StatID").Select(r => (string)r["p_nazov"]));
		Assert.Equal(nazvy, ZDatabazy(a, "Stat", "StatID").Select(r => (string)r["p_nazov"]));

		// zmenený názov vráti odpoveď Nie na otázku Ďalšej aj Zrušiť: riadok zoznamu je taký ako pred úpravou
		VyberRiadok(a, "p_nazov", ((DataRowView)a.Form.GetMainGrid().GetRow(0).DataRow)["p_nazov"]);
		Odpovedaj(a, f =>
		{
			if (f is agenda2.evberaMessageBox m) { m.DialogResult = DialogResult.No; return true; }
			if (!(f is frmStat s)) return false;
			s.BeginInvoke((Action)(() =>
			{
				Pis(s, "editNazov", "Nitra");
				((Button)s.Controls.Find("btnNext", true).First()).PerformClick();
				Pis(s, "editNazov", "Nitra");
				((Button)s.Controls.Find("btnCancel", true).First()).PerformClick();
			}));
			return true;
		});
		Klik(a, "ItemEdit");
		Assert.Contains(a.Hlasenia, h => h.Contains("Chcete uložiť zmeny"));
		Assert.Equal(nazvy, a.Form.GetDataSet().Tables["Stat"].Select("", "StatID").Select(r => (string)r["p_nazov"]));
		Assert.Equal(nazvy, ZDatabazy(a, "Stat", "StatID").Select(r => (string)r["p_nazov"]));
	}

	/// <summary>Súrodenec pridaný na karte žiaka (E-maily), OK odmietnuté pre slabé heslo na www a Zrušiť: súrodenec nemá v databáze zapísaného žiaka.</summary>
	[Fact]
	public void SurodenecSaPoOdmietnutomOKaZruseniNeulozi()
	{
		using var a = AgendaStart.Spusti(true, registrovany: true);
		DataSuboryTests.TriedaAZiaci(a, "1.A", 1);
		VyberRiadok(a, "p_priezvisko", "Novák");
		Odpovedaj(a, f =>
		{
			if (Ano(f, "Nezadali ste")) return true;
			if (f is agenda2.evberaMessageBox m) { m.DialogResult = DialogResult.OK; return true; }
			if (f is frmSurodenec d)
			{
				var c = (ComboBox)d.Controls.Find("comboBoxStudent", true).First();
				c.SelectedIndex = Enumerable.Range(0, c.Items.Count).First(i => c.GetItemText(c.Items[i]).StartsWith("Kováčová"));
				OK(a, d);
				return true;
			}
			if (!(f is frmStudent s)) return false;
			s.BeginInvoke((Action)(() =>
			{
				s.TrySelectTab("tabEmail");
				((Button)s.Controls.Find("btnSurodenecPridaj", true).First()).PerformClick();
				Pis(s, "editwwwheslo", "a");
				((Button)s.Controls.Find("btnOK", true).First()).PerformClick();
				((Button)s.Controls.Find("btnCancel", true).First()).PerformClick();
			}));
			return true;
		});
		Klik(a, "ItemEdit");
		Assert.Contains(a.Hlasenia, h => h.Contains("nedostatočné"));
		Assert.All(ZDatabazy(a, "StudentGlobal", ""), r => Assert.Equal("", r["p_surodenci"].ToString()));
	}

	/// <summary>Dialóg súrodenca s uloženým súrodencom, žiakom školy: zoznam žiakov ukáže tohto žiaka a dialóg ho vráti.</summary>
	[Fact]
	public void SurodenecZiakSkolySaVDialoguUkaze()
	{
		using var a = AgendaStart.Spusti(true, registrovany: true);
		DataSuboryTests.TriedaAZiaci(a, "1.A", 1);
		int id = (int)a.Form.GetDataSet().Student.Select("p_priezvisko = 'Kováčová'")[0]["StudentID"];
		using var d = new frmSurodenec(a.Form);
		d.Data = new Surodenec(id, "Jana Kováčová", 0, 2);
		Assert.Equal(id, d.Data.StudentID);
	}

	private static void VyberRiadok(AgendaStart a, string stlpec, object hodnota)
	{
		var g = a.Form.GetMainGrid();
		int n = Enumerable.Range(0, g.RowCount).First(i => g.GetRow(i).RowType == Janus.Windows.GridEX.RowType.Record
			&& Equals(((DataRowView)g.GetRow(i).DataRow)[stlpec], hodnota));
		g.Row = n;
		g.SelectedItems.Clear();
		g.SelectedItems.Add(n);
		a.Ukaz(300);
	}

	/// <summary>Na obrazovke krúžkov sa žiakovi zapíše platba za september a príkaz Editovať platbu jej zadá spôsob a dátum.</summary>
	[Fact]
	public void PlatbaZaMesiacZObrazovkyKruzkov()
	{
		using var a = AgendaStart.Spusti(true, registrovany: true);
		// pri zmene pohľadu dostane mriežka známok pohyb myši aj mimo krúžkov (tak ho Mono doručí po obrazovke vysvedčení)
		typeof(Control).GetMethod("OnMouseMove", BindingFlags.Instance | BindingFlags.NonPublic)
			.Invoke(a.Form.GetDataGridZnamky(), new object[] { new MouseEventArgs(MouseButtons.None, 0, 40, 40, 0) });
		ZadajKruzokAZiakov(a);
		int jana = (int)Clenovia(a)[0]["StudentID"], peter = (int)Clenovia(a)[1]["StudentID"];
		VyberKruzok(a, "Futbal");

		// žiačka zaplatila 5 € v septembri: napíše sa do jej bunky, Enter prejde na ďalší riadok a zmeny sa uložia
		KlikniBunku(a, jana, "mesiac9");
		DataGrid dg = a.Form.GetDataGridZnamky();
		var stlpec = (DataGridTextBoxColumn)dg.TableStyles[0].GridColumnStyles["mesiac9"];
		typeof(Control).GetMethod("OnKeyPress", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(stlpec.TextBox, new object[] { new KeyPressEventArgs('5') });
		stlpec.TextBox.Text = "5";
		KlikniBunku(a, peter, "mesiac9");
		a.Form.HAO.Controls.Find("buttonSaveZnamky", true).Cast<Button>().First().PerformClick();

		KlikniBunku(a, jana, "mesiac9");
		Odpovedaj(a, f =>
		{
			if (!(f is frmKruzokStudentMesiac m)) return false;
			Pis(m, "comboSposobPlatby", 2);
			Pis(m, "datum", new DateTime(2014, 9, 15));
			OK(a, m);
			return true;
		});
		Klik(a, "CmdKruzokStudentMesiac");
		a.Form.HAO.Controls.Find("buttonSaveZnamky", true).Cast<Button>().First().PerformClick();

		DataRow r = Clenovia(a).Single(k => (int)k["StudentID"] == jana);
		Assert.Equal(5.0, DataFormat.PrevodNaPreferovanuMenu(Convert.ToDouble(r["mesiac9"]), true), 3);
		Assert.Equal(2, (int)r["sposob9"]);
		Assert.Equal(new DateTime(2014, 9, 15), (DateTime)r["datum9"]);
	}

	/// <summary>Publikovať lokálne prepína Default (CymeZa) → lokálny disk → späť a hlásenie povie, na čo sa prepol.</summary>
	[Fact]
	public void HlasenieOSposobePublikovania()
	{
		using var a = AgendaStart.Spusti(true, registrovany: true);
		// spôsob je statický: čerstvý program začína na Default
		frmWWW_Export.m_exportTarget = frmWWW_Export.ExportTarget.Default;
		Klik(a, "ExportWWWLocalDisk");
		Klik(a, "ExportWWWLocalDisk");
		Assert.Collection(a.Hlasenia,
			h => Assert.Contains("zmenil na: Lokálny disk", h),
			h => Assert.Contains("zmenil na: CymeZa", h));
		Assert.Equal(frmWWW_Export.ExportTarget.Default, frmWWW_Export.m_exportTarget);
	}
}
