/*
 * Drives the school program through its own dialogs and ribbon commands, then checks what each
 * command leaves behind. A test fills the shared AgendaStart fixture with data, assigns a form
 * handler to a.Odpovedz, and calls Prikaz or Hromadne to run a command. Results are checked in the
 * database through Sql, in the a.Hlasenia messages, on the main grid, in the open dialog, or in
 * files written to disk or to the Sluzby data directory. Odpovedz must be set before the command
 * whose dialogs it answers, and is usually reset to null afterwards so later helpers are not
 * intercepted. Most maturita tests start from the Maturanti helper, and Generuj builds the exam
 * schedule that several of them then inspect.
 */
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
using DevComponents.DotNetBar;
using Janus.Windows.GridEX;
using Janus.Windows.GridEX.EditControls;
using Xunit;
using static Agenda.Tests.DataSuboryTests;
using Sluzby = Agenda.Tests.WebSluzbyTests.Sluzby;

namespace Agenda.Tests;

/// <summary>
/// Príkazy maturít a operácií v školskom roku 2017/2018 a prihlásenie na maturitnom portáli, za kontrolou
/// registrácie vlastným volaním testu: údaje z obrazoviek programu, maturanti z karty žiaka (záložka Maturita), potom príkaz
/// ribbonu cez jeho okno až po výsledok (databáza, hlásenie, ktoré kód vypočíta, obrazovka, zástupca webových služieb).
/// </summary>
public class PrikazyMaturitaTests
{
	/// <summary>Učebňa U1, predmet M (typ Matematika, skúša v U1, príprava aj odpoveď 15 minút), komisia KM predmetu,
	/// trieda 4.A a dvaja maturanti z M (Novák, Kováčová).</summary>
	private static AgendaStart Maturanti(bool sjl = false)
	{
		var a = AgendaStart.Spusti(true, true);
		// The year chosen here has to match the YearID filters in the SQL checks below and the
		// school-year label passed to Maturant.
		a.Form.ChangeYear(2017);
		// Each handler returns false for any form it does not recognise, so dialogs other than the
		// classroom form are not touched by it.
		a.Odpovedz = Raz(f =>
		{
			if (!(f is frmUcebna u)) return false;
			Zapis((Control)Pole(u, "editNazov"), "U1");
			Zapis((Control)Pole(u, "editKapacita"), "30");
			return Klikni(u, "OK");
		});
		// The section is selected first so that ItemNew creates a classroom. The Assert fails the
		// test at once if the ribbon item cannot be selected.
		Assert.True(a.Form.HLP.MainBarSelectItem("ItemUcebna"));
		Prikaz(a, "ItemNew");
		// The subject must exist before the commission, because the commission dialog picks "M" in
		// comboPredmet.
		Predmet(a, "Matematika", "M", "radioTypMatematika");
		// The optional SJL subject is used by the tests that reorder subjects or place M at a
		// later position on the card.
		if (sjl) Predmet(a, "slovenský jazyk a literatúra", "SJL", "radioTypSlovenskyJazyk");
		a.Odpovedz = Raz(f =>
		{
			if (!(f is frmKomisia k)) return false;
			Zapis((Control)Pole(k, "editPopis"), "Komisia M");
			Zapis((Control)Pole(k, "editNazov"), "KM");
			Vyber((MultiColumnCombo)Pole(k, "comboPredmet"), "M");
			return Klikni(k, "OK");
		});
		Assert.True(a.Form.HLP.MainBarSelectItem("ItemKomisia"));
		Prikaz(a, "ItemNew");
		// The handler is cleared so the class and student helpers below are not answered by the
		// commission handler.
		a.Odpovedz = null;
		NovaTrieda(a, "4.A", "4A", 4);
		NovyZiak(a, "Novák", "Peter", "4.A", 1, "Muž");
		NovyZiak(a, "Kováčová", "Eva", "4.A", 2, "Žena");
		// Both students get M as their exam subject for the same school year, which gives the
		// schedule exactly two answers to place.
		Maturant(a, "Novák", "2017/2018", "M");
		Maturant(a, "Kováčová", "2017/2018", "M");
		// Messages from the setup are dropped so each test only sees the messages produced by its
		// own command.
		a.Hlasenia.Clear();
		return a;
	}

	/// <summary>Nový maturitný predmet s typom (záložka Maturity: učebňa U1, dĺžka prípravy a odpovede).</summary>
	private static void Predmet(AgendaStart a, string nazov, string skratka, string typ)
	{
		a.Odpovedz = Raz(f =>
		{
			if (!(f is frmPredmet p)) return false;
			Zapis((Control)Pole(p, "editNazov"), nazov);
			Zapis((Control)Pole(p, "editSkratka"), skratka);
			var ucebne = (CheckedListBox)Pole(p, "checkedListUcebne");
			// Only the first classroom is checked, and only if the list has any. In Maturanti that
			// is U1. In the portal test no classroom was created, so none is checked.
			if (ucebne.Items.Count > 0) ucebne.SetItemChecked(0, true);
			((NumericUpDown)Pole(p, "numericPriprava")).Value = 15;
			((NumericUpDown)Pole(p, "numericOdpoved")).Value = 15;
			((RadioButton)Pole(p, typ)).Checked = true;
			return Klikni(p, "OK");
		});
		Assert.True(a.Form.HLP.MainBarSelectItem("ItemPredmety"));
		Prikaz(a, "ItemNew");
		a.Odpovedz = null;
	}

	/// <summary>Generovanie rozpisu 1. termínu (Generovať), najlepší nájdený rozpis sa uloží (Uložiť), okná sa zavrú.</summary>
	private static void Generuj(AgendaStart a)
	{
		// Each form handled in this run is stored here. This lets the handler act only once per
		// dialog instance, even if the same instance is offered to it again.
		var vybavene = new HashSet<Form>();
		a.Odpovedz = f =>
		{
			// HashSet.Add returns false for a form that is already stored, so Generovať is clicked
			// only the first time the schedule window is seen.
			if (f is frmMaturitnyRozpis r) return vybavene.Add(r) && Klikni(r, "Generovať");
			if (!(f is frmMaturitaProgress p)) return false;
			// The progress window is still claimed (true) while the save button is disabled. Once
			// Uložiť has been clicked, the window is recorded and is left alone afterwards.
			if (vybavene.Contains(p)) return false;
			if (((Button)Pole(p, "buttonSave")).Enabled) { vybavene.Add(p); Klikni(p, "Uložiť"); }
			return true;
		};
		// The whole generate, save and close sequence runs inside this one command. The handler is
		// cleared right after it.
		Prikaz(a, "GenerujRozpisMaturit");
		a.Odpovedz = null;
	}

	/// <summary>
	/// Reads the first-term start time of every maturant in student-ID order. DBNull becomes
	/// DateTime.MinValue, so a deleted schedule compares as MinValue. The tests treat index 0 as
	/// Novák, who is created first.
	/// </summary>
	private static DateTime[] Casy(AgendaStart a) => Sql(a, "SELECT p_cas_1 FROM Maturita WHERE YearID=2017 ORDER BY StudentID")
		.Rows.Cast<DataRow>().Select(r => r[0] is DateTime d ? d : DateTime.MinValue).ToArray();

	/// <summary>
	/// Only rows of type Record are kept, so group headers and other row types in the grid do not
	/// shift the indices that tests compare.
	/// </summary>
	private static List<GridEXRow> Riadky(AgendaStart a)
	{
		var g = a.Form.GetMainGrid();
		// Rows are read by index over the grid's RowCount, so the result follows the order the
		// grid shows on screen.
		return Enumerable.Range(0, g.RowCount).Select(i => g.GetRow(i)).Where(r => r.RowType == RowType.Record).ToList();
	}

	/// <summary>Rozpis sa vygeneruje a uloží (obaja maturanti odpovedajú v termíne maturít, v učebni U1),
	/// kontrola v ňom nenájde chyby a prehľad maturantov ukáže ich časy.</summary>
	[Fact]
	public void RozpisSaVygenerujeSkontrolujeAUkaze()
	{
		using var a = Maturanti();
		Generuj(a);
		// The exact save message proves that Generuj reached Uložiť, not only Generovať.
		Assert.Contains(a.Hlasenia, h => h.Contains("Rozpis maturít sa uložil do databázy."));
		var casy = Casy(a);
		Assert.Equal(2, casy.Length);
		// Both answers must fall within the asserted exam window, from its opening morning to its
		// closing afternoon.
		Assert.All(casy, c => Assert.InRange(c, new DateTime(2018, 5, 15, 7, 30, 0), new DateTime(2018, 5, 26, 16, 0, 0)));
		// The two maturants may not share one start time.
		Assert.NotEqual(casy[0], casy[1]);
		// Only one classroom exists, so the first Ucebna row is U1, and both answers must point to
		// its ID.
		int u1 = (int)a.Form.GetDataSet().Ucebna.Rows[0]["UcebnaID"];
		Assert.Equal(new object[] { u1, u1 }, Sql(a, "SELECT p_ucebna_1 FROM Maturita WHERE YearID=2017").Rows.Cast<DataRow>().Select(r => r[0]).ToArray());

		a.Hlasenia.Clear();
		Prikaz(a, "MaturitaKontrola");
		// Everything up to the first ": " is cut off, so only the text of each message is
		// compared. For example, "Form: V rozpise..." becomes "V rozpise...". The check is one
		// message with no errors.
		Assert.Equal(new[] { "V rozpise sa nenašli chyby. Maturitný rozvrh je v poriadku." }, a.Hlasenia.Select(h => h.Substring(h.IndexOf(": ") + 2)));

		Prikaz(a, "MaturitnyRozpisGrid");
		// Only the date parts are compared. The grid must list the two answers on the same days
		// and in the same order as Casy.
		Assert.Equal(casy.Select(c => c.Date), Riadky(a).Select(r => ((DateTime)r.Cells["datum"].Value).Date));
	}

	/// <summary>Kalendár maturít ukáže uložený rozpis: blok komisie s počtom jej maturantov v deň ich odpovedí.</summary>
	[Fact]
	public void KalendarUkazeUlozenyRozpis()
	{
		using var a = Maturanti();
		Generuj(a);
		var casy = Casy(a);
		// Filled inside the handler while the calendar dialog is open. The handler returns false
		// after reading and clicks nothing.
		string[] bloky = null;
		a.Odpovedz = Raz(f =>
		{
			if (!(f is frmMaturitaKalendar k)) return false;
			var kal = (Janus.Windows.Schedule.Schedule)Pole(k, "kalendar");
			// Each appointment becomes its start time in "d.M.yyyy H:mm" followed by its text,
			// which may span several lines.
			bloky = kal.Appointments.Cast<Janus.Windows.Schedule.ScheduleAppointment>().Select(x => x.StartTime.ToString("d.M.yyyy H:mm") + " " + x.Text).ToArray();
			return false;
		});
		Prikaz(a, "MaturitaKalendar");
		// Each block is normalised: carriage returns are removed, the first line is kept, and the
		// remaining name lines are sorted. This makes the check independent of name order. One
		// block is expected, at the earliest answer time, with the subject, the count 2 and both
		// students.
		Assert.Equal(new[] { casy.Min().ToString("d.M.yyyy H:mm") + " Matematika  (2)|Eva Kováčová (4.A)|Peter Novák (4.A)" },
			bloky.Select(b => string.Join("|", b.Replace("\r", "").Split('\n').Take(1).Concat(b.Replace("\r", "").Split('\n').Skip(1).OrderBy(x => x)))));
	}

	/// <summary>Kalendár po učebniach: prestávka troch komisií predmetu M v tej istej učebni a čase je jeden blok s menami všetkých troch.</summary>
	[Fact]
	public void KalendarPrestavkaTrochKomisiiVJednejUcebni()
	{
		using var a = Maturanti();
		// Two more commissions for M are added, so together with KM from Maturanti there are
		// three.
		foreach (string nazov in new[] { "KM2", "KM3" })
		{
			a.Odpovedz = Raz(f =>
			{
				if (!(f is frmKomisia k)) return false;
				Zapis((Control)Pole(k, "editPopis"), "Komisia " + nazov);
				Zapis((Control)Pole(k, "editNazov"), nazov);
				Vyber((MultiColumnCombo)Pole(k, "comboPredmet"), "M");
				return Klikni(k, "OK");
			});
			Assert.True(a.Form.HLP.MainBarSelectItem("ItemKomisia"));
			Prikaz(a, "ItemNew");
		}
		// The ID of every commission is collected, including KM, so the exception file below
		// covers all three.
		var komisie = a.Form.GetDataSet().Komisia.Rows.Cast<DataRow>().Select(r => (int)r["KomisiaID"]).ToArray();
		string[] prestavky = null;
		a.Odpovedz = Raz(f =>
		{
			if (!(f is frmMaturitaKalendar k)) return false;
			// The private term number is read by reflection, because it is part of the exception
			// file name the calendar loads.
			int termin = (int)typeof(frmMaturitaKalendar).GetField("m_termin", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(k);
			// One vynimka element is written per commission, each with the same from and to time
			// in one room context. That gives three overlapping breaks.
			File.WriteAllText(MainTools.Tools.GetDBDirectoryMU() + "maturitny_rozpis_vynimky_2017_" + termin + ".xml", "<MaturitnyRozpisVynimky>"
				+ string.Concat(komisie.Select(id => "<vynimka od=\"2018-05-16 10:00:00\" do=\"2018-05-16 11:00:00\" komisia=\"" + id + "\" />")) + "</MaturitnyRozpisVynimky>");
			// InitKalendar is invoked again through reflection, so the calendar reloads after the
			// file exists. It is looked up by its three-bool signature.
			typeof(frmMaturitaKalendar).GetMethod("InitKalendar", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic, null, new[] { typeof(bool), typeof(bool), typeof(bool) }, null)
				.Invoke(k, new object[] { true, true, false });
			var kal = (Janus.Windows.Schedule.Schedule)Pole(k, "kalendar");
			prestavky = kal.Appointments.Cast<Janus.Windows.Schedule.ScheduleAppointment>().Where(x => x.Text.StartsWith("Prestávka")).Select(x => x.Text).ToArray();
			return false;
		});
		Prikaz(a, "MaturitaKalendar");
		// The three breaks must appear as one appointment, not as three separate ones.
		Assert.Single(prestavky);
		// Skip(1) drops the title line. The remaining lines must be exactly the three commission
		// codes, sorted.
		Assert.Equal(new[] { "KM", "KM2", "KM3" }, prestavky[0].Replace("\r", "").Split('\n').Skip(1).OrderBy(x => x));
	}

	/// <summary>Hotový rozpis sa posunie o týždeň do budúcnosti (celý rozpis).</summary>
	[Fact]
	public void RozpisSaPosunieOTyzden()
	{
		using var a = Maturanti();
		Generuj(a);
		var casy = Casy(a);
		a.Hlasenia.Clear();
		// The handler clicks the one-week-forward button in the shift dialog and ignores all other
		// forms.
		a.Odpovedz = Raz(f => f is frmMaturitaPosun p && Klikni(p, "Posunúť o 1 týždeň do budúcnosti"));
		Prikaz(a, "MaturitaPosun");
		// The message must report both answers as moved.
		Assert.Contains(a.Hlasenia, h => h.Contains("Počet maturitných odpovedí, ktoré boli presunuté: 2"));
		// Every time must be exactly seven days later, in the same student order. For example, an
		// answer at 8:00 on a Monday moves to 8:00 on the next Monday.
		Assert.Equal(casy.Select(c => c.AddDays(7)), Casy(a));
	}

	/// <summary>Dátum konca maturitnej skúšky označeného maturanta (zoznam žiakov) sa nastaví podľa jeho poslednej odpovede v rozpise,
	/// neoznačenému ostane prázdny.</summary>
	[Fact]
	public void DatumKoncaMaturityZRozpisu()
	{
		using var a = Maturanti();
		Generuj(a);
		var casy = Casy(a);
		Assert.True(a.Form.HLP.MainBarSelectItem("ItemZoznam"));
		// Only Novák is selected, so the operation is limited to him.
		VyberRiadok(a, "p_priezvisko", "Novák");
		a.Hlasenia.Clear();
		// The bulk-operation window gets the end-date button, and the follow-up question box gets
		// "Áno". Any other form yields false.
		a.Odpovedz = Raz(f => f is frmHromadne h ? Klikni(h, "Nastav dátum konca skúšky z rozpisu") : f is evberaMessageBox m && m.Text.Contains("Otázka") && Klikni(m, "Áno"));
		Prikaz(a, "GenerMatDatum");
		Assert.Contains(a.Hlasenia, h => h.Contains("Dáta boli úspešne zmenené pre 1 položku."));
		// Novák's end date equals his only answer time, casy[0]. Kováčová, who was not selected,
		// keeps DBNull.
		Assert.Equal(new object[] { casy[0], DBNull.Value }, Sql(a, "SELECT p_maturita_datum FROM Maturita WHERE YearID=2017 ORDER BY StudentID").Rows.Cast<DataRow>().Select(r => r[0]));
	}

	/// <summary>Rozpis sa po otázke vymaže (v tomto roku / aj v iných rokoch maturantov).</summary>
	[Theory]
	[InlineData("OdstranitRozpisMaturit")]
	[InlineData("OdstranitRozpisMaturitVsetkyRoky")]
	public void RozpisSaVymaze(string prikaz)
	{
		using var a = Maturanti();
		Generuj(a);
		// This precondition makes sure there is a saved time for each student, so the deletion has
		// something to clear.
		Assert.DoesNotContain(DateTime.MinValue, Casy(a));
		a.Hlasenia.Clear();
		// The handler only clicks if the message box is titled "Oznam" and actually has an "Áno"
		// button. Any other box is left alone.
		a.Odpovedz = Raz(f => f is evberaMessageBox m && m.Text.Contains("Oznam") && m.Controls.OfType<Button>().Any(b => b.Text.Contains("Áno")) && Klikni(m, "Áno"));
		Prikaz(a, prikaz);
		// Both theory cases must report the two answers as removed.
		Assert.Contains(a.Hlasenia, h => h.Contains("Maturitný rozpis sa vymazal (2 odpovedí)."));
		// After deletion both times read back as DBNull, which Casy turns into MinValue.
		Assert.Equal(new[] { DateTime.MinValue, DateTime.MinValue }, Casy(a));
	}

	/// <summary>Prehľad podkladov rozpisu: predmet, počet jeho odpovedí, platné komisie a učebne.</summary>
	[Fact]
	public void PrehladPodkladovRozpisu()
	{
		using var a = Maturanti();
		string[] podklady = null;
		a.Odpovedz = Raz(f =>
		{
			if (!(f is frmMaturitnyRozpis r)) return false;
			// Each list row becomes its subitem texts joined with "|", for comparison as one
			// string.
			podklady = ((ListView)Pole(r, "listViewPodklady")).Items.Cast<ListViewItem>()
				.Select(i => string.Join("|", i.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(x => x.Text))).ToArray();
			return false;
		});
		Prikaz(a, "MaturitaPrehlad");
		// A single row is expected: subject name, two answers, commission KM and classroom U1.
		Assert.Equal(new[] { "Matematika|2|KM|U1" }, podklady);
	}

	/// <summary>
	/// The first Student row whose surname matches is used. If no row matches, indexing [0] throws.
	/// </summary>
	private static int Id(AgendaStart a, string priezvisko) => (int)a.Form.GetDataSet().Student.Select("p_priezvisko = '" + priezvisko + "'")[0]["StudentID"];

	/// <summary>Čísla protokolov celej školy (tri cifry), označenému maturantovi (dve, tri cifry), po triedach.</summary>
	[Theory]
	[InlineData("MaturitaGenerCisloProtokoluCelaSkola001", false, "001/18", "002/18")]
	[InlineData("MaturitaGenerCisloProtokoluOznaceni", true, "", "01/18")]
	[InlineData("MaturitaGenerCisloProtokoluOznaceni001", true, "", "001/18")]
	[InlineData("MaturitaGenerCisloProtokoluPoTriedach", false, "1/18", "2/18")]
	public void CislaProtokolov(string prikaz, bool oznacNovaka, string kovacova, string novak)
	{
		using var a = Maturanti();
		Assert.True(a.Form.HLP.MainBarSelectItem("ItemMaturity"));
		// In the selected-only cases Novák is picked by StudentID in the maturity grid. In the
		// other cases no row is picked explicitly.
		if (oznacNovaka) VyberRiadok(a, "StudentID", Id(a, "Novák"));
		a.Odpovedz = Raz(f => f is evberaMessageBox m && m.Text.Contains("Otázka") && Klikni(m, "Áno"));
		Prikaz(a, prikaz);
		// The reported count is 1 when only Novák was selected and 2 for the whole school or for
		// classes.
		Assert.Contains(a.Hlasenia, h => h.Contains("Čísla protokolov boli vygenerované (" + (oznacNovaka ? 1 : 2) + ")."));
		// Rows are in StudentID order, so Novák comes first. A missing number is DBNull, and its
		// ToString gives "", which is why Kováčová expects "" in the selected-only cases. For
		// classes, Kováčová gets "1/18" and Novák "2/18".
		Assert.Equal(new[] { novak, kovacova }, Sql(a, "SELECT p_maturita_cprot FROM Maturita WHERE YearID=2017 ORDER BY StudentID").Rows.Cast<DataRow>().Select(r => r[0].ToString()));
	}

	/// <summary>Poradie maturitných predmetov pre gymnáziá: slovenský jazyk na 1. miesto, matematika na 3.</summary>
	[Fact]
	public void PoradiePredmetovSaUsporiada()
	{
		// The SJL subject is needed so it can be placed on Novák's card.
		using var a = Maturanti(true);
		Assert.True(a.Form.HLP.MainBarSelectItem("ItemZoznam"));
		VyberRiadok(a, "p_priezvisko", "Novák");
		a.Odpovedz = Raz(f =>
		{
			if (!(f is frmStudent s)) return false;
			s.TrySelectTab("tabMaturity");
			var mat = Vsetky(s).OfType<controlTabMaturita>().Single();
			// The second subject slot (index 1) gets SJL. Slot 1 already holds M from Maturant.
			Vyber(((MultiColumnCombo[])Pole(mat, "m_predmety"))[1], "SJL");
			return Klikni(s, "OK");
		});
		Prikaz(a, "ItemEdit");
		var ds = a.Form.GetDataSet().Predmet;
		object m = ds.Select("p_skratka = 'M'")[0]["PredmetID"], sjl = ds.Select("p_skratka = 'SJL'")[0]["PredmetID"];
		// All three subject columns are joined with "|". An empty column adds nothing between the
		// separators.
		string Predmety() => string.Join("|", Sql(a, "SELECT p_maturita_p1, p_maturita_p2, p_maturita_p3 FROM Maturita WHERE StudentID=" + Id(a, "Novák")).Rows[0].ItemArray);
		// Before reordering, the columns are M, SJL and empty, so the string is the M ID, "|", the
		// SJL ID and a trailing "|".
		Assert.Equal(m + "|" + sjl + "|", Predmety());

		a.Hlasenia.Clear();
		a.Odpovedz = Raz(f => f is frmHromadne h ? Klikni(h, "Usporiadaj poradie maturitných predmetov pre gymnáziá") : f is evberaMessageBox o && o.Text.Contains("Otázka") && Klikni(o, "Áno"));
		Prikaz(a, "MaturityUsporiadaj");
		Assert.Contains(a.Hlasenia, h => h.Contains("Dáta boli úspešne zmenené pre 1 položku."));
		// After reordering, SJL is first and M is third, with the second slot empty, so the string
		// has two separators in the middle.
		Assert.Equal(sjl + "||" + m, Predmety());
	}

	/// <summary>Karta žiaka: záložka maturít, časť Hodnotenie, prvé tlačidlo kalkulačky a potom OK karty.</summary>
	static bool KalkulackaNaKarte(Form f)
	{
		if (!(f is frmStudent st)) return false;
		st.TrySelectTab("tabMaturity");
		var mat = Vsetky(st).OfType<controlTabMaturita>().Single();
		((SuperTabControl)Pole(mat, "superTabCasti")).SelectedTab = (SuperTabItem)Pole(mat, "superTabHodnotenie");
		var tlacidlo = ((Button[])Pole(mat, "m_btns"))[0];
		// The click and OK are queued with BeginInvoke, so they run after this handler has
		// returned. The calculator that opens is then answered by the same Odpovedz handler, and
		// the card is confirmed afterwards.
		st.BeginInvoke((Action)(() => { tlacidlo.PerformClick(); KlikniHned(st, "OK"); }));
		return true;
	}

	/// <summary>Kalkulačka písomnej matematiky: pol bodu (2,5) v 1. úlohe dá 12,5 %, aj keď sa kalkulačka znova otvorí a potvrdí.</summary>
	[Fact]
	public void MatematikaSPolBodom()
	{
		using var a = Maturanti();
		// Opens Novák's card, goes through the calculator and checks the stored result. A null
		// argument reopens the calculator and confirms it without changing any task.
		void Kalkulacka(int? uloha1)
		{
			Assert.True(a.Form.HLP.MainBarSelectItem("ItemZoznam"));
			VyberRiadok(a, "p_priezvisko", "Novák");
			a.Odpovedz = Raz(f =>
			{
				if (f is frmMaturitaKalkulacka k)
				{
					// Index 5 of the first task combo is the half-point choice that the summary
					// describes.
					if (uloha1 != null) ((ComboBox[])Pole(k, "combos"))[0].SelectedIndex = uloha1.Value;
					return Klikni(k, "OK");
				}
				return KalkulackaNaKarte(f);
			});
			Prikaz(a, "ItemEdit");
			a.Odpovedz = null;
			// The result is stored as text with a comma decimal. The second call checks that
			// reopening does not recompute it to something else.
			Assert.Equal("12,5%", Sql(a, "SELECT p_pisomna_1 FROM Maturita WHERE StudentID=" + Id(a, "Novák")).Rows[0][0]);
		}
		Kalkulacka(5);
		// Runs with no change to prove the earlier value survives a second confirmation.
		Kalkulacka(null);
	}

	/// <summary>Úprava 1. termínu opravnej skúšky nezmaže riadok toho istého termínu z iného opakovania maturity.</summary>
	[Fact]
	public void OpravnaNezmazeInyPokus()
	{
		using var a = Maturanti();
		// A repeat row is inserted directly: repetition 1, oral grade "2", Novák's first subject,
		// order 1.
		Sql(a, "INSERT INTO MaturitaOpravna (StudentID, PredmetID, poradie, Opakovanie, p_ustna) SELECT StudentID, p_maturita_p1, 1, 1, '2' FROM Maturita WHERE StudentID=" + Id(a, "Novák"));
		Assert.True(a.Form.HLP.MainBarSelectItem("ItemZoznam"));
		VyberRiadok(a, "p_priezvisko", "Novák");
		a.Odpovedz = Raz(f =>
		{
			if (f is frmMaturitaOpravna o)
			{
				Vyber((MultiColumnCombo)Pole(o, "ComboMat1"), "M");
				Zapis((Control)Pole(o, "Ustna1"), "1");
				return Klikni(o, "OK");
			}
			if (!(f is frmStudent st)) return false;
			st.TrySelectTab("tabMaturity");
			// The button that opens the resit dialog lives on the maturity tab control, so it is
			// found by type among all controls.
			var tlacidlo = (Button)Pole(Vsetky(st).OfType<controlTabMaturita>().Single(), "btnMaturitaOpravna");
			// Queued like the calculator click: the resit dialog is answered by the branch above,
			// then the card gets OK.
			st.BeginInvoke((Action)(() => { tlacidlo.PerformClick(); KlikniHned(st, "OK"); }));
			return true;
		});
		Prikaz(a, "ItemEdit");
		a.Odpovedz = null;
		// Both rows must exist: the new repetition 0 with grade 1, and the inserted repetition 1
		// still with grade 2.
		Assert.Equal(new[] { "0|1", "1|2" }, Sql(a, "SELECT Opakovanie, p_ustna FROM MaturitaOpravna ORDER BY Opakovanie").Rows.Cast<DataRow>().Select(r => r[0] + "|" + r[1]));
	}

	/// <summary>Priradenie predmetov žiakom: maturanti s ich predmetom a počty maturantov predmetu.</summary>
	[Fact]
	public void PriradeniePredmetovUkazeMaturantov()
	{
		using var a = Maturanti();
		Prikaz(a, "MaturitaPriradeniePredmetov");
		Assert.Equal(11, a.Form.m_currentlyShowing);
		var g = a.Form.GetMainGrid();
		// The column key is not fixed, so it is found as the single visible column captioned "M".
		string m = g.RootTable.Columns.Cast<GridEXColumn>().Single(c => c.Visible && c.Caption == "M").Key;
		// Students come first, sorted by surname, each with "-" in the M cell and one subject.
		// Then comes the summary row with total 2 under M and an empty count.
		Assert.Equal(new[] { "Kováčová|Eva|4.A|-|1", "Novák|Peter|4.A|-|1", "Úroveň -|Spolu||2|" },
			Riadky(a).Take(3).Select(r => string.Join("|", new[] { "Priezvisko", "Meno", "Trieda", m, "PocetPredmetov" }.Select(k => r.Cells[k].Text))));
	}

	/// <summary>Hromadné rozdelenie maturantov z M do dvoch skupín predmetu (bez učebne): každý do inej skupiny, aj keď má
	/// Kováčová M až na 6. mieste (to sa ukladá vo vlastnostiach žiaka).</summary>
	[Fact]
	public void MaturitneSkupinySaRozdeliaRovnomerne()
	{
		using var a = Maturanti(true);
		Assert.True(a.Form.HLP.MainBarSelectItem("ItemZoznam"));
		VyberRiadok(a, "p_priezvisko", "Kováčová");
		a.Odpovedz = Raz(f =>
		{
			if (!(f is frmStudent s)) return false;
			s.TrySelectTab("tabMaturity");
			var predmety = (MultiColumnCombo[])Pole(Vsetky(s).OfType<controlTabMaturita>().Single(), "m_predmety");
			// For Kováčová, SJL goes into the first slot and M into the sixth slot (index 5).
			Vyber(predmety[0], "SJL");
			Vyber(predmety[5], "M");
			return Klikni(s, "OK");
		});
		Prikaz(a, "ItemEdit");
		Assert.True(a.Form.HLP.MainBarSelectItem("ItemMaturitnaSkupina"));
		// Two groups are created for M, with codes and names sorted so that "01" comes first.
		foreach (string kod in new[] { "01", "02" })
		{
			a.Odpovedz = Raz(f =>
			{
				if (!(f is frmMaturitnaSkupina d)) return false;
				Zapis((Control)Pole(d, "editKod"), kod);
				Zapis((Control)Pole(d, "editNazov"), "Skupina " + kod);
				Vyber((MultiColumnCombo)Pole(d, "comboPredmet"), "M");
				return Klikni(d, "OK");
			});
			Prikaz(a, "ItemNew");
		}
		Assert.True(a.Form.HLP.MainBarSelectItem("ItemZoznam"));
		var g = a.Form.GetMainGrid();
		g.SelectedItems.Clear();
		// The selection is cleared first, then every record row of the student list is added by
		// index, so both students are included.
		foreach (int i in Enumerable.Range(0, g.RowCount).Where(i => g.GetRow(i).RowType == RowType.Record)) g.SelectedItems.Add(i);
		a.Hlasenia.Clear();
		Hromadne(a, "Maturita", "PriradMaturitneSkupiny", "comboData", "M");
		Assert.Contains(a.Hlasenia, h => h.Contains("Dáta boli úspešne zmenené pre 2 položky."));
		// Novák has M in his first slot, so his group is stored in p_skupina_1.
		string novak = Sql(a, "SELECT p_skupina_1 FROM Maturita WHERE StudentID=" + Id(a, "Novák")).Rows[0][0].ToString();
		string kovacova = Sql(a, "SELECT data FROM StudentProperty WHERE Property='MaturitaExtra' AND StudentID=" + Id(a, "Kováčová")).Rows
			.Cast<DataRow>().Select(r => r[0].ToString().Split(new[] { "{;}" }, StringSplitOptions.None).Single(x => x.StartsWith("6;")).Split(';')[14]).SingleOrDefault();
		// The two group IDs, sorted, must equal the two created groups. That only holds if each
		// student received a different group.
		Assert.Equal(Sql(a, "SELECT MaturitnaSkupinaID FROM MaturitnaSkupina ORDER BY p_nazov").Rows.Cast<DataRow>().Select(r => r[0].ToString()),
			new[] { novak, kovacova }.OrderBy(x => x));
	}

	/// <summary>Synchronizácia so súborom programu na tvorbu rozvrhov: jeho trieda a učiteľ, ktoré v programe nie sú,
	/// sa pridajú, a súbor potom dostane triedy a učiteľov programu.</summary>
	[Fact]
	public void RozvrhySaSynchronizujuSoSuborom()
	{
		using var a = AgendaStart.Spusti(true, true);
		a.Form.ChangeYear(2017);
		NovaTrieda(a, "1.A", "1A", 1);
		string subor = Path.Combine(a.Dir, "rozvrhy.xml");
		// The file holds one new class (2.B), one class that already exists (1.A) and one teacher
		// not in the program.
		File.WriteAllText(subor, "<agenda_rozvrhy rok=\"2017\"><triedy><trieda meno=\"2.B\" skratka=\"2B\" rocnik=\"2\" /><trieda meno=\"1.A\" /></triedy>"
			+ "<ucitelia><ucitel meno=\"Anna\" priezvisko=\"Horváthová\" skratka=\"HO\" /></ucitelia></agenda_rozvrhy>");
		string vysledok = null;
		a.Odpovedz = Raz(f =>
		{
			if (!(f is frmRozvrhyImportExport r)) return false;
			((TextBox)Pole(r, "editSubor")).Text = subor;
			KlikniHned(r, "Synchronizovať");
			// The result text is read straight after the click, while the dialog is still open.
			vysledok = ((TextBox)Pole(r, "textVysledok")).Text;
			return false;
		});
		Prikaz(a, "Rozvrhy");
		// Import adds only the class and the teacher that were missing. Export writes all program
		// classes and teachers back.
		Assert.Equal("Import: nových tried 1, učiteľov 1, predmetov 0, učební 0.\r\nExport: tried 2, učiteľov 1, predmetov 1, učební 0, úväzkov 0.\r\n"
			+ "Údaje boli uložené do súboru " + subor + ".\r\n", vysledok);
		// The class table is reloaded from the database, so the imported class becomes visible in
		// the data set.
		a.Form.m_DataManag.FillTrieda();
		Assert.Equal(new[] { "1.A", "2.B" }, a.Form.GetDataSet().Trieda.Select("YearID=2017").Select(r => r["Meno"].ToString()).OrderBy(x => x));
		var xml = new System.Xml.XmlDocument();
		xml.Load(subor);
		Assert.Equal(new[] { "1.A", "2.B" }, xml.SelectNodes("agenda_rozvrhy/triedy/trieda").Cast<System.Xml.XmlNode>().Select(n => n.Attributes["meno"].Value).OrderBy(x => x));
		Assert.Equal("Horváthová", xml.SelectSingleNode("agenda_rozvrhy/ucitelia/ucitel").Attributes["priezvisko"].Value);
	}

	/// <summary>Hromadné operácie: kategória a operácia zo zoznamu (výmena mena a priezviska) na označenom žiakovi zoznamu.</summary>
	[Fact]
	public void HromadnaOperaciaVymeniMenoAPriezvisko()
	{
		using var a = AgendaStart.Spusti(true, true);
		a.Form.ChangeYear(2017);
		NovaTrieda(a, "1.A", "1A", 1);
		// Surname and first name are given in swapped order here, so the stored surname is
		// "Peter". That is why the row is found by that surname below.
		NovyZiak(a, "Peter", "Novák", "1.A", 1, "Muž");
		NovyZiak(a, "Kováčová", "Eva", "1.A", 2, "Žena");
		Assert.True(a.Form.HLP.MainBarSelectItem("ItemZoznam"));
		VyberRiadok(a, "p_priezvisko", "Peter");
		a.Hlasenia.Clear();
		a.Odpovedz = Raz(f =>
		{
			if (f is evberaMessageBox m) return m.Text.Contains("Otázka") && Klikni(m, "Áno");
			if (!(f is frmHromadne h)) return false;
			// The private command list is searched by reflection for the entry named
			// VymenMenoPriezvisko. Its m_tag selects the matching category item, and the command
			// object itself is the Tag of its list item.
			var op = ((System.Collections.IList)Pole(h, "hromadnePrikazy")).Cast<object>().Single(x => (string)Pole(x, "name") == "VymenMenoPriezvisko");
			((ListView)Pole(h, "listViewKategoria")).Items.Cast<ListViewItem>().Single(i => (string)i.Tag == (string)Pole(op, "m_tag")).Selected = true;
			((ListView)Pole(h, "listViewPrikazy")).Items.Cast<ListViewItem>().Single(i => i.Tag == op).Selected = true;
			return Klikni(h, "Vymeň meno a priezvisko");
		});
		Prikaz(a, "HromadneOperacie");
		Assert.Contains(a.Hlasenia, h => h.Contains("Dáta boli úspešne zmenené pre 1 položku."));
		// Students are reloaded from the database, so the swap is visible in the data set.
		a.Form.m_DataManag.FillStudents();
		// After the swap both students read as first name plus surname.
		Assert.Equal(new[] { "Eva Kováčová", "Peter Novák" }, a.Form.GetDataSet().Student.Select("YearID=2017")
			.Select(r => r["p_meno"] + " " + r["p_priezvisko"]).OrderBy(x => x));
	}

	/// <summary>Trieda 1.A so žiakom a predmetom M (Známky, Nastaviť predmety) a učiteľka HO (zoznam učiteľov) s prístupom do programu.</summary>
	private static void TriedaSPredmetomAUcitelka(AgendaStart a, string heslo)
	{
		a.Form.ChangeYear(2017);
		NovyPredmet(a, "Matematika", "M");
		NovaTrieda(a, "1.A", "1A", 1);
		NovyZiak(a, "Novák", "Peter", "1.A", 1, "Muž");
		a.Odpovedz = Raz(f =>
		{
			if (!(f is frmUcitel u)) return false;
			Zapis((Control)Pole(u, "editMeno"), "Anna");
			Zapis((Control)Pole(u, "editPriezvisko"), "Horváthová");
			Zapis((Control)Pole(u, "editSkratka"), "HO");
			return Klikni(u, "OK");
		});
		Assert.True(a.Form.HLP.MainBarSelectItem("ItemOtherUcitelia"));
		// The teacher is created first, so she exists to be edited below.
		Prikaz(a, "ItemNew");
		// karta učiteľky (Edituj), záložka Administrácia: prístup do programu s heslom
		VyberRiadok(a, "p_skratka", "HO");
		a.Odpovedz = Raz(f =>
		{
			if (!(f is frmUcitel u)) return false;
			((SuperTabControl)Pole(u, "superTab")).SelectedTab = (SuperTabItem)Pole(u, "tabAdministracia");
			Zaskrtni((CheckBox)Pole(u, "checkCanLogin"));
			Zapis((Control)Pole(u, "editHeslo"), heslo);
			Zapis((Control)Pole(u, "editHeslo2"), heslo);
			return Klikni(u, "OK");
		});
		Prikaz(a, "ItemEdit");
		// Assigns M to class 1.A, so the curriculum screen has an M column for that class.
		PredmetyTriedy(a, "1.A", "M");
	}

	/// <summary>Na obrazovke osnovy hodín klik na políčko triedy a predmetu M, učiteľka do prvého poľa, Uložiť.</summary>
	private static void PravoNaZnamky(AgendaStart a, int trieda, int ho)
	{
		Assert.Equal(9, a.Form.m_currentlyShowing);
		VyberRiadok(a, "TriedaID", trieda);
		var g = a.Form.GetMainGrid();
		// klik na bunku predmetu M v riadku triedy
		var dgv = (DataGridView)Pole(g, "dgv");
		// The current cell is set to the M column of the grid row selected for the class. This
		// fills the side panel.
		dgv.CurrentCell = dgv[dgv.Columns.Cast<DataGridViewColumn>().Single(c => c.HeaderText == "M").Index, g.Row];
		var z = a.Form.m_controlZTPU;
		// The panel must show this class and subject before the teacher is set. Otherwise the save
		// would go to another cell.
		Assert.Equal("Trieda: 1.A, predmet: Matematika", ((Label)Pole(z, "labelPopis")).Text);
		((MultiColumnCombo)Pole(z, "comboUcitel1")).Value = ho;
		((Button)Pole(z, "btnSaveZmeny")).PerformClick();
	}

	/// <summary>Prihlásenie maturantov na písomnú časť maturity na maturitnom portáli (Odoslať štatistiky, v programe len pre 2013/2014):
	/// maturant s rodným číslom, triedou dennej formy a odborom; prehľad údajov pred odoslaním, heslo školy, zápis na zástupcu
	/// portálu a výsledok, ktorý program ukáže. Potom výsledky PFIČ (hodnotenie písomnej práce zo záložky Maturita, 75 %):
	/// zoznam PFIČ portálu má riadok prihláseného žiaka a predmetu, program naň pošle výsledok a zástupca ho uloží pod kódom
	/// žiaka a predmetom. (Prihlásenie program zapamätá v statickom zozname zberov, druhé v tom istom procese by už neponúkol.)</summary>
	[Fact]
	public void PrihlasenieNaPortaliAVysledkyPFIC()
	{
		// The web-services object is created with a school credential string and disposed when the
		// test ends.
		using var s = new Sluzby("123456:tajne");
		using var a = AgendaStart.Spusti(true, true);
		a.Form.ChangeYear(2013);
		// The school code also names the portal output files read back below.
		Vseob(a, "Kód školy", "123456");
		Predmet(a, "slovenský jazyk a literatúra", "SJL", "radioTypSlovenskyJazyk");
		a.Odpovedz = Raz(f =>
		{
			if (!(f is frmOdbor o)) return false;
			Zapis((Control)Pole(o, "editNazov"), "gymnázium");
			Zapis((Control)Pole(o, "editKod"), "7902J");
			Zapis((Control)Pole(o, "editZameranieKod"), "00");
			return Klikni(o, "OK");
		});
		Assert.True(a.Form.HLP.MainBarSelectItem("ItemOdbor"));
		Prikaz(a, "ItemNew");
		a.Odpovedz = Raz(f =>
		{
			if (!(f is frmTrieda t)) return false;
			Zapis((Control)Pole(t, "editMeno"), "4.A");
			Zapis((Control)Pole(t, "editCislo"), "4A");
			Zapis((Control)Pole(t, "editRocnik"), "4");
			Zapis((Control)Pole(t, "editForma"), "denná");
			// The study field is chosen by its code together with the focus code.
			Vyber((MultiColumnCombo)Pole(t, "comboOdbor"), "7902J 00");
			return Klikni(t, "OK");
		});
		Assert.True(a.Form.HLP.MainBarSelectItem("ItemTriedyZoznam"));
		Prikaz(a, "ItemNew");
		NovyZiak(a, "Novák", "Peter", "4.A", 1, "Muž");
		Assert.True(a.Form.HLP.MainBarSelectItem("ItemZoznam"));
		VyberRiadok(a, "p_priezvisko", "Novák");
		a.Odpovedz = Raz(f =>
		{
			if (!(f is frmStudent st)) return false;
			// The birth number is written on the basic tab, because the portal record starts with
			// it.
			Zapis((Control)Pole(Vsetky(st).OfType<controlTabStudentZaklad>().Single(), "editRodneCislo"), "9906151002");
			return Klikni(st, "OK");
		});
		Prikaz(a, "ItemEdit");
		Maturant(a, "Novák", "2013/2014", "SJL");
		a.Hlasenia.Clear();
		string potvrdenie = null;
		// A single handler answers the whole send sequence. It picks the collection by title
		// prefix, confirms notices, captures the summary text before sending, and enters the
		// password.
		a.Odpovedz = Raz(f =>
		{
			if (f is MainTools.frmChooseStats c)
			{
				var l = (ListBox)Pole(c, "listZbery");
				l.SelectedIndex = Enumerable.Range(0, l.Items.Count).First(i => l.GetItemText(l.Items[i]).StartsWith("Prihlásenie maturantov na písomnú"));
				return Klikni(c, "OK");
			}
			if (f is evberaMessageBox m && m.Text.Contains("Oznam")) return Klikni(m, "OK");
			if (f is frmMaturitaRTDialog d) { potvrdenie = ((RichTextBox)Pole(d, "infotext")).Text; return Klikni(d, "OK"); }
			if (f is InputBox h) { Zapis((Control)Pole(h, "editText"), "tajne"); return Klikni(h, "OK"); }
			return false;
		});
		Prikaz(a, "KulturnePoukazy");
		a.Odpovedz = null;
		Assert.Contains("Novák, Peter (4.A) (vyuč.jaz. slovenský, dĺžka štúdia: 4, forma: denná, odbor: 7902J00): slovenský jazyk a literatúra", potvrdenie);
		// The console message must report success for one student.
		Assert.Contains(a.Hlasenia, h => h.StartsWith("ReportConsole Odoslanie údajov sa podarilo: ") && h.Contains("Podarilo sa zapísať údaje pre 1 žiakov."));
		string prihlasky = File.ReadAllText(Path.Combine(s.Data, "maturita-123456.txt"));
		// Each record in the output file starts with the birth number followed by a tab.
		Assert.StartsWith("9906151002\t", prihlasky);
		// Form of study 1 and the study field code without a space must appear as encoded fields.
		Assert.Contains("&forma_studia=1&studijny_odbor=7902J00&", prihlasky);

		a.Odpovedz = Raz(f =>
		{
			if (f is frmMaturitaKalkulackaSJ k)
			{
				// Every field of the essay calculator is filled with the points to enter. The
				// combined result then stored is 75 %.
				foreach (var (pole, body) in new[] { ("editCisloTemy", "2"), ("editObsah", "4"), ("editKompozicia", "3"), ("editJazyk", "4"),
					("editPravopis", "3"), ("editStyl", "3"), ("editVonkajsiaForma", "2"), ("editCelkovyDojem", "2") })
					Zapis((Control)Pole(k, pole), body);
				return Klikni(k, "OK");
			}
			return KalkulackaNaKarte(f);
		});
		Assert.True(a.Form.HLP.MainBarSelectItem("ItemZoznam"));
		VyberRiadok(a, "p_priezvisko", "Novák");
		Prikaz(a, "ItemEdit");
		a.Hlasenia.Clear();
		a.Odpovedz = Raz(f =>
		{
			if (f is MainTools.frmChooseStats c)
			{
				var l = (ListBox)Pole(c, "listZbery");
				l.SelectedIndex = Enumerable.Range(0, l.Items.Count).First(i => l.GetItemText(l.Items[i]).StartsWith("Odosielanie čiastkových výsledkov PFIČ"));
				return Klikni(c, "OK");
			}
			if (f is evberaMessageBox m && m.Text.Contains("Oznam")) return Klikni(m, "OK");
			if (f is InputBox h) { Zapis((Control)Pole(h, "editText"), "tajne"); return Klikni(h, "OK"); }
			return false;
		});
		Prikaz(a, "OdoslatStatistiky");
		a.Odpovedz = null;
		Assert.Contains(a.Hlasenia, h => h.StartsWith("ReportConsole Odoslanie údajov sa podarilo: ")
			&& h.Contains("Prevzali ste 1 záznamov (žiak-predmet) pre 1 žiakov") && h.Contains("Podarilo sa zapísať údaje pre 1 záznamov (žiak-predmet)."));
		// The PFIČ line must carry the student code, subject and theme number, with the success
		// rate form-encoded: "+" for the space and %25 for the percent sign.
		Assert.Matches("^VJ\tkod_ziaka=9906151002&predmet=1&.*&cislo_temy=2&.*&uspesnost=75\\.00\\+%25&", File.ReadAllText(Path.Combine(s.Data, "maturita-123456-pfic.txt")));
	}

	/// <summary>Osnova hodín uloží učiteľke právo na známky predmetu v triede; uzatváranie známok administrátora
	/// odmietne, učiteľke (prístup do programu na karte učiteľa) prihlásenej dialógom prihlásenia programu (ako pri štarte,
	/// keď majú učitelia prístup) ponúkne tabuľku percent a známky triedy a predmetu podľa nej uzavrie.</summary>
	[Fact]
	public void OsnovaDaPravoAUcitelkaUzavrieZnamky()
	{
		using var a = AgendaStart.Spusti(true, true);
		TriedaSPredmetomAUcitelka(a, "heslo");
		var ds = a.Form.GetDataSet();
		int ho = (int)ds.Ucitel.Select("p_skratka = 'HO'")[0]["UcitelID"], trieda = (int)ds.Trieda.Select("Meno = '1.A'")[0]["TriedaID"];
		int m = (int)ds.Predmet.Select("p_skratka = 'M'")[0]["PredmetID"];
		a.Hlasenia.Clear();
		Prikaz(a, "Osnova");
		// Opening the curriculum screen must not produce any message.
		Assert.Empty(a.Hlasenia);
		PravoNaZnamky(a, trieda, ho);
		// Exactly one RightTypeID=7 row must exist, linking the teacher, the class and M.
		Assert.Equal(new[] { ho + "|" + trieda + "|" + m }, Sql(a, "SELECT UcitelID, TriedaID, PredmetID FROM Rights WHERE RightTypeID=7").Rows.Cast<DataRow>().Select(r => string.Join("|", r.ItemArray)));
		// uložené právo bez príznaku čítania a zmeny: nové uloženie osnovy ho učiteľke dá na zmenu (0)
		ds.Rights.Select("RightTypeID=7")[0]["p_read_edit_flag"] = DBNull.Value;
		// The cleared flag is written to the database, so the next save starts from a stored right
		// without a flag.
		a.Form.m_DataManag.Update("Rights");
		((MultiColumnCombo)Pole(a.Form.m_controlZTPU, "comboUcitel1")).Value = null;
		PravoNaZnamky(a, trieda, ho);
		Assert.Equal(new[] { "0" }, Sql(a, "SELECT p_read_edit_flag FROM Rights WHERE RightTypeID=7").Rows.Cast<DataRow>().Select(r => r[0].ToString()));
		string priklad = null;
		void Uzavri()
		{
			Assert.True(a.Form.HLP.MainBarSelectItem("ItemZnamky"));
			VyberTriedu(a, "1.A");
			// Selects Matematika by the item text in the subject combo.
			var pr = (ComboBoxItem)a.Form.MC.comboPredmety.m_control;
			pr.SelectedIndex = Enumerable.Range(0, pr.Items.Count).First(i => pr.Items[i].ToString() == "Matematika");
			a.Hlasenia.Clear();
			// príklad tabuľky: priemer presne 5 (horná hranica poslednej známky) je známka 5
			a.Odpovedz = Raz(f => { if (!(f is frmPercenta p)) return false; Nastav(p, "testVysledok", "5"); priklad = Pole<TextBox>(p, "testZnamka").Text; return Klikni(p, "OK"); });
			Prikaz(a, "CmdUzatvorenieZnamok");
		}
		Uzavri();
		// While the administrator is logged on, closing grades must be refused with only this
		// message.
		Assert.Equal(new[] { "Známky môže uzatvárať iba prihlásený učiteľ, nie administrátor." }, a.Hlasenia.Select(h => h.Substring(h.IndexOf(": ") + 2)));

		// The login dialog only applies when user rights are switched on, so that precondition is
		// asserted first.
		Assert.True(a.Form.m_UserRights.HasRightsTurnedOn());
		a.Odpovedz = Raz(f =>
		{
			if (!(f is Login l)) return false;
			var c = (ComboBox)Pole(l, "ComboUcitelia");
			c.SelectedIndex = Enumerable.Range(0, c.Items.Count).First(i => c.GetItemText(c.Items[i]) == "Anna Horváthová");
			((Control)Pole(l, "EditHeslo")).Text = "heslo";
			return Klikni(l, "OK");
		});
		// Login.Edit shows the dialog, which the handler above completes with the teacher's
		// password.
		using (var log = new Login()) Assert.Equal(DialogResult.OK, log.Edit(a.Form));
		Assert.Equal(ho, a.Form.m_UserRights.GetUserID());
		Uzavri();
		// As the teacher, there must be two messages: the percentage table and the report that
		// nothing needed changing.
		Assert.Equal(2, a.Hlasenia.Count);
		Assert.StartsWith("frmPercenta Prepočet výsledku (percent/priemeru) na známku", a.Hlasenia[0]);
		Assert.EndsWith(": Nebola vykonaná (ani potrebná) žiadna zmena.", a.Hlasenia[1]);
		// With a test average of 5, the table must give grade 5.
		Assert.Equal("5", priklad);

		// právo učiteľky na SMS triede najprv len na čítanie, potom aj na úpravy: platí úprava (celé právo aj pre triedu)
		var prava = a.Form.GetNonPrintDataSet().Rights;
		// Two rows are added for the same teacher, right and class: first with flag 1, then with
		// flag 0. Their IDs work out to -11 and -10.
		foreach (int citanie in new[] { 1, 0 })
		{
			var r = prava.NewRightsRow();
			r["ID"] = -10 - citanie; r["UcitelID"] = ho; r["RightTypeID"] = (int)UserRights.RightTypes.SMS_TRIEDA; r["TriedaID"] = trieda; r["p_read_edit_flag"] = citanie;
			prava.AddRightsRow(r);
		}
		// The private cache is set to null by reflection, so GetBasicRight recomputes from the
		// rows just added.
		typeof(UserRights).GetField("basicRightsCache", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(a.Form.m_UserRights, null);
		// With a read-only and an edit row both present, the result is READ_EDIT, both overall and
		// for this class.
		Assert.Equal(UserRights.ReadEditFlag.READ_EDIT, a.Form.m_UserRights.GetBasicRight(UserRights.RightTypes.SMS_TRIEDA));
		Assert.Equal(UserRights.ReadEditFlag.READ_EDIT, a.Form.m_UserRights.GetBasicRight(UserRights.RightTypes.SMS_TRIEDA, trieda.ToString()));
	}
}
