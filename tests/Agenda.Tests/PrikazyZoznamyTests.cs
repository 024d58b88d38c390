using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using agenda2;
using Janus.Windows.GridEX;
using Janus.Windows.GridEX.EditControls;
using Xunit;
using static Agenda.Tests.DataSuboryTests;
using Sluzby = Agenda.Tests.WebSluzbyTests.Sluzby;

namespace Agenda.Tests;

/// <summary>
/// Príkazy ribbonu zo záložiek Súbor, Zoznamy, Pohľad a Poukazy: záloha a koniec, zoznamy, ktoré príkaz ukáže,
/// s údajmi zadanými cez dialógy programu, pamätaný výber, veľkosť písma mriežky a vzdelávacie a kultúrne poukazy.
/// Registrovaný program (plná verzia) za kontrolou registrácie vlastným volaním testu.
/// </summary>
public class PrikazyZoznamyTests
{
	private static AgendaStart Spusti() => AgendaStart.Spusti(true, true);

	/// <summary>Dialóg, ktorý otvorí príkaz: vyplní sa a potvrdí OK (otázky programu Áno).</summary>
	private static void Dialog<T>(AgendaStart a, string prikaz, Action<T> vypln) where T : Form
	{
		a.Odpovedz = Raz(f =>
		{
			if (f is evberaMessageBox m) return Klikni(m, "Áno");
			if (!(f is T d)) return false;
			vypln(d);
			return Klikni(d, "OK");
		});
		Prikaz(a, prikaz);
		a.Odpovedz = null;
	}

	private static List<string> Stlpec(AgendaStart a, string stlpec)
	{
		var g = a.Form.GetMainGrid();
		return Enumerable.Range(0, g.RowCount).Select(i => g.GetRow(i)).Where(r => r.RowType == RowType.Record)
			.Select(r => r.Cells[stlpec].Text).ToList();
	}

	private static void Ziaci(AgendaStart a)
	{
		NovaTrieda(a, "1.A", "1A", 1);
		NovyZiak(a, "Novák", "Peter", "1.A", 1, "Muž");
		NovyZiak(a, "Kováčová", "Eva", "1.A", 2, "Žena");
	}

	private static void Ucitel(AgendaStart a, string priezvisko, string meno, string skratka)
	{
		Assert.True(a.Form.HLP.MainBarSelectItem("ItemOtherUcitelia"));
		Dialog<frmUcitel>(a, "ItemNew", u =>
		{
			Zapis((Control)Pole(u, "editPriezvisko"), priezvisko);
			Zapis((Control)Pole(u, "editMeno"), meno);
			Zapis((Control)Pole(u, "editSkratka"), skratka);
		});
	}

	/// <summary>Príkaz ukáže svoju obrazovku (alebo pohľad) so záznamami zadanými cez dialógy programu.</summary>
	[Theory]
	[InlineData("ZoznamTriedy", "ItemTriedyZoznam", "ziaci", "Meno", "1.A")]
	[InlineData("ZoznamStudenti", "ItemZoznam", "ziaci", "p_priezvisko", "Kováčová Novák")]
	[InlineData("ZoznamStudentiSub", "ItemZoznam", "ziaci", "p_priezvisko", "Kováčová Novák")]
	[InlineData("RegisterZiakovSub", "ItemRegisterZiakov", "ziaci", "p_priezvisko", "Kováčová Novák")]
	[InlineData("RegisterZiakov", "ItemRegisterZiakov", "ziaci", "p_priezvisko", "Kováčová Novák")]
	[InlineData("KartyStudentiSub", "ItemKarty", "ziaci", "p_priezvisko", "Kováčová Novák")]
	[InlineData("ZoznamUcitelia", "ItemOtherUcitelia", "ucitelia", "p_priezvisko", "Biely Horváthová")]
	[InlineData("ZoznamUciteliaSub", "ItemOtherUcitelia", "ucitelia", "p_priezvisko", "Biely Horváthová")]
	[InlineData("RegisterUcitelovSub", "ItemRegisterUcitelov", "ucitelia", "p_priezvisko", "Biely Horváthová")]
	[InlineData("RegisterUcitelov", "ItemRegisterUcitelov", "ucitelia", "p_priezvisko", "Biely Horváthová")]
	[InlineData("ZoznamUcebne", "ItemUcebna", "ucebne", "p_nazov", "U1 U2")]
	[InlineData("ZoznamKredity", "SkolenieUcitel", "kredity", "p_kredit", "5")]
	public void PrikazUkazeZadaneZaznamy(string prikaz, string polozka, string zaznamy, string stlpec, string hodnoty)
	{
		using var a = Spusti();
		a.Form.ChangeYear(2017);
		if (zaznamy == "ziaci") Ziaci(a);
		if (zaznamy == "ucitelia" || zaznamy == "kredity")
		{
			Ucitel(a, "Horváthová", "Anna", "HO");
			Ucitel(a, "Biely", "Ján", "BI");
		}
		if (zaznamy == "ucebne")
		{
			Assert.True(a.Form.HLP.MainBarSelectItem("ItemUcebna"));
			foreach (string u in new[] { "U1", "U2" })
				Dialog<frmUcebna>(a, "ItemNew", d => Zapis((Control)Pole(d, "editNazov"), u));
		}
		if (zaznamy == "kredity")
		{
			Assert.True(a.Form.HLP.MainBarSelectItem("ItemSkolenie"));
			Dialog<frmSkolenie>(a, "ItemNew", d => Zapis((Control)Pole(d, "editNazov"), "Kurz IKT"));
			Prikaz(a, prikaz);
			// učiteľ šípkou dole a Enterom v rozbalenom zozname, Escape v znova otvorenom zozname, dva razy Tab a kredit tomu, čo má fokus,
			// a Alt+O v otvorenom zozname (stlačí OK dialógu): klávesy ako správy, ktoré idú slučkou dialógu (cez zachytenie klávesnice Mono),
			// každá až po spracovaní predošlej
			Queue<Action> kroky = null;
			a.Odpovedz = f =>
			{
				if (!(f is frmSkolenieUcitel d)) return false;
				if (kroky != null) return kroky.Count > 0;
				var post = typeof(Control).Assembly.GetType("System.Windows.Forms.XplatUI").GetMethods(System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic).Single(m => m.Name == "PostMessage" && m.GetParameters().Length == 4);
				void Posli(Control c, int sprava, int w) => post.Invoke(null, new object[] { c.Handle, Enum.ToObject(post.GetParameters()[1].ParameterType, sprava), (IntPtr)w, IntPtr.Zero });
				var ucitel = (MultiColumnCombo)Pole(d, "comboUcitel");
				var zoznam = ucitel.DropDownList.Controls.OfType<DataGridView>().Single();
				Control Fokus() => Vsetky(d).Prepend(zoznam).First(c => c.Focused);
				Vyber((MultiColumnCombo)Pole(d, "comboSkolenie"), "Kurz IKT");
				kroky = new Queue<Action>(new Action[] { () => ucitel.DroppedDown = true, () => Posli(zoznam, 0x100, (int)Keys.Down), () => Posli(zoznam, 0x100, (int)Keys.Enter),
					() => ucitel.DroppedDown = true, () => Posli(zoznam, 0x100, (int)Keys.Escape), () => Posli(Fokus(), 0x100, (int)Keys.Tab), () => Posli(Fokus(), 0x100, (int)Keys.Tab),
					() => Posli(Fokus(), 0x102, '5'),
					() => ucitel.DroppedDown = true, () => Posli(zoznam, 0x104, (int)Keys.Menu), () => Posli(Fokus(), 0x106, 'o') });
				void Krok() { kroky.Dequeue()(); if (kroky.Count > 0) d.BeginInvoke((Action)Krok); }
				Krok();
				return true;
			};
			Prikaz(a, "ItemNew");
			a.Odpovedz = null;
			Assert.Equal(new[] { Convert.ToString(a.Form.GetDataSet().Tables["Ucitel"].Select("p_priezvisko='Horváthová'").Single()["UcitelID"]) },
				Sql(a, "select UcitelID from SkolenieUcitel").Rows.Cast<DataRow>().Select(r => Convert.ToString(r[0])));
		}
		Assert.True(a.Form.HLP.MainBarSelectItem("ItemPohlavie"));
		a.Hlasenia.Clear();

		Prikaz(a, prikaz);
		Assert.Empty(a.Hlasenia);
		Assert.Empty(a.Vynimky);
		// obrazovka ľavého panela, alebo pohľad bez položky panela (MainBar_Select)
		Assert.Contains(polozka, new[] { a.Form.MainBarLastSelectedItem, a.Form.m_CurrentViewTable });
		Assert.Equal(hodnoty, string.Join(" ", Stlpec(a, stlpec).OrderBy(x => x)));
	}

	/// <summary>Karta učiteľa, záložka Školenia: bez automatického výpočtu sa zapísaný súčet kreditov uloží.</summary>
	[Fact]
	public void SucetKreditovUcitelaSaUlozi()
	{
		using var a = Spusti();
		a.Odpovedz = Raz(f =>
		{
			if (!(f is frmUcitel u)) return false;
			Zapis((Control)Pole(u, "editPriezvisko"), "Horváthová");
			Zapis((Control)Pole(u, "editMeno"), "Anna");
			((DevComponents.DotNetBar.SuperTabControl)Pole(u, "superTab")).SelectedTab = (DevComponents.DotNetBar.SuperTabItem)Pole(u, "tabSkolenia");
			var s = (controlTabSkolenia)Pole(u, "m_controlTabSkolenia");
			Zapis(s.editKreditSumar, "12");
			return Klikni(u, "OK");
		});
		Assert.True(a.Form.HLP.MainBarSelectItem("ItemOtherUcitelia"));
		Prikaz(a, "ItemNew");
		a.Odpovedz = null;
		Assert.Equal("12", Convert.ToString(Sql(a, "SELECT p_kredit FROM Ucitel").Rows[0][0]));
	}

	/// <summary>Zoznam kreditov učiteľov: iná kategória vzdelávania zvolená v dialógu záznamu a Zrušiť nechajú záznam, ako bol.</summary>
	[Fact]
	public void KategoriaVzdelavaniaPoZruseniOstane()
	{
		using var a = Spusti();
		Ucitel(a, "Horváthová", "Anna", "HO");
		Assert.True(a.Form.HLP.MainBarSelectItem("ItemSkolenie"));
		Dialog<frmSkolenie>(a, "ItemNew", d => Zapis((Control)Pole(d, "editNazov"), "Kurz IKT"));
		Prikaz(a, "ZoznamKredity");
		object ucitel = a.Form.GetDataSet().Ucitel.Rows[0]["UcitelID"];
		Dialog<frmSkolenieUcitel>(a, "ItemNew", d => { ((MultiColumnCombo)Pole(d, "comboUcitel")).Value = ucitel; Vyber((MultiColumnCombo)Pole(d, "comboSkolenie"), "Kurz IKT"); });
		var r = a.Form.GetDataSet().SkolenieUcitel.Cast<MainDataSet.SkolenieUcitelRow>().Single();
		VyberRiadok(a, "SkolenieUcitelID", r.SkolenieUcitelID);
		a.Odpovedz = Raz(f =>
		{
			if (!(f is frmSkolenieUcitel d)) return false;
			((DevComponents.DotNetBar.ButtonItem)Pole(d, "btnKategoriaDosiahnute")).RaiseClick();
			return Klikni(d, "Zrušiť");
		});
		Prikaz(a, "ItemEdit");
		a.Odpovedz = null;
		Assert.Equal(3, r.p_typ_vzdelania);
	}

	/// <summary>Záloha sa vytvorí (zip v zozname záloh okna Záloha) a obnoví: trieda zadaná po zálohe v obnovenej databáze nie je.</summary>
	[Fact]
	public void ZalohaSaVytvoriAObnovi()
	{
		using var a = Spusti();
		a.Form.ChangeYear(2017);
		NovaTrieda(a, "1.A", "1A", 1);
		object[] Triedy() => Sql(a, "select Meno from Trieda").Rows.Cast<DataRow>().Select(r => r[0]).ToArray();
		var pred = Triedy();
		Assert.Single(pred);
		var zalohy = new List<string>();
		int krok = 0;
		a.Odpovedz = f =>
		{
			if (f is evberaMessageBox m) { krok = 2; return Klikni(m, "Nie"); }
			if (!(f is frmZaloha z)) return false;
			if (krok == 0) { krok = 1; return Klikni(z, "Vytvor zálohu"); }
			if (krok == 1) return true;
			foreach (ListViewItem i in ((ListView)Pole(z, "listDB")).Items)
				zalohy.Add(i.SubItems[3].Text + ": " + ((AgendaBackupDatabaza)i.Tag).Subor.FullName);
			return false;
		};
		Prikaz(a, "Zaloha");
		a.Odpovedz = null;
		// okrem automatickej zálohy programu
		string zip = zalohy.Single(z => z.StartsWith("Používateľom vytvorená záloha: "));
		zip = zip.Substring(zip.IndexOf(": ") + 2);
		Assert.True(File.Exists(zip), zip);

		NovaTrieda(a, "2.B", "2B", 2);
		Assert.Equal(2, Triedy().Length);
		a.Odpovedz = Raz(f =>
		{
			if (f is evberaMessageBox m) return Klikni(m, m.Text.Contains("Otázka") ? "Áno" : "OK");
			if (!(f is frmZaloha z)) return false;
			((ListView)Pole(z, "listDB")).Items.Cast<ListViewItem>().First(i => i.SubItems[3].Text == "Používateľom vytvorená záloha").Selected = true;
			((DevComponents.DotNetBar.TabControl)Pole(z, "tabZaloha")).SelectedTab = (DevComponents.DotNetBar.TabItem)Pole(z, "tabObnova");
			return Klikni(z, "Obnoviť vybranú zálohu databázy...");
		});
		Prikaz(a, "Zaloha");
		a.Odpovedz = null;
		Assert.True(a.Hlasenia.Any(h => h.Contains("Databáza bola obnovená zo zálohy.")), string.Join("\n", a.Hlasenia));
		Assert.Equal(pred, Triedy());
	}

	/// <summary>Koniec zavrie hlavné okno a zapíše odhlásenie prihláseného (čas odhlásenia v LoginLog).</summary>
	[Fact]
	public void KoniecZavrieHlavneOkno()
	{
		using var a = Spusti();
		Assert.True(a.Form.Visible);
		Assert.Equal(DBNull.Value, Sql(a, "select p_logout from LoginLog").Rows[0][0]);
		Prikaz(a, "Koniec");
		Assert.True(a.Form.IsDisposed);
		Assert.NotEqual(DBNull.Value, Sql(a, "select p_logout from LoginLog").Rows[0][0]);
	}

	/// <summary>Pamätať výber ukáže stĺpec označenia; riadky označené kliknutím ostanú označené a vybrané (SRS ich vezme) aj po návrate na obrazovku, stĺpce s číselníkom ukazujú mená; súčtový riadok nemá zaškrtávač ani obrázok.</summary>
	[Fact]
	public void PamatatVyberZapamataOznaceneRiadky()
	{
		using var a = Spusti();
		a.Form.ChangeYear(2017);
		Ziaci(a);
		Assert.True(a.Form.HLP.MainBarSelectItem("ItemZoznam"));
		Prikaz(a, "Selektor");
		// stĺpec označenia si program pamätá v statickom poli: ďalšie testy ho nemajú zdediť
		try
		{
			var g = a.Form.GetMainGrid();
			Assert.True(g.RootTable.Columns.Contains("Selektor"));
			// klik do zaškrtávača riadkov Novák a Kováčová a hneď na inú obrazovku
			var dgv = g.Controls.OfType<DataGridView>().Single();
			void Oznac(string stlpec, string text)
			{
				int r = Enumerable.Range(0, g.RowCount).First(i => g.GetRow(i).RowType == RowType.Record && g.GetRow(i).Cells[stlpec].Text == text);
				var bunka = dgv.GetCellDisplayRectangle(dgv.Columns["Selektor"].Index, r, false);
				var mys = new MouseEventArgs(MouseButtons.Left, 1, bunka.X + bunka.Width / 2, bunka.Y + bunka.Height / 2, 0);
				foreach (string m in new[] { "OnMouseDown", "OnMouseUp", "OnMouseClick" })
					typeof(DataGridView).GetMethod(m, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(dgv, new object[] { mys });
			}
			IEnumerable<string> Oznaceni(string stlpec) => Enumerable.Range(0, g.RowCount).Select(i => g.GetRow(i))
				.Where(x => x.RowType == RowType.Record && Equals(x.Cells["Selektor"].Value, true)).Select(x => x.Cells[stlpec].Text).OrderBy(x => x);
			foreach (string ziak in new[] { "Novák", "Kováčová" })
				Oznac("p_priezvisko", ziak);

			Assert.True(a.Form.HLP.MainBarSelectItem("ItemTriedyZoznam"));
			Assert.True(a.Form.HLP.MainBarSelectItem("ItemZoznam"));
			a.Ukaz(300);
			g = a.Form.GetMainGrid();
			Assert.Equal(new[] { "Kováčová", "Novák" }, Oznaceni("p_priezvisko"));
			// SRS berie žiakov z výberu hlavnej mriežky; vybraní sú obaja označení
			Assert.Equal(2, frmHromadne.GetSelectedRows(a.Form, "Student", null).Count);
			// stĺpec s číselníkom ukáže v mriežke meno ako bez označovania, nie kód
			dgv = g.Controls.OfType<DataGridView>().Single();
			int novak = Enumerable.Range(0, g.RowCount).First(i => g.GetRow(i).RowType == RowType.Record && g.GetRow(i).Cells["p_priezvisko"].Text == "Novák");
			Assert.Equal("Muž", dgv["p_pohlavie", novak].FormattedValue);
			// Inventár so súčtovým riadkom: riadok položky má zaškrtávač, súčtový riadok v stĺpcoch ☑ a Icon nič (ani krížik)
			Assert.True(a.Form.HLP.MainBarSelectItem("ItemInventar"));
			Dialog<frmInventar>(a, "ItemNew", d => Nastav(d, "editp_cislo", "1"));
			a.Ukaz(300);
			dgv = a.Form.GetMainGrid().Controls.OfType<DataGridView>().Single();
			Assert.Equal(new object[] { 1, RowType.TotalRow }, new object[] { a.Form.GetMainGrid().RowCount, a.Form.GetMainGrid().GetTotalRow().RowType });
			using var obraz = new System.Drawing.Bitmap(dgv.Width, dgv.Height);
			dgv.DrawToBitmap(obraz, new System.Drawing.Rectangle(0, 0, dgv.Width, dgv.Height));
			int Farieb(string stlpec, int riadok)
			{
				var b = dgv.GetCellDisplayRectangle(dgv.Columns[stlpec].Index, riadok, false);
				return Enumerable.Range(b.Left + 2, b.Width - 4).SelectMany(x => Enumerable.Range(b.Top + 2, b.Height - 4).Select(y => obraz.GetPixel(x, y))).Distinct().Count();
			}
			Assert.True(Farieb("Selektor", 0) > 1);
			Assert.Equal(new[] { 1, 1 }, new[] { Farieb("Selektor", 1), Farieb("Icon", 1) });
			// označené položky Inventára ostanú označené aj po návrate na obrazovku (Inventár po výbere riadkov robí Refetch)
			Dialog<frmInventar>(a, "ItemNew", d => Nastav(d, "editp_cislo", "2"));
			a.Ukaz(300);
			g = a.Form.GetMainGrid();
			foreach (string cislo in new[] { "1", "2" })
				Oznac("p_cislo", cislo);
			Assert.True(a.Form.HLP.MainBarSelectItem("ItemTriedyZoznam"));
			Assert.True(a.Form.HLP.MainBarSelectItem("ItemInventar"));
			a.Ukaz(300);
			g = a.Form.GetMainGrid();
			Assert.Equal(new[] { "1", "2" }, Oznaceni("p_cislo"));
		}
		finally { controlHlavneAgendoveOkno.m_bMainGridShowSelektor = false; }
	}

	/// <summary>Zväčšiť a Zmenšiť menia písmo hlavnej mriežky po 10 %, Štandard ho vráti; na obrazovke ho nasleduje
	/// písmo a výška riadkov zoznamu.</summary>
	[Fact]
	public void PismoMriezkySaZvacsiZmensiAVrati()
	{
		using var a = Spusti();
		a.Form.ChangeYear(2017);
		Ziaci(a);
		Assert.True(a.Form.HLP.MainBarSelectItem("ItemZoznam"));
		var g = a.Form.GetMainGrid();
		float p = g.Font.Size;
		int v = Riadok(g).Height;
		Prikaz(a, "PohladZoomIn");
		Prikaz(a, "PohladZoomIn");
		Assert.Equal(p * 1.21, g.Font.Size, 1);
		Assert.Equal(p * 1.21, Riadok(g).Cells["p_priezvisko"].InheritedStyle.Font.Size, 1);
		Assert.True(Riadok(g).Height > v);
		Prikaz(a, "PohladZoomOut");
		Assert.Equal(p * 1.1, g.Font.Size, 1);
		Prikaz(a, "PohladZoomReset");
		Assert.Equal(p, g.Font.Size);
		Assert.Equal(p, Riadok(g).Cells["p_priezvisko"].InheritedStyle.Font.Size);
		Assert.Equal(v, Riadok(g).Height);
		Prikaz(a, "PohladZoomOut");
		Assert.Equal(p / 1.1, g.Font.Size, 1);
	}

	/// <summary>Prvý riadok zoznamu, ako ho ukazuje obrazovka (po odložených zmenách mriežky).</summary>
	private static DataGridViewRow Riadok(GridEX g)
	{
		Application.DoEvents();
		return g.Controls.OfType<DataGridView>().Single().Rows[0];
	}

	/// <summary>E3: Ctrl+plus, Ctrl+mínus (numerická klávesnica), Ctrl+0 a Ctrl+koliesko myši v zozname zväčšia, zmenšia
	/// a vrátia jeho písmo.</summary>
	[Fact]
	public void KlavesyLupyZvacsiaAVratiaPismoZoznamu()
	{
		using var a = Spusti();
		a.Form.ChangeYear(2017);
		Ziaci(a);
		Assert.True(a.Form.HLP.MainBarSelectItem("ItemZoznam"));
		var g = a.Form.GetMainGrid();
		var dgv = g.Controls.OfType<DataGridView>().Single();
		float Pismo() => Riadok(g).Cells["p_priezvisko"].InheritedStyle.Font.Size;
		float p = Pismo();
		const System.Reflection.BindingFlags bf = System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic;
		// zúbok kolieska: Mono ho pošle ako WM_MOUSEWHEEL oknu s fokusom, vnútornej mriežke zoznamu
		void Koliesko(int zubok) => typeof(Control).GetMethod("WndProc", bf).Invoke(dgv, new object[] { Message.Create(dgv.Handle, 0x020A, (IntPtr)(zubok << 16), (IntPtr)(30 << 16 | 10)) });
		void Stlac(Keys k) => Klaves(a, Keys.Control | k);
		Stlac(Keys.Add);
		Stlac(Keys.Add);
		Assert.Equal(p * 1.21, Pismo(), 1);
		Stlac(Keys.Subtract);
		Assert.Equal(p * 1.1, Pismo(), 1);
		dgv.CurrentCell = Riadok(g).Cells["p_priezvisko"];
		object bunka = dgv.CurrentCell.FormattedValue;
		Stlac(Keys.D0);
		Assert.Equal(p, Pismo());
		// Ctrl+0 bunku, ktorú zoznam nedovolí meniť, nevymaže
		Assert.Equal(bunka, dgv.CurrentCell.FormattedValue);
		// koliesko s držaným Ctrl: stav Ctrl program číta z klávesnice (Mono pod X11: jej tabuľka stavu kláves)
		var stav = StavKlaves();
		stav[(int)Keys.ControlKey] = 0x80;
		try
		{
			// jeden zúbok je jeden krok lupy
			Koliesko(120);
			Assert.Equal(p * 1.1, Pismo(), 1);
			Koliesko(-120);
			Assert.Equal(p, Pismo());
		}
		finally { stav[(int)Keys.ControlKey] = 0; }
	}

	/// <summary>Žiak s rodným číslom (karta žiaka, záložka Základ).</summary>
	private static void ZiakSRodnymCislom(AgendaStart a, string priezvisko, string meno, int cislo, string pohlavie, string rc)
	{
		Assert.True(a.Form.HLP.MainBarSelectItem("ItemZoznam"));
		Dialog<frmStudent>(a, "ItemNew", s =>
		{
			Zapis((Control)Pole(s, "editPriezvisko"), priezvisko);
			Zapis((Control)Pole(s, "editMeno"), meno);
			Vyber((MultiColumnCombo)Pole(s, "comboTrieda"), "1.A");
			Zapis((Control)Pole(s, "editCislo"), cislo.ToString());
			var zaklad = (controlTabStudentZaklad)Pole(s, "m_controlTabZaklad");
			Vyber(zaklad.comboPohlavie, pohlavie);
			Zapis((Control)Pole(zaklad, "editRodneCislo"), rc);
		});
	}

	/// <summary>Čísla vzdelávacích poukazov sa vygenerujú žiakom triedy (rok, IČO, kód triedy, číslo v katalógu);
	/// trieda so žiakom bez rodného čísla je v zozname označená chybou a nedostane nič. Školský rok poukazov 2013/2014
	/// (MainForm.m_vzdelavaciePoukazyRok).</summary>
	[Fact]
	public void CislaPoukazovSaVygenerujuZiakomTriedy()
	{
		using var a = Spusti();
		a.Form.ChangeYear(2013);
		Vseob(a, "IČO Školy", "123456789");
		NovaTrieda(a, "1.A", "1A", 1);
		ZiakSRodnymCislom(a, "Novák", "Peter", 1, "Muž", "060115/0011");
		ZiakSRodnymCislom(a, "Kováčová", "Eva", 2, "Žena", "065520/0007");
		NovaTrieda(a, "2.B", "2B", 2);
		NovyZiak(a, "Malý", "Ján", "2.B", 1, "Muž");
		a.Hlasenia.Clear();

		var chybne = new List<string>();
		a.Odpovedz = Raz(f =>
		{
			if (f is evberaMessageBox m) return Klikni(m, m.Text.Contains("Otázka") ? "Áno" : "OK");
			if (!(f is GenerPoukazy g)) return false;
			var zoznam = (ListView)Pole(g, "listTriedy");
			chybne.AddRange(zoznam.Items.Cast<ListViewItem>().Where(i => (int)i.Tag < 0).Select(i => i.Text));
			zoznam.Items.Cast<ListViewItem>().Single(i => i.Text == "1.A").Selected = true;
			return Klikni(g, "Generuj čísla poukazov triedy 1.A");
		});
		Prikaz(a, "GenerPoukazy");
		a.Odpovedz = null;
		Assert.Equal(new[] { "2.B" }, chybne);
		Assert.Contains(a.Hlasenia, h => h.Contains("boli úspešne vygenerované a priradené žiakom triedy 1.A. Počet: 2"));
		a.Form.m_DataManag.FillStudents();
		var cisla = a.Form.GetDataSet().Student.Rows.Cast<DataRow>().Where(r => (int)r["YearID"] == 2013)
			.Select(r => r["p_priezvisko"] + " " + r["p_cisloVzdPoukazu"]).OrderBy(x => x);
		Assert.Equal(new[] { "Kováčová 131234567891A02", "Malý ", "Novák 131234567891A01" }, cisla);
	}

	/// <summary>Všeobecné údaje poukazov: počet mimo 0–2000 program odmietne, platný uloží a okno ho znova ukáže.</summary>
	[Fact]
	public void VseobecneUdajePoukazovSaUlozia()
	{
		using var a = Spusti();
		a.Form.ChangeYear(2013);
		var vybavene = new HashSet<Control>();
		a.Odpovedz = f =>
		{
			if (Application.OpenForms.Cast<Form>().Last(x => x.Visible && x.Modal) != f) return true;
			if (f is evberaMessageBox m) return !vybavene.Add(m) || Klikni(m, "OK");
			if (!(f is PoukazyVseob p)) return false;
			var pocet = (Control)Pole(p, "editPocet");
			if (vybavene.Add(p)) { Zapis(pocet, "2500"); return Klikni(p, "OK"); }
			if (pocet.Text == "" && vybavene.Add(pocet)) { Zapis(pocet, "7"); return Klikni(p, "OK"); }
			return true;
		};
		Prikaz(a, "PoukazyVseob");
		Assert.Single(a.Hlasenia, h => h.Contains("Zadajte prosím číslo od 0 - 2000"));
		string znova = null;
		a.Odpovedz = Raz(f =>
		{
			if (f is PoukazyVseob p) znova = ((Control)Pole(p, "editPocet")).Text;
			return false;
		});
		Prikaz(a, "PoukazyVseob");
		a.Odpovedz = null;
		Assert.Equal("7", znova);
	}

	/// <summary>Priemerné známky žiakov: žiak s vysvedčením (známky z dvoch predmetov, Generuj vysvedčenia) má ich priemer.</summary>
	[Fact]
	public void PriemeryZiakovMajuPriemerZnamok()
	{
		using var a = Spusti();
		a.Form.ChangeYear(2017);
		NovyPredmet(a, "Matematika", "M");
		NovyPredmet(a, "Fyzika", "F");
		Ziaci(a);
		// predmety triedy (Nastaviť predmety) a známky v mriežke známok, Uložiť
		PredmetyTriedy(a, "1.A", "M", "F");
		var dg = a.Form.GetDataGridZnamky();
		var cm = (CurrencyManager)dg.BindingContext[dg.DataSource, dg.DataMember ?? ""];
		var stlpce = cm.List.Cast<DataRowView>().First().Row.Table.Columns.Cast<DataColumn>().Select(c => c.ColumnName).ToList();
		string Stlpec(string predmet) => stlpce.Single(c => c.StartsWith(a.Form.GetDataSet().Predmet.Select("p_meno = '" + predmet + "'")[0]["PredmetID"] + "_"));
		var znamky = new Dictionary<string, string[]> { { "Novák, Peter", new[] { "1", "2" } }, { "Kováčová, Eva", new[] { "3", "3" } } };
		foreach (DataRowView r in cm.List)
		{
			if (!znamky.TryGetValue(r["StudentName"].ToString(), out string[] z)) continue;
			r.BeginEdit();
			r[Stlpec("Matematika")] = z[0];
			r[Stlpec("Fyzika")] = z[1];
			r.EndEdit();
			a.Form.m_ZnamkyDG.SetModifiedFlag();
		}
		((Button)Pole(a.Form.HAO, "buttonSaveZnamky")).PerformClick();
		// vysvedčenia triedy 1.A
		GenerujVysvedcenia(a);
		a.Hlasenia.Clear();

		Prikaz(a, "PriemeryZiakovSub");
		Assert.Empty(a.Hlasenia);
		Assert.Equal(23, a.Form.m_currentlyShowing);
		var g = a.Form.GetMainGrid();
		var priemery = Enumerable.Range(0, g.RowCount).Select(i => g.GetRow(i)).Where(r => r.RowType == RowType.Record)
			.Select(r => r.Cells["Priezvisko"].Text + " " + r.Cells["2017_2_priemer"].Value).OrderBy(x => x);
		Assert.Equal(new[] { "Kováčová 3", "Novák 1,5" }, priemery);
		// vybrané predmety: zaškrtnutá Fyzika ostane zaškrtnutá aj po prepnutí na všetky predmety a obnovení zoznamov
		var c = a.Form.m_controlPriemeryZiakov;
		var zoznam = (ListView)Pole(c, "listPredmety");
		((DevComponents.DotNetBar.Controls.CheckBoxX)Pole(c, "checkPredmetyVybrane")).Checked = true;
		zoznam.Items.Cast<ListViewItem>().Single(i => i.Text == "F").Checked = true;
		((DevComponents.DotNetBar.Controls.CheckBoxX)Pole(c, "checkPredmetyVsetky")).Checked = true;
		c.UpdateZoznamy();
		((DevComponents.DotNetBar.Controls.CheckBoxX)Pole(c, "checkPredmetyVybrane")).Checked = true;
		Assert.Equal(new[] { "F" }, zoznam.Items.Cast<ListViewItem>().Where(i => i.Checked).Select(i => i.Text));
	}

	/// <summary>Údaje o vzdelávacích poukazoch (škola, prijatý poukaz externého žiaka, počet z Všeobecných údajov poukazov)
	/// sa odošlú zástupcovi služby poukazov, ktorý ich zapíše s číslom protokolu. Pod Mono RichTextBox súhrnu v okne
	/// registrácie hádže pri prepočte riadkov (Mono Line.RecalculateLine) výnimku; okno sa ukáže a odoslanie prebehne.</summary>
	[Fact]
	public void StatistikyPoukazovSaOdoslu()
	{
		using var sluzby = new Sluzby();
		using var a = Spusti();
		a.Form.ChangeYear(2013);
		Vseob(a, "IČO Školy", "12345678");
		Vseob(a, "Meno školy", "Gymnázium Test");
		Assert.True(a.Form.HLP.MainBarSelectItem("ItemZoznam"));
		Dialog<frmStudent>(a, "ItemNew", s =>
		{
			Zapis((Control)Pole(s, "editPriezvisko"), "Externý");
			Zapis((Control)Pole(s, "editMeno"), "Ján");
			Zaskrtni((CheckBox)Pole(s, "checkExterny"));
			var zaklad = (controlTabStudentZaklad)Pole(s, "m_controlTabZaklad");
			Zapis(zaklad.editCisloPoukazuMain, "ABC1234567XY");
			Zaskrtni((CheckBox)Pole(zaklad, "checkUplatnujePoukazMain"));
			Vyber((MultiColumnCombo)Pole(zaklad, "ComboTypUplatnuje"), "E");
		});
		Dialog<PoukazyVseob>(a, "PoukazyVseob", p => Zapis((Control)Pole(p, "editPocet"), "3"));
		a.Hlasenia.Clear();

		a.Odpovedz = Raz(f =>
		{
			if (f is MainTools.frmChooseStats c)
			{
				var zbery = (ListBox)Pole(c, "listZbery");
				zbery.SelectedIndex = Enumerable.Range(0, zbery.Items.Count).First(i => zbery.Items[i].ToString().StartsWith("Odoslanie údajov o vzdelávacích poukazoch"));
				return Klikni(c, "OK");
			}
			if (f is frmVzdelavaciePoukazyRegistruj r) return Klikni(r, "OK - chceme odoslať");
			// protokol zo služby: pri zatvorení (mimo tiku strážcu) sa program pýta, či sa ho podarilo vytlačiť
			if (f is PrintTELVOTOR t) { t.BeginInvoke((Action)t.Close); return true; }
			if (f is evberaMessageBox m && m.Text.Contains("Otázka")) return Klikni(m, "Áno");
			return false;
		});
		Prikaz(a, "PoslatStatistiky");
		a.Odpovedz = null;
		string protokol = File.ReadAllText(Path.Combine(sluzby.Data, "vp-protokoly.txt")).Trim();
		Assert.Matches("^VP[0-9]{8};12345678;Gymnázium Test;0;1;", protokol);
		Assert.Contains(a.Hlasenia, h => h.StartsWith("PrintTELVOTOR ") && h.Contains(protokol.Split(';')[0]));
	}

	/// <summary>Kultúrne poukazy ponúknu prihlásenie školy aj prijatie čísel; stav žiadosti podľa kódu protokolu
	/// (prázdny kód program odmietne) sa zistí u zástupcu služby a program ukáže jeho odpoveď a kód si zapamätá.
	/// Školský rok kultúrnych poukazov 2012/2013 (MainForm.m_kulturnePoukazyRok - 1). Prihlásenie školy: povinné údaje školy
	/// (druh školy z číselníka DRUHSK, okres podľa názvu zo zoznamu Okresy) doplnené v ponúknutom okne, bez telefónu ho program ponúkne znova; protokol s číslom.</summary>
	[Fact]
	public void KulturnePoukazyZistiaStavZiadosti()
	{
		using var sluzby = new Sluzby();
		using var a = Spusti();
		a.Form.ChangeYear(2012);
		var ponuka = new List<string>();
		var vybavene = new HashSet<Control>();
		a.Odpovedz = f =>
		{
			if (Application.OpenForms.Cast<Form>().Last(x => x.Visible && x.Modal) != f) return true;
			if (f is evberaMessageBox m) return !vybavene.Add(m) || Klikni(m, "OK");
			if (f is MainTools.frmChooseStats c && vybavene.Add(c))
			{
				var zbery = (ListBox)Pole(c, "listZbery");
				ponuka.AddRange(zbery.Items.Cast<object>().Select(i => i.ToString()).Where(i => i.StartsWith("Kultúrne")));
				zbery.SelectedIndex = Enumerable.Range(0, zbery.Items.Count).First(i => zbery.Items[i].ToString() == "Kultúrne poukazy - prijatie čísel poukazov");
				return Klikni(c, "OK");
			}
			if (!(f is frmKulturnePoukazyStav s)) return false;
			var kod = (Control)Pole(s, "textKodProtokolu");
			if (vybavene.Add(s)) return Klikni(s, "Zistiť stav žiadosti");
			if (vybavene.Add(kod)) { kod.Text = "kp1300007"; return Klikni(s, "Zistiť stav žiadosti"); }
			return true;
		};
		Prikaz(a, "KulturnePoukazy");
		a.Odpovedz = null;
		Assert.Equal(new[] { "Kultúrne poukazy - prihlásenie školy do projektu", "Kultúrne poukazy - prijatie čísel poukazov" }, ponuka);
		Assert.Contains(a.Hlasenia, h => h.Contains("Nezadali ste žiaden kód protokolu"));
		Assert.Contains(a.Hlasenia, h => h.StartsWith("PrintTELVOTOR Zobrazenie stavu") && h.Contains("Žiadosť s kódom protokolu KP1300007 nebola nájdená."));
		Assert.Equal("KP1300007", a.Form.m_DataManag.GetDBSetting("CisloProtokoluKP2013"));

		// prihlásenie školy: údaje školy (druh školy z číselníka DRUHSK, okres podľa názvu) doplnené v okne, ktoré program ponúkne;
		// prvý raz bez telefónu, tak ho program ponúkne znova; zástupca služby vráti protokol s číslom
		Ziaci(a);
		Assert.True(a.Form.HLP.MainBarSelectItem("ItemOkresy"));
		foreach (string okres in new[] { "Trnava", "Bratislava I" })
		{
			a.Odpovedz = Raz(f =>
			{
				var nazov = Vsetky(f).SingleOrDefault(c => c.Name == "editp_nazov");
				if (nazov == null) return false;
				Zapis(nazov, okres);
				return Klikni(f, "OK");
			});
			Prikaz(a, "ItemNew");
		}
		int okien = 0;
		a.Odpovedz = Raz(f =>
		{
			if (f is evberaMessageBox m) return Klikni(m, Vsetky(m).Any(b => b is Button && b.Text.Replace("&", "") == "Áno") ? "Áno" : "OK");
			if (f is MainTools.frmChooseStats c)
			{
				var zbery = (ListBox)Pole(c, "listZbery");
				zbery.SelectedIndex = Enumerable.Range(0, zbery.Items.Count).First(i => zbery.Items[i].ToString() == "Kultúrne poukazy - prihlásenie školy do projektu");
				return Klikni(c, "OK");
			}
			if (f is Vseobecne v)
			{
				if (okien > 1) return false;
				var e = (TextBox[])Pole(v, "m_edity");
				foreach (var (i, t) in new[] { (0, "Gymnázium Test"), (1, "Gym Test"), (4, "Hlavná 1"), (5, "81101"), (6, "Trnava"), (9, "gym@test.example"), (16, "12345678"), (19, "300") })
					e[i].Text = t;
				((ComboBox)Pole(v, "comboOkres")).SelectedItem = "Trnava";
				if (okien++ > 0) e[8].Text = "0331234567";
				return Klikni(v, "OK");
			}
			if (f is frmKulturnePoukazyKontakt k)
			{
				foreach (var t in (TextBox[])Pole(k, "m_texty")) t.Text = "kp@test.example";
				return Klikni(k, "OK");
			}
			if (f is frmKulturnePoukazyRegistruj r)
			{
				r.BeginInvoke((Action)(() => { KlikniHned(r, "Nastaviť kontaktné"); KlikniHned(r, "OK"); }));
				return true;
			}
			// protokol: zatvorenie sa pýta, či sa podarilo vytlačiť (Áno)
			if (f is PrintTELVOTOR p) { p.BeginInvoke((Action)p.Close); return true; }
			return f is frmKulturnePoukazyMensiny && Klikni(f, "OK");
		});
		Prikaz(a, "KulturnePoukazy");
		a.Odpovedz = null;
		Assert.Equal(2, okien);
		Assert.Equal("Trnava", a.Form.m_DataManag.GetAskValue("Okres"));
		Assert.StartsWith("KP1300001;12345678;Gymnázium Test;2;0;", File.ReadAllText(Path.Combine(sluzby.Data, "kp-registracie.txt")));
		Assert.Contains(a.Hlasenia, h => h.StartsWith("PrintTELVOTOR ") && h.Contains("KP1300001"));
		Assert.Equal("KP1300007,KP1300001", a.Form.m_DataManag.GetDBSetting("CisloProtokoluKP2013"));
		// odpoveď so zlyhaním bez '#' a s '#' ďalej na stránke (odkaz): neznáma chyba v konzole, bez výnimky
		Assert.True(PrintTELVOTOR.FailStringToConsole(a.Form, "<!--FAIL -->\n<a href=\"#hore\">Hore</a>"));
		Assert.Equal(new[] { "Neznáma chyba" }, (List<string>)Pole(a.Form.m_UserConsole, "m_list"));
	}

	/// <summary>Zoznam škôl strednej školy ukáže záznam vlastnej školy (identifikátor CymeZa zvolený v okne Záloha,
	/// overený u zástupcu služby), ktorý zapísal súbor pre zriaďovateľa, s jej menom a počtom žiakov.</summary>
	[Fact]
	public void ZoznamSkolUkazeVlastnuSkolu()
	{
		using var sluzby = new Sluzby("gymtest:heslo");
		using var a = Spusti();
		a.Form.ChangeYear(2017);
		Vseob(a, "Meno školy", "Gymnázium Test");
		Ziaci(a);
		Prikaz(a, "ZoznamSkoly");
		Assert.Contains(a.Hlasenia, h => h.Contains("musíte najskôr odoslať údaje"));
		a.Odpovedz = Raz(f =>
		{
			if (f is frmZaloha z)
			{
				((DevComponents.DotNetBar.TabControl)Pole(z, "tabZaloha")).SelectedTab = (DevComponents.DotNetBar.TabItem)Pole(z, "tabNastavenia");
				return Klikni(z, "Zvoliť CymeZa identifikátor...");
			}
			if (!(f is frmZalohaCymeZa c)) return false;
			((Control)Pole(c, "editCymeZa")).Text = "gymtest";
			((Control)Pole(c, "editHeslo")).Text = "heslo";
			return Klikni(c, "OK");
		});
		Prikaz(a, "Zaloha");
		Assert.True("gymtest" == a.Form.m_DataManag.GetDBSetting("id_skoly"), string.Join("\n", a.Hlasenia));
		string subor = Path.Combine(a.Dir, "zriadovatel.azd");
		a.Odpovedz = Raz(f =>
			f is MsgHelp m ? Klikni(m, "OK") :
			f is evberaMessageBox e ? Klikni(e, "Áno") :
			f.GetType().Name == "DialogForm" && UlozSubor(f, subor));
		Prikaz(a, "ExportZriadovatelData");
		a.Hlasenia.Clear();
		string nazov = null, ziakov = null;
		a.Odpovedz = Raz(f =>
		{
			if (!(f is frmZriadSkola z)) return false;
			nazov = ((Control)Pole(z, "editNazov")).Text;
			ziakov = ((Control)Pole(z, "editPocetZiakov")).Text;
			return false;
		});
		Prikaz(a, "ZoznamSkoly");
		a.Odpovedz = null;
		Assert.True(nazov == "Gymnázium Test", string.Join("\n", a.Hlasenia));
		Assert.Equal("2", ziakov);
	}

	/// <summary>Po Novom v krúžku ostane vo filtri zvolený krúžok (meno krúžku, ktoré program do filtra nastaví, v jeho
	/// zozname nie je) a Edituj a Zmaž pracujú na ňom.</summary>
	[Fact]
	public void ZiakKruzkuPoNovomEditujeAZmazeVZvolenomKruzku()
	{
		using var a = Spusti();
		Ziaci(a);
		Assert.True(a.Form.HLP.MainBarSelectItem("ItemKruzok"));
		foreach (string k in new[] { "Futbal", "Šach" })
			Dialog<frmKruzok>(a, "ItemNew", d => Zapis((Control)Pole(d, "editMeno"), k));
		Assert.True(a.Form.HLP.MainBarSelectItem("ItemKruzokStudent"));
		var filter = (DevComponents.DotNetBar.ComboBoxItem)a.Form.MC.comboKruzkyFilter.m_control;
		filter.SelectedIndex = Enumerable.Range(0, filter.Items.Count).First(i => filter.Items[i].ToString() == "Šach");
		foreach (string z in new[] { "Novák Peter (1.A)", "Kováčová Eva (1.A)" })
			Dialog<frmKruzokStudent>(a, "ItemNew", d => Vyber((MultiColumnCombo)Pole(d, "ComboStudent"), z));
		Assert.Equal("Šach", filter.SelectedItem?.ToString());

		DataGrid dg = a.Form.GetDataGridZnamky();
		void Riadok(string meno) => dg.CurrentRowIndex = ((CurrencyManager)dg.BindingContext[dg.DataSource, dg.DataMember ?? ""]).List
			.Cast<DataRowView>().ToList().FindIndex(r => Equals(r["StudentName"], meno));
		Riadok("Novák, Peter");
		Dialog<frmKruzokStudent>(a, "ItemEdit", d => Zaskrtni((CheckBox)Pole(d, "checkOslobodenyPoplatky")));
		Riadok("Kováčová, Eva");
		Dialog<evberaMessageBox>(a, "ItemDelete", m => { });
		var clen = Sql(a, "select k.KruzokID, s.p_cislo_katalogu, k.p_oslobodeny_poplatky from KruzokStudent k, Student s where k.StudentID = s.StudentID").Rows.Cast<DataRow>().Single();
		Assert.Equal(((MainTools.ComboItem)filter.SelectedItem).m_Value, Convert.ToInt32(clen[0]));
		Assert.Equal("1|1", clen[1] + "|" + clen[2]);
	}

	/// <summary>Karty žiakov ukážu polia karty (meno, trieda, adresa, dátum narodenia) s hodnotami žiakov, ostatné stĺpce sú skryté.</summary>
	[Fact]
	public void KartyZiakovUkazuPoliaKarty()
	{
		using var a = Spusti();
		Ziaci(a);
		Prikaz(a, "KartyStudentiSub");
		Assert.Equal("ItemKarty", a.Form.MainBarLastSelectedItem);
		var g = a.Form.GetMainGrid();
		Assert.Equal(new[] { "Icon", "p_priezvisko", "p_meno", "TriedaMeno", "p_domov_ulica", "p_domov_mesto", "p_domov_okres", "p_datumNarodenia" },
			g.RootTable.Columns.Cast<GridEXColumn>().Where(c => c.Visible).OrderBy(c => c.Position).Select(c => c.Key));
		Assert.Equal(new[] { "Kováčová Eva 1.A", "Novák Peter 1.A" },
			Stlpec(a, "p_priezvisko").Zip(Stlpec(a, "p_meno"), (p, m) => p + " " + m).Zip(Stlpec(a, "TriedaMeno"), (pm, t) => pm + " " + t).OrderBy(x => x));
	}

	/// <summary>V kultúre programu (sk-SK z LANG=sk_SK.UTF-8): hodiny činnosti učiteľa 2,5 napísané do mriežky sú po uložení
	/// v databáze 2.5; text, ktorý nie je číslo, mriežka odmietne.</summary>
	[Fact]
	public void CinnostUcitelHodinySCiarkou()
	{
		using var a = Spusti();
		Ucitel(a, "Horváthová", "Anna", "HO");
		Assert.True(a.Form.HLP.MainBarSelectItem("ItemCinnosti"));
		Dialog<frmCinnost>(a, "ItemNew", d => { Zapis((Control)Pole(d, "editNazov"), "Dozor"); ((ComboBox)Pole(d, "comboKategoria")).SelectedIndex = 0; });
		Assert.True(a.Form.HLP.MainBarSelectItem("ItemCinnostUcitel"));
		var g = a.Form.GetMainGrid();
		var dgv = g.Controls.OfType<DataGridView>().Single();
		string ho = a.Form.GetDataSet().Ucitel.Select("p_skratka='HO'")[0]["UcitelID"].ToString();
		bool Napis(string text)
		{
			VyberRiadok(a, "CinnostName", "Dozor");
			dgv.CurrentCell = dgv[ho, g.Row];
			Assert.True(dgv.BeginEdit(true));
			dgv.EditingControl.Text = text;
			dgv.NotifyCurrentCellDirty(true);
			return dgv.EndEdit();
		}
		Napis("abc");
		Assert.Contains(a.Hlasenia, h => h.StartsWith("MessageBoxForm"));
		Assert.True(Napis("2,5"));
		((Button)Pole(a.Form.HAO, "buttonSaveZnamky")).PerformClick();
		Assert.Equal(new object[] { 2.5 }, Sql(a, "SELECT p_Hodin FROM Cinnost_ucitel").Rows.Cast<DataRow>().Select(r => r[0]));
	}

	/// <summary>V kultúre programu (sk-SK z LANG=sk_SK.UTF-8): cena učebnice 7,50 v dialógu typu učebnice je v databáze 7.5;
	/// cenu s bodkou dialóg odmietne.</summary>
	[Fact]
	public void UcebnicaTypCenaSCiarkou()
	{
		using var a = Spusti();
		Assert.True(a.Form.HLP.MainBarSelectItem("ItemUcebnicaTyp"));
		var odmietnute = new List<string>();
		Dialog<frmUcebnicaTyp>(a, "ItemNew", d =>
		{
			Zapis(Vsetky(d).Single(c => c.Name == "editp_nazov"), "Matematika 1");
			foreach (string cena in new[] { "7.50", "7,50" })
				try { Zapis(Vsetky(d).Single(c => c.Name == "editp_cena"), cena); } catch (ArgumentException) { odmietnute.Add(cena); }
		});
		Assert.Equal(new[] { "7.50" }, odmietnute);
		Assert.Equal(new object[] { 7.5 }, Sql(a, "SELECT p_cena FROM UcebnicaTyp").Rows.Cast<DataRow>().Select(r => r[0]));
	}

	/// <summary>Vlastný plán bez predmetov ukáže prázdnu mriežku (jeho súčtový riadok nepatrí skupine, ktorú číta LoadingRow plánu),
	/// po dvoch pridaných predmetoch ich riadky.</summary>
	[Fact]
	public void PlanBezPredmetov()
	{
		using var a = Spusti();
		NovyPredmet(a, "Matematika", "M");
		Assert.True(a.Form.HLP.MainBarSelectItem("ItemPlanVzdelavaci"));
		Dialog<frmPlanVzdelavaci>(a, "ItemNew", d => Zapis((Control)Pole(d, "editNazov"), "Plán A"));
		VyberRiadok(a, "p_nazov", "Plán A");
		Assert.True(a.Form.HLP.MainBarSelectItem("ItemPlanVzdelavaciDetail"));
		a.Ukaz(300);
		Assert.Empty(a.Vynimky);
		foreach (string nazov in new[] { "Matematika", "Seminár" })
		{
			a.Odpovedz = Raz(f =>
			{
				if (!(f is frmPlanPredmet d)) return false;
				if (nazov == "Matematika") Vyber((MultiColumnCombo)Pole(d, "comboPredmet"), nazov);
				else { ((RadioButton)Pole(d, "radioPredmetSkupina")).Checked = true; Zapis((Control)Pole(d, "editNazov"), nazov); }
				return Klikni(d, "OK");
			});
			a.Form.m_controlPlanVzdelavaciDetail.btnPridaj.PerformClick();
		}
		a.Ukaz(300);
		Assert.Empty(a.Vynimky);
		Assert.Equal(new[] { "Matematika", "Seminár" }, Stlpec(a, "p_nazov"));
	}

	/// <summary>Po detaile vzdelávacieho plánu: Pohlavie ukáže svoje riadky (nie skupinu a súčtový riadok plánu) a Edituj otvorí záznam.</summary>
	[Fact]
	public void PohlaviePoPlane()
	{
		using var a = Spusti();
		Assert.True(a.Form.HLP.MainBarSelectItem("ItemPlanVzdelavaciDetail"));
		Assert.True(a.Form.HLP.MainBarSelectItem("ItemPohlavie"));
		Assert.Equal(new[] { "Muž", "Žena" }, Stlpec(a, "p_nazov"));
		VyberRiadok(a, "p_nazov", "Žena");
		Dialog<frmPohlavie>(a, "ItemEdit", d => Zapis(Vsetky(d).First(c => c.Name == "editp_kod"), "Z"));
		Assert.Equal(new[] { "", "Z" }, Stlpec(a, "p_kod"));
	}

	/// <summary>Po Knižnici a Inventári, ktoré zapli súčtový riadok: dochádzka ukáže učiteľov a žiakov bez výnimky.</summary>
	[Fact]
	public void DochadzkaPoKniznici()
	{
		using var a = Spusti();
		Ucitel(a, "Biely", "Ján", "BJ");
		Ucitel(a, "Horváthová", "Anna", "HA");
		Ziaci(a);
		foreach (var (zoznam, dochadzka, ludia) in new[] { ("ItemKniznica", "ItemDochUcitel", "Ján Biely Anna Horváthová"), ("ItemInventar", "ItemDochZiaci", "Novák, Peter Kováčová, Eva") })
		{
			Assert.True(a.Form.HLP.MainBarSelectItem(zoznam));
			Assert.True(a.Form.HLP.MainBarSelectItem(dochadzka));
			a.Ukaz(300);
			Assert.Empty(a.Vynimky);
			Assert.Equal(ludia, string.Join(" ", Stlpec(a, "menoosoby")));
		}
	}
}
