using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using agenda2;
using Janus.Windows.GridEX;
using Janus.Windows.GridEX.EditControls;
using Janus.Windows.Schedule;
using Xunit;
using static Agenda.Tests.DataSuboryTests;

namespace Agenda.Tests;

/// <summary>
/// Výber v hlavnej mriežke (čítačka, Označiť všetko), výber osoby v archíve, udalosti kalendára a dátum
/// zamestnania učiteľov: cez obrazovky ľavého panela, príkazy ribbonu a ich dialógy, na údajoch zadaných v programe.
/// </summary>
public class VyberKalendarTests
{
	/// <summary>Modálne okno je navrchu (nad ním nie je hlásenie, ktoré jeho klik otvoril).</summary>
	private static bool Navrchu(Form f) => Application.OpenForms.Cast<Form>().LastOrDefault(x => x.Visible && x.Modal) == f;

	/// <summary>Trieda 1.A a v nej žiaci Jana Kováčová a Peter Novák s číslami kariet 111222 a 333444 (karta Ďalšie údaje).</summary>
	private static void ZiaciSKartou(AgendaStart a)
	{
		NovaTrieda(a, "1.A", "1A", 1);
		foreach (var (priezvisko, meno, cislo, karta) in new[] { ("Kováčová", "Jana", 1, "111222"), ("Novák", "Peter", 2, "333444") })
		{
			a.Odpovedz = Raz(f =>
			{
				if (f is evberaMessageBox m) return Klikni(m, "Áno");
				if (!(f is frmStudent s)) return false;
				Zapis((Control)Pole(s, "editPriezvisko"), priezvisko);
				Zapis((Control)Pole(s, "editMeno"), meno);
				Vyber((MultiColumnCombo)Pole(s, "comboTrieda"), "1.A");
				Zapis((Control)Pole(s, "editCislo"), cislo.ToString());
				s.TrySelectTab("tabEmail");
				Zapis(Vsetky(s).Single(c => c.Name == "editCisloKarty"), karta);
				return Klikni(s, "OK");
			});
			Assert.True(a.Form.HLP.MainBarSelectItem("ItemZoznam"));
			Prikaz(a, "ItemNew");
			a.Odpovedz = null;
		}
	}

	/// <summary>Priezvisko žiaka podľa čísla (v databáze je zakódované).</summary>
	private static string Priezvisko(AgendaStart a, object studentID)
		=> a.Form.GetDataSet().Student.Select("StudentID = " + Convert.ToInt32(studentID))[0]["p_priezvisko"].ToString();

	private static GridEXRow Riadok(AgendaStart a, string priezvisko)
	{
		var g = a.Form.GetMainGrid();
		return Enumerable.Range(0, g.RowCount).Select(i => g.GetRow(i)).Single(r => r.RowType == RowType.Record && Equals(r.Cells["p_priezvisko"].Value, priezvisko));
	}

	/// <summary>Označovanie čítačkou (označiť zaškrtávačom); kód karty z čítačky, keď má zoznam žiakov fokus, označí práve toho žiaka.</summary>
	[Fact]
	public void CitackaOznaciZiakaVZozname()
	{
		using var a = AgendaStart.Spusti(true, true);
		try
		{
			ZiaciSKartou(a);
			Assert.True(a.Form.HLP.MainBarSelectItem("ItemZoznam"));
			a.Odpovedz = Raz(f =>
			{
				if (!(f is frmSelektovanie s)) return false;
				((RadioButton)Pole(s, "radioOznacovat")).Checked = true;
				return Klikni(s, "OK");
			});
			Prikaz(a, "Selektovanie");
			a.Odpovedz = null;

			// používateľ klikne do zoznamu a priloží kartu k čítačke (klávesy čítačky, potom pauza)
			a.Form.GetMainGrid().Focus();
			a.Ukaz(300);
			foreach (char c in "333444")
				InputDevice.SendKey(Keys.D0 + (c - '0'));
			a.Ukaz(2500);

			Assert.Equal(true, Riadok(a, "Novák").Cells["Selektor"].Value);
			Assert.NotEqual(true, Riadok(a, "Kováčová").Cells["Selektor"].Value);
			Assert.Empty(a.Vynimky);
		}
		finally
		{
			frmSelektovanie.m_vybrateSelektovanie = frmSelektovanie.Selektovanie.NASTAVIT;
			controlHlavneAgendoveOkno.m_bMainGridShowSelektor = false;
		}
	}

	/// <summary>Označiť všetko v zozname žiakov a Priraď predmety: predmet triedy dostane každý označený žiak.</summary>
	[Fact]
	public void OznacitVsetkoPriradiPredmetKazdemu()
	{
		using var a = AgendaStart.Spusti(true, true);
		NovyPredmet(a, "Matematika", "M");
		NovaTrieda(a, "1.A", "1A", 1);
		NovyZiak(a, "Novák", "Peter", "1.A", 1, "Muž");
		NovyZiak(a, "Kováčová", "Eva", "1.A", 2, "Žena");
		// Matematika medzi predmetmi triedy (Známky, Nastaviť predmety)
		PredmetyTriedy(a, "1.A", "M");
		Assert.Equal(0, Convert.ToInt32(Sql(a, "SELECT COUNT(*) FROM Znamky").Rows[0][0]));

		Assert.True(a.Form.HLP.MainBarSelectItem("ItemZoznam"));
		a.Form.rbSelectAll.RaiseClick();
		Assert.Equal(2, a.Form.GetMainGrid().SelectedItems.Count);
		a.Odpovedz = Raz(f =>
		{
			if (!(f is frmPriradPredmety p)) return false;
			((CheckedListBox)Pole(p, "checkedListBoxPredmety")).SetItemChecked(0, true);
			return Klikni(p, "OK");
		});
		Prikaz(a, "CmdPriradPredmety");
		a.Odpovedz = null;

		int predmet = (int)a.Form.GetDataSet().Predmet.Select("p_meno = 'Matematika'")[0]["PredmetID"];
		var znamky = Sql(a, "SELECT StudentID FROM Znamky WHERE PredmetID = " + predmet);
		Assert.Equal(new[] { "Kováčová", "Novák" }, znamky.Rows.Cast<System.Data.DataRow>().Select(r => Priezvisko(a, r[0])).OrderBy(x => x));
	}

	/// <summary>Záznam archívu bez mena program odmietne; s menom žiaka sa uloží (dva záznamy).</summary>
	[Fact]
	public void ArchivOdmietneZaznamBezMena()
	{
		using var a = AgendaStart.Spusti(true, true);
		NovaTrieda(a, "1.A", "1A", 1);
		NovyZiak(a, "Kováčová", "Jana", "1.A", 1, "Žena");
		NovyZiak(a, "Novák", "Peter", "1.A", 2, "Muž");
		Assert.True(a.Form.HLP.MainBarSelectItem("ItemArchiv"));
		foreach (var (meno, list, bezMena) in new[] { ("Kováčová Jana (1.A)", "101", true), ("Novák Peter (1.A)", "102", false) })
		{
			int krok = bezMena ? 0 : 1;
			a.Odpovedz = f =>
			{
				if (f is evberaMessageBox m) return Klikni(m, "OK");
				if (!(f is frmPrintLog d)) return false;
				if (!Navrchu(d)) return true;
				Zapis((Control)Pole(d, "editCisloListu"), list);
				if (krok++ == 1) Vyber((MultiColumnCombo)Pole(d, "comboID"), meno);
				return krok > 2 || Klikni(d, "OK");
			};
			Prikaz(a, "ItemNew");
			a.Odpovedz = null;
		}

		Assert.Single(a.Hlasenia, h => h.Contains("Na uloženie záznamu do archívu je potrebné zvoliť zo zoznamu meno."));
		var zaznamy = Sql(a, "SELECT p_cislo_listu, p_id FROM PrintLog ORDER BY p_cislo_listu");
		Assert.Equal(new[] { "101 Kováčová", "102 Novák" }, zaznamy.Rows.Cast<System.Data.DataRow>().Select(r => r[0] + " " + Priezvisko(a, r[1])));
	}

	/// <summary>Dve udalosti (prvý pokus bez predmetu program odmietne), jedna zmazaná; Uložiť nechá druhej jej popis.</summary>
	[Fact]
	public void UdalostiZmazanieNechaPopisDruhej()
	{
		using var a = AgendaStart.Spusti(true, true);
		Assert.True(a.Form.HLP.MainBarSelectItem("ItemUdalosti"));
		var kalendar = (Control)Pole(a.Form, "kalendarControl");
		void Tlacidlo(string meno) => typeof(ToolBar).GetMethod("OnButtonClick", BindingFlags.Instance | BindingFlags.NonPublic)
			.Invoke(Pole(kalendar, "toolbarKalendar"), new object[] { new ToolBarButtonClickEventArgs((ToolBarButton)Pole(kalendar, meno)) });

		foreach (var (predmet, popis, bezPredmetu) in new[] { ("Porada", "Zasadnutie rady", false), ("Výlet", "Výlet do Tatier", true) })
		{
			int krok = bezPredmetu ? 0 : 1;
			a.Odpovedz = f =>
			{
				if (f is evberaMessageBox m) return Klikni(m, "OK");
				if (!(f is agenda2.Kalendar.Udalost u)) return false;
				if (!Navrchu(u)) return true;
				Zapis((Control)Pole(u, "textPopis"), popis);
				if (krok++ == 1) Zapis((Control)Pole(u, "textPredmet"), predmet);
				return krok > 2 || Klikni(u, "OK");
			};
			Tlacidlo("tlbNew");
			a.Odpovedz = null;
		}
		Assert.Single(a.Hlasenia, h => h.Contains("Zadajte predmet udalosti."));

		var rozvrh = (Schedule)Pole(kalendar, "MainKalendar");
		Assert.Equal(2, rozvrh.Appointments.Count);
		rozvrh.Appointments.Cast<ScheduleAppointment>().Single(x => x.Text == "Porada").Selected = true;
		Tlacidlo("tlbDelete");
		Tlacidlo("tlbSave");

		var udalosti = Sql(a, "SELECT Subject, Description FROM Udalosti");
		Assert.Equal(new[] { "Výlet: Výlet do Tatier" }, udalosti.Rows.Cast<System.Data.DataRow>().Select(r => r[0] + ": " + r[1]));
	}

	/// <summary>Po obrazovke učiteľov (dvaja učitelia, prvý pokus bez priezviska program odmietne) ani zoznam tried (ribbon Triedy),
	/// ani zoznam žiakov neotvorí okno Filter a ukáže svoje riadky.</summary>
	[Fact]
	public void PoUcitelochBezFiltra()
	{
		using var a = AgendaStart.Spusti(true, true);
		NovaTrieda(a, "1.A", "1A", 1);
		NovyZiak(a, "Novák", "Peter", "1.A", 1, "Muž");
		Assert.True(a.Form.HLP.MainBarSelectItem("ItemOtherUcitelia"));
		foreach (var (priezvisko, meno, skratka, bezPriezviska) in new[] { ("Horváthová", "Anna", "HO", true), ("Biely", "Ján", "BI", false) })
		{
			int krok = bezPriezviska ? 0 : 1;
			a.Odpovedz = f =>
			{
				if (f is evberaMessageBox m) return Klikni(m, "OK");
				if (!(f is frmUcitel u)) return false;
				if (!Navrchu(u)) return true;
				Zapis((Control)Pole(u, "editMeno"), meno);
				Zapis((Control)Pole(u, "editSkratka"), skratka);
				if (krok++ == 1) Zapis((Control)Pole(u, "editPriezvisko"), priezvisko);
				return krok > 2 || Klikni(u, "OK");
			};
			Prikaz(a, "ItemNew");
			a.Odpovedz = null;
		}
		Assert.Single(a.Hlasenia, h => h.Contains("Priezvisko a meno sú povinné údaje."));
		Assert.Equal(2, a.Form.GetMainGrid().RowCount);

		Prikaz(a, "ZoznamTriedy");
		Assert.Equal("Trieda", a.Form.m_CurrentViewTable);
		Assert.Equal(new object[] { "1.A" }, Enumerable.Range(0, a.Form.GetMainGrid().RowCount).Select(i => a.Form.GetMainGrid().GetRow(i).Cells["Meno"].Value));
		Assert.True(a.Form.HLP.MainBarSelectItem("ItemOtherUcitelia"));
		Assert.Equal(2, a.Form.GetMainGrid().RowCount);
		Assert.True(a.Form.HLP.MainBarSelectItem("ItemZoznam"));
		Assert.Equal(new object[] { "Novák" }, Enumerable.Range(0, a.Form.GetMainGrid().RowCount).Select(i => a.Form.GetMainGrid().GetRow(i).Cells["p_priezvisko"].Value));
		Assert.DoesNotContain(a.Hlasenia, h => h.StartsWith("frmFilter"));
	}
}
