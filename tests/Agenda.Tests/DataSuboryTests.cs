using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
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
/// Úlohy, ktoré čítajú pevné riadky databázy, zoznamy DataDef, pomenované pohľady a súbory inštalácie:
/// všetko cez obrazovky ľavého panela, príkazy ribbonu a ich dialógy, na údajoch zadaných v programe.
/// Registrovaný program (plná verzia) za kontrolou registrácie vlastným volaním testu.
/// </summary>
public class DataSuboryTests
{
	/// <summary>Štart s ukázaným oknom, za kontrolou registrácie vlastným volaním testu.</summary>
	internal static AgendaStart Spusti(bool registrovany = true) => AgendaStart.Spusti(true, registrovany);

	internal static object Pole(object o, string meno)
	{
		for (Type t = o.GetType(); t != null; t = t.BaseType)
		{
			var fi = t.GetField(meno, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (fi != null) return fi.GetValue(o);
		}
		throw new ArgumentException(meno);
	}

	internal static IEnumerable<Control> Vsetky(Control c)
	{
		foreach (Control d in c.Controls)
		{
			yield return d;
			foreach (Control e in Vsetky(d)) yield return e;
		}
	}

	/// <summary>Ako keď používateľ zapíše text a opustí políčko: väzby zapíšu hodnotu do riadku.</summary>
	internal static void Zapis(Control c, string text)
	{
		c.Text = text;
		foreach (Binding b in c.DataBindings) b.WriteValue();
	}

	internal static void Zaskrtni(CheckBox c)
	{
		c.Checked = true;
		foreach (Binding b in c.DataBindings) b.WriteValue();
	}

	/// <summary>Výber riadku rozbaľovacieho zoznamu podľa jeho textu.</summary>
	internal static void Vyber(MultiColumnCombo mc, string text)
	{
		var texty = new List<string>();
		for (int i = 0; i < mc.DropDownList.RowCount; i++)
		{
			mc.SelectedIndex = i;
			texty.Add(mc.Text);
			if (mc.Text == text)
			{
				foreach (Binding b in mc.DataBindings) b.WriteValue();
				return;
			}
		}
		throw new ArgumentException("v zozname nie je " + text + ": " + string.Join(", ", texty));
	}

	/// <summary>Klik až po návrate z odpovede strážcu: okno, ktoré klik otvorí, vybaví strážca pri ďalšom tiku.</summary>
	internal static bool Klikni(Form f, string text)
	{
		f.BeginInvoke((Action)(() => { try { KlikniHned(f, text); } catch (Exception ex) { Console.WriteLine("!! klik " + text + ": " + ex); } }));
		return true;
	}

	internal static bool KlikniHned(Form f, string text)
	{
		var tlacidla = Vsetky(f).OfType<ButtonBase>().ToList();
		var b = tlacidla.FirstOrDefault(x => x.Text.Replace("&", "") == text) ?? tlacidla.First(x => x.Text.Replace("&", "").StartsWith(text));
		if (b is Button bb) bb.PerformClick();
		else b.GetType().GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(b, new object[] { EventArgs.Empty });
		return true;
	}

	/// <summary>Každé modálne okno vybaví odpoveď raz; okno, ktoré potom ostane otvorené navrchu, zavrie strážca
	/// (okno pod hlásením, ktoré jeho klik otvoril, ostáva).</summary>
	internal static Func<Form, bool> Raz(Func<Form, bool> odpoved)
	{
		var vybavene = new HashSet<Form>();
		return f =>
		{
			if (!vybavene.Add(f)) return Application.OpenForms.Cast<Form>().LastOrDefault(x => x.Visible && x.Modal) != f;
			try { return odpoved(f); }
			catch (Exception ex) { Console.WriteLine("!! " + f.GetType().Name + ": " + ex); return false; }
		};
	}

	internal static void Prikaz(AgendaStart a, string key)
	{
		((BaseItem)a.Form.MC.FindPolozka(key).m_control).RaiseClick();
	}

	/// <summary>Uloženie v dialógu súboru (Mono: DialogForm): meno súboru a tlačidlo Save.</summary>
	internal static bool UlozSubor(Form f, string cesta)
	{
		var meno = Vsetky(f).OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown && c.GetType() == typeof(ComboBox));
		meno.Text = cesta;
		return Klikni(f, "Save");
	}

	internal static void NovaTrieda(AgendaStart a, string meno, string kod, int rocnik)
	{
		a.Odpovedz = Raz(f =>
		{
			if (!(f is frmTrieda t)) return false;
			Zapis((Control)Pole(t, "editMeno"), meno);
			Zapis((Control)Pole(t, "editCislo"), kod);
			Zapis((Control)Pole(t, "editRocnik"), rocnik.ToString());
			return Klikni(t, "OK");
		});
		Assert.True(a.Form.HLP.MainBarSelectItem("ItemTriedyZoznam"));
		Prikaz(a, "ItemNew");
		a.Odpovedz = null;
	}

	/// <summary>Nový žiak cez Nový v zozname žiakov; bez rodného čísla (program sa opýta, či uložiť aj tak: Áno).</summary>
	internal static void NovyZiak(AgendaStart a, string priezvisko, string meno, string trieda, int cislo, string pohlavie)
	{
		a.Odpovedz = Raz(f =>
		{
			if (f is evberaMessageBox m) return Klikni(m, "Áno");
			if (!(f is frmStudent s)) return false;
			Zapis((Control)Pole(s, "editPriezvisko"), priezvisko);
			Zapis((Control)Pole(s, "editMeno"), meno);
			Vyber((MultiColumnCombo)Pole(s, "comboTrieda"), trieda);
			Zapis((Control)Pole(s, "editCislo"), cislo.ToString());
			Vyber(((controlTabStudentZaklad)Pole(s, "m_controlTabZaklad")).comboPohlavie, pohlavie);
			return Klikni(s, "OK");
		});
		Assert.True(a.Form.HLP.MainBarSelectItem("ItemZoznam"));
		Prikaz(a, "ItemNew");
		a.Odpovedz = null;
	}

	/// <summary>Nový predmet cez Nový v zozname predmetov (predvolene klasifikovaný a maturitný).</summary>
	internal static void NovyPredmet(AgendaStart a, string nazov, string skratka)
	{
		a.Odpovedz = Raz(f =>
		{
			if (!(f is frmPredmet p)) return false;
			Zapis((Control)Pole(p, "editNazov"), nazov);
			Zapis((Control)Pole(p, "editSkratka"), skratka);
			return Klikni(p, "OK");
		});
		Assert.True(a.Form.HLP.MainBarSelectItem("ItemPredmety"));
		Prikaz(a, "ItemNew");
		a.Odpovedz = null;
	}

	/// <summary>Karta žiaka (Edituj v zozname žiakov), záložka Maturita: rok maturity, prípadne prvý predmet.</summary>
	internal static void Maturant(AgendaStart a, string priezvisko, string rok, string predmet)
	{
		Assert.True(a.Form.HLP.MainBarSelectItem("ItemZoznam"));
		VyberRiadok(a, "p_priezvisko", priezvisko);
		a.Odpovedz = Raz(f =>
		{
			if (!(f is frmStudent s)) return false;
			s.TrySelectTab("tabMaturity");
			var mat = Vsetky(s).OfType<controlTabMaturita>().Single();
			var roky = (ComboBox)Pole(mat, "comboRokMaturita");
			roky.SelectedIndex = Enumerable.Range(0, roky.Items.Count).First(i => roky.GetItemText(roky.Items[i]) == rok);
			foreach (Binding b in roky.DataBindings) b.WriteValue();
			if (predmet != null) Vyber((MultiColumnCombo)Pole(mat, "ComboMat1"), predmet);
			return Klikni(s, "OK");
		});
		Prikaz(a, "ItemEdit");
		a.Odpovedz = null;
	}

	/// <summary>Hodnota všeobecných údajov školy (riadok, Edituj, Hodnota, OK).</summary>
	internal static void Vseob(AgendaStart a, string nazov, string hodnota)
	{
		Assert.True(a.Form.HLP.MainBarSelectItem("ItemVseob"));
		VyberRiadok(a, "VseobName", nazov);
		a.Odpovedz = Raz(f =>
		{
			if (!(f is frmVseob v)) return false;
			Zapis(Vsetky(v).Single(c => c.Name == "editVseobValue"), hodnota);
			return Klikni(v, "OK");
		});
		Prikaz(a, "ItemEdit");
		a.Odpovedz = null;
	}

	internal static void VyberTriedu(AgendaStart a, string trieda)
	{
		var c = (ComboBoxItem)a.Form.MC.comboTriedyFilter.m_control;
		c.SelectedIndex = Enumerable.Range(0, c.Items.Count).First(i => c.Items[i].ToString() == trieda);
	}

	/// <summary>Predmety (skratky) medzi predmetmi triedy: Známky, trieda, Nastaviť predmety a pre každý Pridaj predmet, potom OK.</summary>
	internal static void PredmetyTriedy(AgendaStart a, string trieda, params string[] skratky)
	{
		Assert.True(a.Form.HLP.MainBarSelectItem("ItemZnamky"));
		VyberTriedu(a, trieda);
		int krok = 0;
		a.Odpovedz = f =>
		{
			if (f is TriedaPredmety t && krok % 2 == 0 && krok < 2 * skratky.Length) { krok++; return Klikni(t, "Pridaj predmet"); }
			if (f is TriedaPredmetEdit e && krok % 2 == 1) { Vyber((MultiColumnCombo)Pole(e, "comboPredmetName"), skratky[krok++ / 2]); return Klikni(e, "OK"); }
			if (f is TriedaPredmety t2 && krok == 2 * skratky.Length) { krok++; return Klikni(t2, "OK"); }
			return f is TriedaPredmety || f is TriedaPredmetEdit;
		};
		a.Form.HAO.m_controlZnamkyVysvedcenieDetail.btnZnamkyNastavitPredmety.PerformClick();
		a.Odpovedz = null;
	}

	/// <summary>Vysvedčenia prvej triedy zoznamu (dialóg vysvedčení: Generuj pre túto triedu, potom OK).</summary>
	internal static void GenerujVysvedcenia(AgendaStart a)
	{
		int generuj = 0;
		a.Odpovedz = f =>
		{
			if (!(f is VysvedceniaRecalc v)) return false;
			if (generuj == 0)
			{
				generuj = 1;
				((ListView)Pole(v, "listTriedy")).Items[0].Selected = true;
				v.BeginInvoke((Action)(() => { KlikniHned(v, "Generuj pre túto triedu"); generuj = 2; }));
			}
			else if (generuj == 2)
			{
				generuj = 3;
				Klikni(v, "OK");
			}
			return true;
		};
		Prikaz(a, "PrepocitajVysvedcenia");
		a.Odpovedz = null;
	}

	internal static void VyberRiadok(AgendaStart a, string stlpec, object hodnota)
	{
		var g = a.Form.GetMainGrid();
		for (int i = 0; i < g.RowCount; i++)
		{
			var r = g.GetRow(i);
			if (r.RowType == RowType.Record && (Equals(r.Cells[stlpec].Value, hodnota) || hodnota is string text && Convert.ToString(r.Cells[stlpec].Value) == text))
			{
				g.Row = i;
				g.SelectedItems.Clear();
				g.SelectedItems.Add(i);
				return;
			}
		}
		throw new ArgumentException("v mriežke nie je " + hodnota);
	}

	internal static GridEX Mriezka(AgendaStart a) => a.Form.GetMainGrid();

	/// <summary>Kláves v hlavnom zozname, ako ho program dostane: stlačenie, znak a pustenie na vnútornej mriežke GridEX-u
	/// (jej OnKeyDown, OnKeyPress, OnKeyUp, ktoré volá správa klávesu), ktorá ich posiela udalostiam GridEX-u.</summary>
	internal static void Klaves(AgendaStart a, Keys kluc, char znak = '\0')
	{
		var dgv = Vsetky(Mriezka(a)).OfType<DataGridView>().First();
		void Posli(string metoda, EventArgs e) => typeof(Control).GetMethod(metoda, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(dgv, new object[] { e });
		var dole = new KeyEventArgs(kluc);
		Posli("OnKeyDown", dole);
		if (znak != '\0' && !dole.SuppressKeyPress) Posli("OnKeyPress", new KeyPressEventArgs(znak));
		Posli("OnKeyUp", new KeyEventArgs(kluc));
	}

	/// <summary>Tabuľka stavu kláves Mono pod X11: z nej berie Ctrl, Shift a Alt držané pri klávese či kolieske (0x80 = držaný).</summary>
	internal static byte[] StavKlaves()
	{
		var klavesnica = typeof(Control).Assembly.GetType("System.Windows.Forms.XplatUIX11").GetField("Keyboard", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic).GetValue(null);
		return (byte[])klavesnica.GetType().GetField("key_state_table", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(klavesnica);
	}

	internal static void Obrazovka(AgendaStart a, string polozka) => Assert.True(a.Form.HLP.MainBarSelectItem(polozka), polozka);

	/// <summary>Ovládací prvok okna s daným menom, prednostne ukázaný (inak pole okna s tým menom).</summary>
	internal static T Pole<T>(Control okno, string meno) where T : class
		=> okno.Controls.Find(meno, true).Where(c => c.Visible).OfType<T>().FirstOrDefault()
			?? okno.Controls.Find(meno, true).OfType<T>().FirstOrDefault()
			?? (T)okno.GetType().GetField(meno, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).GetValue(okno);

	/// <summary>Čo urobí používateľ v poli: napíše text (zaškrtne, vyberie riadok rozbaľovacieho zoznamu s textom, dátum) a pole opustí.</summary>
	internal static void Nastav(Control okno, string pole, object hodnota)
	{
		Control c = Pole<Control>(okno, pole);
		Assert.True(c.Enabled, pole + " sa nedá meniť");
		switch (c)
		{
			case CheckBox cb: cb.Checked = (bool)hodnota; break;
			case RadioButton rb: rb.Checked = (bool)hodnota; break;
			case NumericUpDown nu: nu.Value = decimal.Parse((string)hodnota); break;
			case DateTimePicker dt: dt.Value = (DateTime)hodnota; break;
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

	/// <summary>Klik otvorí dialóg T: vyplní ho raz a klikne jeho tlačidlo; otázky programu (uložiť bez rodného čísla, zmazať?) potvrdí,
	/// jeho oznamy zavrie (dialóg, ktorý po oznamu ostane otvorený, zavrie strážca).</summary>
	internal static void Dialog<T>(AgendaStart a, Action klik, Action<T> vypln, string tlacidlo = "btnOK") where T : Form
	{
		bool vyplneny = false;
		OdpovedajPocas(a, klik, f =>
		{
			if (Potvrd(f)) return true;
			// MessageBox.Show pod Mono svoj text kreslí (nemá ho v ovládacom prvku): do hlásenia sa pripíše z jeho poľa
			var text = f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
			if (text != null)
			{
				a.Hlasenia[a.Hlasenia.Count - 1] += text.GetValue(f);
				return false;
			}
			if (f is T d && !vyplneny)
			{
				vyplneny = true;
				try
				{
					vypln(d);
				}
				catch (Exception e)
				{
					// okno, ktoré sa nedá vyplniť, zavrie strážca: test zlyhá, nezastaví sa
					a.Hlasenia.Add("výnimka " + e.Message);
					return false;
				}
				// klik až po návrate strážcu: otázky, ktoré tlačidlo otvorí, vybaví jeho ďalší tik
				d.BeginInvoke((Action)(() => Pole<Button>(d, tlacidlo).PerformClick()));
				return true;
			}
			return false;
		});
	}

	/// <summary>Otázku programu (evberaMessageBox) potvrdí tlačidlom Áno (OK, inak jej prvým).</summary>
	internal static bool Potvrd(Form f)
	{
		if (!(f is agenda2.evberaMessageBox)) return false;
		var b = f.Controls.OfType<Button>().FirstOrDefault(x => x.Text == "Áno" || x.Text == "OK") ?? f.Controls.OfType<Button>().First();
		b.PerformClick();
		return true;
	}

	/// <summary>Klik, počas ktorého okná programu vybaví odpoveď (okno, ktoré nevybaví, zavrie strážca).</summary>
	internal static void OdpovedajPocas(AgendaStart a, Action klik, Func<Form, bool> odpoved)
	{
		a.Odpovedz = odpoved;
		try
		{
			klik();
		}
		finally
		{
			a.Odpovedz = null;
		}
	}

	/// <summary>Príkaz ribbonu (Nový, Edituj, ...) otvorí dialóg T, ktorý sa vyplní a potvrdí.</summary>
	internal static void Dialog<T>(AgendaStart a, string prikaz, Action<T> vypln) where T : Form
		=> Dialog(a, () => Prikaz(a, prikaz), vypln);

	/// <summary>Texty stĺpca v riadkoch hlavnej mriežky, v jej poradí.</summary>
	internal static string[] Hodnoty(AgendaStart a, string stlpec)
	{
		var g = Mriezka(a);
		return Enumerable.Range(0, g.RowCount).Select(i => g.GetRow(i)).Where(r => r.RowType == RowType.Record)
			.Select(r => Convert.ToString(r.Cells[stlpec].Value)).ToArray();
	}

	internal static void Zmaz(AgendaStart a, string stlpec, string text)
	{
		VyberRiadok(a, stlpec, text);
		Dialog<agenda2.evberaMessageBox>(a, "ItemDelete", d => { });
	}

	/// <summary>Trieda a dvaja žiaci v nej, cez dialógy programu (Triedy, Zoznam: Nový). Karta žiaka potrebuje ukázané hlavné okno
	/// (jeho načítanie spustí MainStart).</summary>
	internal static void TriedaAZiaci(AgendaStart a, string trieda, int rocnik)
	{
		Obrazovka(a, "ItemTriedyZoznam");
		Dialog<frmTrieda>(a, "ItemNew", t => { Nastav(t, "editMeno", trieda); Nastav(t, "editCislo", trieda.Replace(".", "")); Nastav(t, "editRocnik", rocnik.ToString()); });
		Obrazovka(a, "ItemZoznam");
		Dialog<frmStudent>(a, "ItemNew", s => { Nastav(s, "editMeno", "Jana"); Nastav(s, "editPriezvisko", "Kováčová"); Nastav(s, "comboTrieda", trieda); });
		Dialog<frmStudent>(a, "ItemNew", s => { Nastav(s, "editMeno", "Peter"); Nastav(s, "editPriezvisko", "Novák"); Nastav(s, "comboTrieda", trieda); });
	}

	/// <summary>Učitelia Anna Horváthová (HO) a Ján Biely (BI) cez Nový na obrazovke učiteľov.</summary>
	internal static void DvajaUcitelia(AgendaStart a)
	{
		Obrazovka(a, "ItemOtherUcitelia");
		Dialog<frmUcitel>(a, "ItemNew", d => { Nastav(d, "editMeno", "Anna"); Nastav(d, "editPriezvisko", "Horváthová"); Nastav(d, "editSkratka", "HO"); });
		Dialog<frmUcitel>(a, "ItemNew", d => { Nastav(d, "editMeno", "Ján"); Nastav(d, "editPriezvisko", "Biely"); Nastav(d, "editSkratka", "BI"); });
	}

	/// <summary>Hromadná operácia (Hromadné operácie...) na žiakovi vybranom v hlavnej mriežke: polia jej okna a ich hodnoty
	/// (pole univerzálnej zmeny universalStlpec pred jej hodnotou).</summary>
	internal static void Hromadne(AgendaStart a, string kategoria, string prikaz, params string[] polaAHodnoty)
		=> Dialog<frmHromadne>(a, () => Prikaz(a, "HromadneOperacie"), h =>
		{
			Pole<ListView>(h, "listViewKategoria").Items.Cast<ListViewItem>().First(x => x.Text == kategoria).Selected = true;
			Application.DoEvents();
			Pole<ListView>(h, "listViewPrikazy").Items.Cast<ListViewItem>().First(x => ((HromadnyPrikaz)x.Tag).name == prikaz).Selected = true;
			Application.DoEvents();
			for (int i = 0; i < polaAHodnoty.Length; i += 2)
			{
				if (i > 0) Application.DoEvents();
				Nastav(h, polaAHodnoty[i], polaAHodnoty[i + 1]);
			}
		}, "btnPrijmi");

	/// <summary>Čo je v databáze (jej súbor, nie pamäť programu).</summary>
	internal static DataTable Sql(AgendaStart a, string select)
	{
		var conn = a.Form.m_db.mainDBConnection;
		bool zatvorene = conn.State != ConnectionState.Open;
		if (zatvorene) conn.Open();
		try
		{
			var t = new DataTable();
			using (var cmd = conn.CreateCommand())
			{
				cmd.CommandText = select;
				using (var r = cmd.ExecuteReader()) t.Load(r);
			}
			return t;
		}
		finally { if (zatvorene) conn.Close(); }
	}

	private static List<string> ViditelneStlpce(GridEX g) =>
		g.RootTable.Columns.Cast<GridEXColumn>().Where(c => c.Visible).Select(c => c.Key).ToList();

	/// <summary>Zoznam pohlaví má pevné riadky, ktoré kód porovnáva (1 muž, 2 žena).</summary>
	[Fact]
	public void ZoznamPohlaviMaPevneRiadky()
	{
		using var a = Spusti();
		Assert.True(a.Form.HLP.MainBarSelectItem("ItemPohlavie"));
		var g = a.Form.GetMainGrid();
		var riadky = Enumerable.Range(0, g.RowCount).Select(i => g.GetRow(i)).Where(r => r.RowType == RowType.Record)
			.ToDictionary(r => (int)r.Cells["PohlavieID"].Value, r => (string)r.Cells["p_nazov"].Value);
		Assert.Equal(new Dictionary<int, string> { { 1, "Muž" }, { 2, "Žena" } }, riadky);
		Assert.Equal((object)2, a.Form.m_DataManag.GetPohlavieID("Žena"));
	}

	/// <summary>Žiak, ktorý je na záložke Maturita karty maturantom, je v zozname maturantov
	/// a príkaz maturity (čísla protokolov) mu dá číslo; Zrušiť a Nie na Ďalší na karte vrátia aj jej ďalšie riadky.</summary>
	[Fact]
	public void MaturantZKartyJeVZoznameAPrikazMuDaCisloProtokolu()
	{
		using var a = Spusti();
		a.Form.ChangeYear(2017);
		NovaTrieda(a, "4.A", "4A", 4);
		NovyZiak(a, "Novák", "Peter", "4.A", 1, "Muž");
		NovyZiak(a, "Kováčová", "Eva", "4.A", 2, "Žena");

		a.Hlasenia.Clear();
		Maturant(a, "Novák", "2017/2018", null);
		Assert.All(a.Hlasenia, h => Assert.StartsWith("frmStudent ", h));

		Assert.True(a.Form.HLP.MainBarSelectItem("ItemMaturity"));
		var g = a.Form.GetMainGrid();
		var maturanti = Enumerable.Range(0, g.RowCount).Select(i => g.GetRow(i)).Where(r => r.RowType == RowType.Record).ToList();
		int novak = (int)a.Form.GetDataSet().Student.Select("p_priezvisko = 'Novák'")[0]["StudentID"];
		Assert.Equal(new object[] { novak }, maturanti.Select(r => r.Cells["StudentID"].Value).ToArray());

		a.Odpovedz = Raz(f => f is evberaMessageBox m && m.Text.Contains("Otázka") && Klikni(m, "Áno"));
		Prikaz(a, "MaturitaGenerCisloProtokoluCelaSkola");
		Assert.Contains(a.Hlasenia, h => h.Contains("Čísla protokolov boli vygenerované (1)."));
		a.Form.m_DataManag.FillMaturita();
		Assert.Equal("01/18", a.Form.GetDataSet().Maturita.Cast<MainDataSet.MaturitaRow>().Single(r => r.StudentID == novak && r.YearID == 2017)["p_maturita_cprot"]);

		// Zrušiť (zoznam žiakov) a Nie na Ďalší (zoznam maturantov) vrátia riadky Maturita, StudentExtra a StudentGlobal Nováka,
		// Zrušiť po Ďalší riadok Student Kováčovej: DataSet aj databáza ako predtým, ďalšie OK nič neuloží
		Maturant(a, "Kováčová", "2017/2018", null);
		var ds = a.Form.GetDataSet();
		int kovacova = (int)ds.Student.Select("p_priezvisko = 'Kováčová'")[0]["StudentID"];
		string Stav() => string.Join("|", new[] { ("Maturita", "p_maturita_cprot", novak), ("StudentExtra", "p_skolsky_obvod", novak), ("StudentGlobal", "p_predch_vzdelanie", novak), ("Student", "p_narodeny_miesto", kovacova) }
			.SelectMany(t => new[] { ds.Tables[t.Item1].Select("StudentID = " + t.Item3)[0][t.Item2], Sql(a, $"SELECT StudentID, {t.Item2} FROM {t.Item1}").Select("StudentID = " + t.Item3)[0][1] }));
		void Pis(frmStudent s, string x)
		{
			s.TrySelectTab("tabMaturity");
			if (x != null) Nastav(s, "editMatCisloProtokolu", "P1" + x);
			s.TrySelectTab("tabKontakt");
			if (x != null) { Nastav(s, "editSkolskyObvod", "Nitra" + x); Nastav(s, "editPredchadzajuceVzdelanie", "ZŠ" + x); }
		}
		VyberRiadok(a, "p_priezvisko", "Novák");
		Dialog<frmStudent>(a, "ItemEdit", s => Pis(s, ""));
		string pred = Stav();
		Dialog<frmStudent>(a, () => Prikaz(a, "ItemEdit"), s => Pis(s, "X"), "btnCancel");
		Assert.Equal(pred, Stav());
		Assert.True(a.Form.HLP.MainBarSelectItem("ItemMaturity"));
		VyberRiadok(a, "StudentID", novak);
		a.Odpovedz = Raz(f =>
		{
			if (f is evberaMessageBox m) return Klikni(m, "Nie");
			if (!(f is frmStudent s)) return false;
			s.BeginInvoke((Action)(() => { Pis(s, "X"); Pole<Button>(s, "btnNext").PerformClick(); Nastav(s, "editMiestoNarodenia", "Nitra"); Pole<Button>(s, "btnCancel").PerformClick(); }));
			return true;
		});
		Prikaz(a, "ItemEdit");
		a.Odpovedz = null;
		Assert.Contains(a.Hlasenia, h => h.Contains("Chcete uložiť zmeny"));
		Assert.Equal(pred, Stav());
		Assert.True(a.Form.HLP.MainBarSelectItem("ItemZoznam"));
		VyberRiadok(a, "p_priezvisko", "Novák");
		Dialog<frmStudent>(a, "ItemEdit", s => Pis(s, null));
		Assert.Equal(pred, Stav());
	}

	/// <summary>Prehľad počtu žiakov strednej školy ukáže pohľad, ktorý kód vyberie ("SŠ - chlapci a dievčatá"),
	/// s počtami žiakov, chlapcov a dievčat triedy.</summary>
	[Fact]
	public void PrehladPoctuZiakovUkazeChlapcovADievcata()
	{
		using var a = Spusti();
		a.Form.ChangeYear(2017);
		NovaTrieda(a, "1.A", "1A", 1);
		NovyZiak(a, "Novák", "Peter", "1.A", 1, "Muž");
		NovyZiak(a, "Kováčová", "Eva", "1.A", 2, "Žena");
		NovyZiak(a, "Malá", "Jana", "1.A", 3, "Žena");

		Assert.True(a.Form.HLP.MainBarSelectItem("ItemPrehladPoctuZiakov"));
		Assert.Equal("SŠ - chlapci a dievčatá", a.Form.GetMainGrid().CurrentLayout.Key);
		var g = a.Form.GetMainGrid();
		Assert.Equal(new[] { "KompletOdbor", "TriedaMeno", "TriednyUcitel", "pocet_spolu", "pocet_spolu_ch", "pocet_spolu_d" },
			ViditelneStlpce(g).Where(k => k != "Icon"));
		var r = Enumerable.Range(0, g.RowCount).Select(i => g.GetRow(i)).Single(x => x.RowType == RowType.Record);
		Assert.Equal("1.A", r.Cells["TriedaMeno"].Text);
		Assert.Equal(new object[] { 3, 1, 2 }, new[] { "pocet_spolu", "pocet_spolu_ch", "pocet_spolu_d" }.Select(k => r.Cells[k].Value).ToArray());
	}

	/// <summary>Vysvedčenia sa vygenerujú žiakom triedy so známkami (pohlavie je zadané z pevného zoznamu).</summary>
	[Fact]
	public void VysvedceniaSaVygenerujuZiakomSoZnamkami()
	{
		using var a = Spusti();
		a.Form.ChangeYear(2017);
		NovyPredmet(a, "Matematika", "M");
		NovaTrieda(a, "1.A", "1A", 1);
		NovyZiak(a, "Novák", "Peter", "1.A", 1, "Muž");
		NovyZiak(a, "Kováčová", "Eva", "1.A", 2, "Žena");

		// známky: predmety triedy (Nastaviť predmety) a známky v mriežke
		PredmetyTriedy(a, "1.A", "M");
		// známky ako ich zapíše písanie do bunky (stĺpec mriežky a jeho KeyPress: SetModifiedFlag), potom Uložiť
		var dg = a.Form.GetDataGridZnamky();
		var cm = (CurrencyManager)dg.BindingContext[dg.DataSource, dg.DataMember ?? ""];
		int predmet = (int)a.Form.GetDataSet().Predmet.Select("p_meno = 'Matematika'")[0]["PredmetID"];
		string stlpec = cm.List.Cast<DataRowView>().First().Row.Table.Columns.Cast<DataColumn>().Single(c => c.ColumnName.StartsWith(predmet + "_")).ColumnName;
		var znamky = new Dictionary<string, string> { { "Novák, Peter", "1" }, { "Kováčová, Eva", "3" } };
		foreach (DataRowView r in cm.List)
		{
			if (!znamky.TryGetValue(r["StudentName"].ToString(), out string z)) continue;
			r.BeginEdit();
			r[stlpec] = z;
			r.EndEdit();
			a.Form.m_ZnamkyDG.SetModifiedFlag();
		}
		((Button)Pole(a.Form.HAO, "buttonSaveZnamky")).PerformClick();

		// dialóg vysvedčení, trieda 1.A, Generuj pre túto triedu
		a.Hlasenia.Clear();
		GenerujVysvedcenia(a);
		// žiadne hlásenie "Žiak nemá zadané pohlavie"; vysvedčenie má predmet, známku, priemer a prospech v rode žiaka
		Assert.Equal(0, a.Form.m_UserConsole.Count());
		var priezviska = a.Form.GetDataSet().Student.Rows.Cast<DataRow>().ToDictionary(r => r["StudentID"], r => r["p_priezvisko"]);
		var vysvedcenia = Sql(a, "select StudentID, PredmetID1, p_Znamka1_2, p_priemer_2, p_prospech_1 from Vysvedcenie where YearID = 2017")
			.Rows.Cast<DataRow>().Select(r => priezviska[r[0]] + " " + string.Join(" ", r.ItemArray.Skip(1))).OrderBy(x => x).ToArray();
		Assert.Equal(new[] { "Kováčová " + predmet + " 3 3,000 neklasifikovaná", "Novák " + predmet + " 1 1,000 neklasifikovaný" }, vysvedcenia);
	}

	/// <summary>Prehľad maturantov, predmetov a výsledkov ukáže stĺpce svojho pohľadu a maturanta s predmetom z karty.</summary>
	[Fact]
	public void PrehladMaturantovUkazeMaturantaSPredmetom()
	{
		using var a = Spusti();
		a.Form.ChangeYear(2017);
		NovyPredmet(a, "Matematika", "M");
		NovaTrieda(a, "4.A", "4A", 4);
		NovyZiak(a, "Novák", "Peter", "4.A", 1, "Muž");
		Maturant(a, "Novák", "2017/2018", "M");

		Assert.True(a.Form.HLP.MainBarSelectItem("ItemMaturitnyRozpisGrid"));
		var g = a.Form.GetMainGrid();
		Assert.Equal(new[] { "Student", "TriedaMeno", "PredmetID", "uroven", "datum", "KomisiaID", "UcebnaID", "PFEC_double", "Percentil_double", "Pisomna_double", "Ustna_double", "Prakticka_double" },
			ViditelneStlpce(g).Where(k => k != "Icon"));
		var r = Enumerable.Range(0, g.RowCount).Select(i => g.GetRow(i)).Single(x => x.RowType == RowType.Record);
		Assert.StartsWith("Novák", r.Cells["Student"].Text);
		Assert.Equal("4.A", r.Cells["TriedaMeno"].Text);
		Assert.Equal(a.Form.GetDataSet().Predmet.Select("p_meno = 'Matematika'")[0]["PredmetID"], r.Cells["PredmetID"].Value);
	}

	/// <summary>Súbor pre zriaďovateľa zapíše štatistiku ročníkov aj do vlastného zoznamu škôl;
	/// každá zo štyroch obrazoviek ukáže svoj pohľad s jeho stĺpcami a počtom žiakov ročníka.</summary>
	[Fact]
	public void StatistikyRocnikovUkazuKazdaSvojePohlady()
	{
		using var a = Spusti();
		a.Form.ChangeYear(2017);
		NovaTrieda(a, "4.A", "4A", 4);
		NovyZiak(a, "Novák", "Peter", "4.A", 1, "Muž");
		NovyZiak(a, "Kováčová", "Eva", "4.A", 2, "Žena");
		string subor = Path.Combine(a.Dir, "zriadovatel.azd");
		a.Odpovedz = Raz(f =>
			f is MsgHelp m ? Klikni(m, "OK") :
			f is evberaMessageBox e ? Klikni(e, "Áno") :
			f.GetType().Name == "DialogForm" && UlozSubor(f, subor));
		Prikaz(a, "ExportZriadovatelData");
		a.Odpovedz = null;
		Assert.True(File.Exists(subor));

		var pohlady = new[]
		{
			("ItemZriadRocnikStatistikaProspech", "Prospech", "p_prospech_prospel"),
			("ItemZriadRocnikStatistikaKlasifikacia", "Klasifikácia", "p_predmet_m"),
			("ItemZriadRocnikStatistikaSpravanie", "Správanie", "p_spravanie_1"),
			("ItemZriadRocnikStatistikaDochadzka", "Dochádzka", "p_neospravedlnene"),
		};
		foreach (var (polozka, pohlad, stlpec) in pohlady)
		{
			Assert.True(a.Form.HLP.MainBarSelectItem(polozka));
			var g = a.Form.GetMainGrid();
			Assert.Equal(pohlad, g.CurrentLayout.Key);
			var stlpce = ViditelneStlpce(g);
			Assert.Contains(stlpec, stlpce);
			Assert.All(pohlady.Where(p => p.Item2 != pohlad), p => Assert.DoesNotContain(p.Item3, stlpce));
			var r = Enumerable.Range(0, g.RowCount).Select(i => g.GetRow(i)).Single(x => x.RowType == RowType.Record);
			Assert.Equal(new object[] { 4, 2, 1 }, new[] { "p_rocnik", "p_pocet_ziakov", "p_pocet_tried" }.Select(k => r.Cells[k].Value).ToArray());
		}

		// neprospel aj neprospela sa rátajú v jednom stĺpci
		foreach (DataRow v in a.Form.GetDataSet().Vysvedcenie.Rows)
			v["p_prospech_2"] = a.Form.GetDataSet().Student.Select("StudentID = " + v["StudentID"])[0]["p_priezvisko"].Equals("Kováčová") ? "neprospela" : "neprospel";
		a.Form.m_DataProp.FillRocnikStatistika(false);
		Assert.Equal(2, a.Form.GetDataSet().Tables["RocnikStatistika"].Select("p_polrok = 2").Single()["p_prospech_neprospel"]);
	}

	/// <summary>Výkaz cestovného zapíše súbor podľa šablóny ciselniky/cestovne_priloha1.xml so žiakmi školy.</summary>
	[Fact]
	public void VykazCestovnehoZapiseZiakov()
	{
		using var a = Spusti();
		a.Form.ChangeYear(2017);
		NovaTrieda(a, "5.A", "5A", 5);
		NovyZiak(a, "Novák", "Peter", "5.A", 1, "Muž");
		NovyZiak(a, "Kováčová", "Eva", "5.A", 2, "Žena");
		Assert.True(a.Form.HLP.MainBarSelectItem("ItemZoznam"));
		string subor = Path.Combine(a.Dir, "cestovne.xls");
		a.Odpovedz = Raz(f =>
			f is frmCestovneVykaz v ? Klikni(v, "OK, vytvoriť výkaz") :
			f is evberaMessageBox e ? Klikni(e, "Nie") :
			f.GetType().Name == "DialogForm" && UlozSubor(f, subor));
		Prikaz(a, "ExportCestovne");
		a.Odpovedz = null;

		var doc = new System.Xml.XmlDocument();
		doc.Load(subor);
		var texty = doc.GetElementsByTagName("Data").Cast<System.Xml.XmlNode>().Select(n => n.InnerText).ToList();
		Assert.Contains(texty, t => t.Contains("školský rok 2017/2018"));
		Assert.Equal(new[] { "1", "Eva Kováčová", "5" }, texty.SkipWhile(t => t != "1").Take(3));
		Assert.Equal(new[] { "2", "Peter Novák", "5" }, texty.SkipWhile(t => t != "2").Take(3));
		Assert.Equal("2", texty[texty.IndexOf("Počet žiakov:") + 1]);
	}

	/// <summary>WWW stránky (HTML) sa vytvoria zo šablón html/ s menom školy a triedami.</summary>
	[Fact]
	public void WwwStrankySaVytvoriaZoSablon()
	{
		using var a = Spusti();
		a.Form.ChangeYear(2017);
		Vseob(a, "Meno školy", "Gymnázium Test");
		NovaTrieda(a, "1.A", "1A", 1);
		NovaTrieda(a, "2.B", "2B", 2);
		a.Odpovedz = Raz(f =>
			f is evberaMessageBox e ? Klikni(e, "Áno") :
			f is frmHTMLExport h ? Klikni(h, "Vytvoriť HTML stránky") :
			f.GetType().Name == "MessageBoxForm" && Klikni(f, "No"));
		Prikaz(a, "HTML");
		a.Odpovedz = null;

		string stranka = File.ReadAllText(Path.Combine(a.Dir, "html", "out", "index.html"), System.Text.Encoding.GetEncoding("windows-1250"));
		Assert.Contains("<title>Gymnázium Test</title>", stranka);
		Assert.Contains("<td>1.A</td>", stranka);
		Assert.Contains("<td>2.B</td>", stranka);
		Assert.Contains("&copy; evbeRaAgenda", stranka);
		Assert.True(File.Exists(Path.Combine(a.Dir, "html", "out", "icons", "skola.gif")));
	}

	/// <summary>WWW stránky do adresára, ktorého cestu používateľ zapíše bez lomky na konci: súbory sú v ňom.</summary>
	[Fact]
	public void WwwStrankyDoZapisanehoAdresara()
	{
		using var a = Spusti();
		string www = Path.Combine(a.Dir, "www");
		a.Odpovedz = Raz(f =>
			f is evberaMessageBox e ? Klikni(e, "Áno") :
			f is frmHTMLExport h ? (Pole<TextBox>(h, "textOutputDirectory").Text = www) != null && Klikni(h, "Vytvoriť HTML stránky") :
			f.GetType().Name == "MessageBoxForm" && Klikni(f, "No"));
		Prikaz(a, "HTML");
		a.Odpovedz = null;
		Assert.True(File.Exists(Path.Combine(www, "index.html")));
	}

	/// <summary>Graf uloženej zostavy s filtrom (iba 2. stupeň) aj kontrolou v šablóne WWW stránok: tabuľku grafu,
	/// ktorú potom číta aj {for:}, plní filter zostavy, teda bez žiakov 1.A.</summary>
	[Fact]
	public void WwwStrankyGrafSFiltromZostavy()
	{
		using var a = Spusti();
		TriedaAZiaci(a, "1.A", 1);
		string html = Path.Combine(a.Dir, "html");
		var graf = new agenda2.Graph();
		new PrintReport("Grafy", "RokyStudenta", "Graf", "Žiaci", graf.SaveArchive(), "filterKatalog2stupen", "checkTlacPoukazy", "", "graph_test.xml", "graph_test.xml", "", DateTime.Now, "", 1, false, 0, "", "", false, true, false, null, "", "", "", true, true, -1, -1, null)
			.SaveReport(new FileInfo(Path.Combine(html, "graph_test.xml")));
		File.WriteAllText(Path.Combine(html, "index.html"), "{graph:200x100;graph_test.xml}{for:RokyStudenta}<li>x</li>{endfor}{ascfooter}");
		a.Odpovedz = Raz(f =>
			f is evberaMessageBox e ? Klikni(e, "Áno") :
			f is frmHTMLExport h ? Klikni(h, "Vytvoriť HTML stránky") :
			f.GetType().Name == "MessageBoxForm" && Klikni(f, "No"));
		Prikaz(a, "HTML");
		a.Odpovedz = null;
		string stranka = File.ReadAllText(Path.Combine(html, "out", "index.html"), System.Text.Encoding.GetEncoding("windows-1250"));
		Assert.Contains("<img src=\"graph_test_200x100.jpg\"", stranka);
		Assert.Equal(0, stranka.Split(new[] { "<li>" }, StringSplitOptions.None).Length - 1);
	}

	/// <summary>Štatistiky o vzdelávacích poukazoch sa uložia do HTML súboru (šablóna web/index_vydpos.html)
	/// s údajmi školy a prijatým poukazom; školský rok poukazov 2013/2014 (MainForm.m_vzdelavaciePoukazyRok).</summary>
	[Fact]
	public void StatistikyPoukazovSaUloziaDoSuboru()
	{
		using var a = Spusti();
		a.Form.ChangeYear(2013);
		Vseob(a, "IČO Školy", "12345678");
		Vseob(a, "Meno školy", "Gymnázium Test");
		a.Odpovedz = Raz(f =>
		{
			if (f is evberaMessageBox m) return Klikni(m, "Áno");
			if (!(f is frmStudent s)) return false;
			Zapis((Control)Pole(s, "editPriezvisko"), "Externý");
			Zapis((Control)Pole(s, "editMeno"), "Ján");
			Zaskrtni((CheckBox)Pole(s, "checkExterny"));
			var zaklad = (controlTabStudentZaklad)Pole(s, "m_controlTabZaklad");
			Zapis(zaklad.editCisloPoukazuMain, "ABC1234567XY");
			Zaskrtni((CheckBox)Pole(zaklad, "checkUplatnujePoukazMain"));
			Vyber((MultiColumnCombo)Pole(zaklad, "ComboTypUplatnuje"), "E");
			return Klikni(s, "OK");
		});
		Assert.True(a.Form.HLP.MainBarSelectItem("ItemZoznam"));
		Prikaz(a, "ItemNew");
		a.Odpovedz = Raz(f =>
		{
			if (!(f is PoukazyVseob p)) return false;
			Zapis((Control)Pole(p, "editPocet"), "3");
			return Klikni(p, "OK");
		});
		Prikaz(a, "PoukazyVseob");

		string subor = Path.Combine(a.Dir, "poukazy.html");
		a.Odpovedz = Raz(f =>
			f is MsgHelp m ? Klikni(m, "OK") :
			f.GetType().Name == "DialogForm" && UlozSubor(f, subor));
		Prikaz(a, "UlozitStatistiky");
		a.Odpovedz = null;

		string stranka = File.ReadAllText(subor, System.Text.Encoding.GetEncoding("windows-1250"));
		Assert.Contains("action=\"http://www.poukazy.sk/formular2013.php\"", stranka);
		Assert.Contains("name=\"ico\" value=\"12345678\"", stranka);
		Assert.Contains("name=\"nazov\" value=\"Gymnázium Test\"", stranka);
		Assert.Contains("name=\"prijate\" value=\"ABC1234567XY", stranka);
		Assert.Contains("name=\"nesplnili2005\" value=\"3\"", stranka);
	}

	/// <summary>Okno údajov pre RIS sa otvorí bez hlásenia o chýbajúcom číselníku (typ_prevadzky, oblast_posobnosti).</summary>
	[Fact]
	public void UdajePreRisBezChybyCiselnika()
	{
		using var a = Spusti();
		Prikaz(a, "OdoslatRIS");
		Assert.Contains(a.Hlasenia, h => h.StartsWith("frmQuickRIS "));
		// FilterCombo.LoadDataCiselnik ohlási chýbajúci súbor oknom "... - Chybové hlásenie"
		Assert.DoesNotContain(a.Hlasenia, h => h.Contains("Chybové hlásenie"));
	}

	/// <summary>Rozbaľovací zoznam učiteľov (triedny v dialógu triedy): riadok učiteľa má stĺpec TypZamestnancaRod, ktorý
	/// LoadingRowUcitel vypĺňa (v neregistrovanej kópii text verzie 2008).</summary>
	[Fact]
	public void ZoznamUcitelovMaTypZamestnancaVRode()
	{
		using var a = Spusti(false);
		a.Odpovedz = Raz(f =>
		{
			if (!(f is frmUcitel u)) return false;
			Zapis((Control)Pole(u, "editPriezvisko"), "Horák");
			Zapis((Control)Pole(u, "editMeno"), "Jozef");
			Zapis((Control)Pole(u, "editSkratka"), "HO");
			return Klikni(u, "OK");
		});
		Assert.True(a.Form.HLP.MainBarSelectItem("ItemOtherUcitelia"));
		Prikaz(a, "ItemNew");
		string[] riadok = null;
		a.Odpovedz = Raz(f =>
		{
			if (!(f is frmTrieda t)) return false;
			var zoznam = ((MultiColumnCombo)Pole(t, "comboTriedy")).DropDownList;
			var r = Enumerable.Range(0, zoznam.RowCount).Select(i => zoznam.GetRow(i)).First(x => x.RowType == RowType.Record);
			riadok = new[] { r.Cells[DataLoadingRowTools.DisplayTextStlpec].Text, (string)r.Cells["TypZamestnancaRod"].Value };
			return Klikni(t, "Zrušiť");
		});
		Assert.True(a.Form.HLP.MainBarSelectItem("ItemTriedyZoznam"));
		Prikaz(a, "ItemNew");
		a.Odpovedz = null;
		Assert.Equal(new[] { "Horák Jozef", DataLoadingRowTools.AzVoVerzii2008 }, riadok);
	}
}
