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

namespace Agenda.Tests;

/// <summary>
/// Interaktívny náhľad tlačív (controlDBReport) a povely jeho pásu Tlačivo na koncoročnom vysvedčení
/// strednej školy, ktoré program dodáva pre školský rok 2017/2018: trieda, žiaci, predmety a známky zadané programom.
/// </summary>
public class TlacivaTests
{
	private const BindingFlags Vsetky = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

	private static T Pole<T>(object o, string meno) => (T)o.GetType().GetField(meno, Vsetky).GetValue(o);

	private static Control Najdi(Control koren, string meno)
	{
		foreach (Control c in koren.Controls)
		{
			if (c.Name == meno) return c;
			Control d = Najdi(c, meno);
			if (d != null) return d;
		}
		return null;
	}

	private static IEnumerable<Control> Potomkovia(Control koren)
	{
		foreach (Control c in koren.Controls)
		{
			yield return c;
			foreach (Control d in Potomkovia(c)) yield return d;
		}
	}

	private static Button Tlacidlo(Control koren, string text)
	{
		foreach (Control c in koren.Controls)
		{
			if (c is Button b && b.Text.Replace("&", "").StartsWith(text)) return b;
			Button d = Tlacidlo(c, text);
			if (d != null) return d;
		}
		return null;
	}

	/// <summary>Klik na tlačidlo dialógu až po odpovedi strážcu (okno, ktoré klik otvorí, strážca vybaví ďalším tikom).</summary>
	private static void Klikni(Form f, Button b) => f.BeginInvoke((Action)b.PerformClick);

	/// <summary>Odpoveď, ktorá vybaví každé okno raz (strážca ju volá každým tikom, kým je okno ukázané).</summary>
	private static Func<Form, bool> Raz(HashSet<Form> vybavene, Func<Form, bool> odpoved) =>
		f => vybavene.Contains(f) || (odpoved(f) && vybavene.Add(f));

	private static void Povel(AgendaStart a, string kluc) => ((BaseItem)a.Form.MC.FindPolozka(kluc).m_control).RaiseClick();

	private static void Cakaj(int ms)
	{
		var koniec = DateTime.Now.AddMilliseconds(ms);
		while (DateTime.Now < koniec)
		{
			Application.DoEvents();
			System.Threading.Thread.Sleep(20);
		}
	}

	private static object Sql(AgendaStart a, string prikaz)
	{
		var conn = (IDbConnection)(object)a.Form.m_db.mainDBConnection;
		bool otvorene = conn.State == ConnectionState.Open;
		if (!otvorene) conn.Open();
		using var cmd = conn.CreateCommand();
		cmd.CommandText = prikaz;
		object o = cmd.ExecuteScalar();
		if (!otvorene) conn.Close();
		return o;
	}

	/// <summary>
	/// Školský rok 2017/2018 (okno Zmeniť školský rok), trieda 1.A, žiaci Ján Novák a Eva Kováčová, predmety triedy
	/// slovenský jazyk a literatúra a matematika (Známky, Nastaviť predmety), známky za 2. polrok uložené na obrazovke
	/// Známky a vygenerované vysvedčenia.
	/// </summary>
	private static void PripravVysvedcenia(AgendaStart a)
	{
		// ukazovateľ myši mimo okna programu: test myšou nehýbe
		Cursor.Position = System.Drawing.Point.Empty;
		var vybavene = new HashSet<Form>();
		a.Odpovedz = f =>
		{
			if (!(f is SkolskyRok r)) return false;
			var zoznam = Pole<ListBox>(r, "listRok");
			int i = zoznam.Items.IndexOf("2017/2018");
			zoznam.SelectedIndex = i >= 0 ? i : 0;
			r.DialogResult = DialogResult.OK;
			return true;
		};
		for (int k = 0; k < 3 && a.Form.m_CurrentYear != 2017; k++)
			Pole<ButtonItem>(a.Form, "rbAktualnySkolskyRok").RaiseClick();
		Assert.Equal(2017, a.Form.m_CurrentYear);

		// trieda
		a.Odpovedz = Raz(vybavene, f =>
		{
			if (!(f is frmTrieda t)) return false;
			Najdi(t, "editMeno").Text = "1.A";
			t.m_DataRow["Meno"] = "1.A";
			t.m_DataRow["p_rocnik"] = 1;
			t.m_DataRow["p_cislo"] = "1A";
			Najdi(t, "editCislo").Text = "1A";
			Klikni(t, Pole<Button>(t, "btnOK"));
			return true;
		});
		Assert.True(a.Form.HLP.MainBarSelectItem("ItemTriedyZoznam"));
		Povel(a, "ItemNew");
		int trieda = a.Form.GetDataSet().Trieda.Cast<MainDataSet.TriedaRow>().Single(t => t.RowState != DataRowState.Deleted && t.YearID == 2017).TriedaID;

		// žiaci: program sa pýta na chýbajúce rodné a katalógové číslo, odpoveď Áno
		string[,] ziaci = { { "Ján", "Novák" }, { "Eva", "Kováčová" } };
		for (int z = 0; z < 2; z++)
		{
			string meno = ziaci[z, 0], priezvisko = ziaci[z, 1];
			a.Odpovedz = Raz(vybavene, f =>
			{
				if (f is evberaMessageBox m)
				{
					Klikni(m, Tlacidlo(m, "Áno"));
					return true;
				}
				if (!(f is frmStudent s)) return false;
				s.m_DataRow["p_meno"] = meno;
				s.m_DataRow["p_priezvisko"] = priezvisko;
				s.m_DataRow["TriedaID"] = trieda;
				Najdi(s, "editMeno").Text = meno;
				Najdi(s, "editPriezvisko").Text = priezvisko;
				var combo = (Janus.Windows.GridEX.EditControls.MultiColumnCombo)Najdi(s, "comboTrieda");
				combo.Value = trieda;
				Klikni(s, Pole<Button>(s, "btnOK"));
				return true;
			});
			Assert.True(a.Form.HLP.MainBarSelectItem("ItemZoznam"));
			Povel(a, "ItemNew");
		}
		Assert.Equal(2, a.Form.GetDataSet().Student.Cast<MainDataSet.StudentRow>().Count(s => s.RowState != DataRowState.Deleted && !s.IsTriedaIDNull() && s.TriedaID == trieda));

		// predmety cez dialóg predmetu
		var predmety = new List<int>();
		foreach (var (nazov, skratka) in new[] { ("slovenský jazyk a literatúra", "SJL"), ("matematika", "MAT") })
		{
			var dlg = new frmPredmet(a.Form);
			dlg.AddNew();
			dlg.m_bNew = true;
			dlg.SetBindings();
			dlg.m_DataRow["p_meno"] = nazov;
			dlg.m_DataRow["p_skratka"] = skratka;
			Najdi(dlg, "editNazov").Text = nazov;
			Najdi(dlg, "editSkratka").Text = skratka;
			Assert.True(dlg.OnOK(false));
			predmety.Add((int)dlg.m_DataRow["PredmetID"]);
			dlg.ClearBindings();
			dlg.Dispose();
		}

		// predmety triedy: Známky, Nastaviť predmety, Pridaj predmet
		// okno zoznamu ostáva ukázané pod oknom predmetu: ďalší klik až po vybavení predchádzajúceho
		int pridane = 0, kliky = 0;
		a.Odpovedz = f =>
		{
			if (f is TriedaPredmetEdit e)
			{
				if (vybavene.Add(e))
				{
					((Janus.Windows.GridEX.EditControls.MultiColumnCombo)Najdi(e, "comboPredmetName")).Value = predmety[pridane++];
					Klikni(e, (Button)Najdi(e, "btnOK"));
				}
				return true;
			}
			if (!(f is TriedaPredmety tp)) return false;
			if (kliky == pridane && kliky <= predmety.Count)
				Klikni(tp, (Button)Najdi(tp, kliky++ < predmety.Count ? "btnNew" : "btnOK"));
			return true;
		};
		Assert.True(a.Form.HLP.MainBarSelectItem("ItemZnamky"));
		((Button)Najdi(a.Form, "btnZnamkyNastavitPredmety")).PerformClick();
		Assert.Equal(2, pridane);

		// známky za 2. polrok (pohľad 2): Ján 1 a 2, Eva 3 a 1, ako ich zapíše písanie do buniek
		((ComboBoxItem)a.Form.MC.FindPolozka("comboPohlady").m_control).SelectedIndex = 1;
		var grid = a.Form.GetDataGridZnamky();
		var cm = (CurrencyManager)grid.BindingContext[grid.DataSource, grid.DataMember ?? ""];
		var znamky = new Dictionary<string, int[]> { { "Novák, Ján", new[] { 1, 2 } }, { "Kováčová, Eva", new[] { 3, 1 } } };
		foreach (DataRowView r in cm.List)
		{
			if (!znamky.TryGetValue(r["StudentName"].ToString(), out int[] z)) continue;
			r.BeginEdit();
			for (int i = 0; i < 2; i++) r[predmety[i] + "_1"] = z[i].ToString();
			r.EndEdit();
		}
		a.Form.m_ZnamkyDG.SetModifiedFlag();
		a.Odpovedz = null;
		((Button)Najdi(a.Form, "buttonSaveZnamky")).PerformClick();
		Assert.Contains(a.Hlasenia, h => h.Contains("Známky uložené"));
		((Button)Najdi(a.Form, "btnGenerujVysvedcenia")).PerformClick();
		Assert.Equal(3, Convert.ToInt32(Sql(a, "SELECT p_Znamka1_2 FROM Vysvedcenie WHERE YearID=2017 AND StudentID=" +
			a.Form.GetDataSet().Student.Cast<MainDataSet.StudentRow>().Single(s => s.RowState != DataRowState.Deleted && s.p_meno == "Eva").StudentID)));
		a.Hlasenia.Clear();
	}

	private static controlDBReport Editor(AgendaStart a) => a.Form.HAO.DBReport;

	private static DBReportsStub.ReportEngine Stroj(AgendaStart a) => (DBReportsStub.ReportEngine)Editor(a).m_DBR.GetOcx();

	/// <summary>Interaktívny náhľad ukáže koncoročné vysvedčenie žiaka vyplnené jeho údajmi a známkami, predná a zadná strana.</summary>
	[Fact]
	public void NahladUkazeVysvedcenieZiakaSoZnamkami()
	{
		using var a = AgendaStart.Spusti(true, true);
		PripravVysvedcenia(a);

		Assert.True(a.Form.HLP.MainBarSelectItem("ItemReportovac"));
		Cakaj(500);
		Assert.Empty(a.Hlasenia);
		var report = (ComboBoxItem)a.Form.MC.FindPolozka("comboTlacivoReport").m_control;
		Assert.Equal("140 Koncoročné vysvedčenie strednej školy", report.SelectedItem.ToString());

		// Eva (prvá podľa abecedy) na prednej strane, Ján po kliku na jeho meno v zozname žiakov
		var stroj = Stroj(a);
		Assert.Equal(1, stroj.Strana);
		Assert.Contains("Kováčová", stroj.TextyStrany());
		Assert.Contains("1.A", stroj.TextyStrany());
		Assert.Contains("2017/2018", stroj.TextyStrany());
		var jan = Potomkovia(Editor(a).ExpPanel).OfType<ButtonX>().Single(b => b.Text.Contains("Novák"));
		jan.PerformClick();
		Assert.Contains("Novák", stroj.TextyStrany());
		Assert.DoesNotContain("Kováčová", stroj.TextyStrany());

		// zadná strana: predmety a známky slovom
		Povel(a, "TlacivoStrana2");
		Assert.Equal(2, stroj.Strana);
		var texty = stroj.TextyStrany();
		int sjl = texty.IndexOf("Slovenský jazyk a literatúra"), mat = texty.IndexOf("Matematika");
		Assert.True(sjl >= 0 && mat >= 0);
		Assert.Equal("výborný", texty[sjl + 1]);
		Assert.Equal("chválitebný", texty[mat + 1]);
	}

	/// <summary>
	/// Povely tlačiva: Pôvodná hodnota vráti prázdne aj uložené políčko, políčko upravené v náhľade sa uloží (Uložiť zmeny), iná
	/// úprava sa zahodí (Zahodiť zmeny), strana a zväčšenie menia zobrazené, Tlačiť 1 list pošle dve strany vysvedčenia na tlačiareň (CUPS PDF).
	/// </summary>
	[Fact]
	public void PovelyTlacivaUlozenieZahodenieStranaZoomTlac()
	{
		using var a = AgendaStart.Spusti(true, true);
		PripravVysvedcenia(a);
		Assert.True(a.Form.HLP.MainBarSelectItem("ItemReportovac"));
		var editor = Editor(a);
		var stroj = Stroj(a);
		int eva = a.Form.GetDataSet().Student.Cast<MainDataSet.StudentRow>().Single(s => s.RowState != DataRowState.Deleted && s.p_meno == "Eva").StudentID;

		void Uprav(string prop, string hodnota)
		{
			var r = stroj.PolohaPolicka(prop);
			Assert.False(r.IsEmpty);
			typeof(Control).GetMethod("OnMouseClick", Vsetky).Invoke(editor.m_DBR,
				new object[] { new MouseEventArgs(MouseButtons.Left, 1, r.X + r.Width / 2, r.Y + r.Height / 2, 0) });
			var pole = Pole<Control>(editor, "m_inlineEditControl");
			if (hodnota == null) Povel(a, "TlacivoPolickoPovodne");
			else pole.Text = hodnota;
			typeof(Control).GetMethod("OnKeyPress", Vsetky).Invoke(pole, new object[] { new KeyPressEventArgs('\r') });
		}

		// zmeškané hodiny: 3 v prázdnom políčku vráti Pôvodná hodnota (Uprav s null) na prázdne, potom uložiť
		Povel(a, "TlacivoStrana2");
		Uprav("Vysvedcenie->p_ospravedlnene_2", "3");
		Assert.Contains("3", stroj.TextyStrany());
		Uprav("Vysvedcenie->p_ospravedlnene_2", null);
		Assert.DoesNotContain("3", stroj.TextyStrany());
		Uprav("Vysvedcenie->p_ospravedlnene_2", "12");
		Assert.True(((BaseItem)a.Form.MC.FindPolozka("TlacivoPovelSave").m_control).Enabled);
		Povel(a, "TlacivoPovelSave");
		Assert.Equal("12", Convert.ToString(Sql(a, "SELECT p_ospravedlnene_2 FROM Vysvedcenie WHERE YearID=2017 AND StudentID=" + eva)));
		Assert.Contains("12", stroj.TextyStrany());

		// iná hodnota: Pôvodná hodnota ukáže uloženú, ďalšiu zahodiť
		Uprav("Vysvedcenie->p_ospravedlnene_2", "5");
		Uprav("Vysvedcenie->p_ospravedlnene_2", null);
		Assert.Contains("12", stroj.TextyStrany());
		Uprav("Vysvedcenie->p_ospravedlnene_2", "30");
		Assert.Contains("30", stroj.TextyStrany());
		Povel(a, "TlacivoPovelDiscard");
		Assert.Contains("12", stroj.TextyStrany());
		Assert.DoesNotContain("30", stroj.TextyStrany());
		Assert.Equal("12", Convert.ToString(Sql(a, "SELECT p_ospravedlnene_2 FROM Vysvedcenie WHERE YearID=2017 AND StudentID=" + eva)));

		// strana a zväčšenie
		Povel(a, "TlacivoStrana1");
		Assert.Equal(1, stroj.Strana);
		Assert.Contains("VYSVEDČENIE", stroj.TextyStrany());
		Povel(a, "TlacivoZoomCelaStrana");
		Assert.Equal(0, stroj.ZoomRezim);
		Povel(a, "TlacivoZoomIn");
		Assert.Equal(-1, stroj.ZoomRezim);
		double zoom = stroj.Zoom;
		Povel(a, "TlacivoZoomIn");
		Assert.True(stroj.Zoom > zoom);

		// tlač jedného listu: PDF tlačiareň zapíše dve strany (predná a zadná) do $HOME/PDF
		string pdfAdresar = Path.Combine(Environment.GetEnvironmentVariable("HOME"), "PDF");
		DateTime pred = DateTime.Now.AddSeconds(-1);
		Povel(a, "TlacivoPovelPrintSingle");
		Assert.Empty(a.Hlasenia);
		FileInfo pdf = null;
		for (int i = 0; i < 60 && pdf == null; i++)
		{
			Cakaj(500);
			pdf = Directory.Exists(pdfAdresar) ? new DirectoryInfo(pdfAdresar).GetFiles("*.pdf").Where(f => f.LastWriteTime >= pred).OrderBy(f => f.LastWriteTime).LastOrDefault() : null;
		}
		Assert.NotNull(pdf);
		Cakaj(1000);
		string obsah = System.Text.Encoding.ASCII.GetString(File.ReadAllBytes(pdf.FullName));
		Assert.Equal(2, System.Text.RegularExpressions.Regex.Matches(obsah, @"/Type\s*/Page[^s]").Count);
	}
}
