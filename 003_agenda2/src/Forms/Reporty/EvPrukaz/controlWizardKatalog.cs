/*
 * Shows the catalogue-sheet options as six check boxes and a multi-column checked list of grade
 * and half-year pairs, filled from the DataFormat.pref_katalog_* preferences. The constructor lays
 * out the controls and loads the stored choices. SaveCheckBoxes must be called afterwards to copy
 * the user's choices back and persist them. The half-years travel as one comma-separated string of
 * "grade_halfyear" tokens in both directions.
 */
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace agenda2.Forms.Reporty.EvPrukaz
{
	/// <summary>
	/// Volby sprievodcu pre tlac katalogoveho listu: mena, vyber predmetov a polroky ročníkov
	/// (DataFormat.pref_katalog_*), ulozia sa ako preferencie katalogu.
	/// </summary>
	public class controlWizardKatalog : System.Windows.Forms.UserControl
	{
		private MainForm m_Form;
		private PrintReport m_report;
		private CheckBox checkMena;
		private CheckBox checkCoNema;
		private CheckBox checkVzdelavaciProgram;
		private CheckBox checkZoznamTriedy;
		private CheckBox checkVysvedcenie;
		private CheckBox checkSkratky;
		private Label labelPolroky;
		private CheckedListBox listPolroky;

		/// <summary>
		/// The check boxes sit in rows 22 px apart, and the label and list start below the sixth
		/// row. Example: row 5 has its top at 4 + 5*22 = 114, the label at 4 + 132 = 136, and the
		/// list at 154 with its bottom at 254, inside the 260 px control height.
		/// </summary>
		public controlWizardKatalog(MainForm aForm, PrintReport report)
		{
			m_Form = aForm;
			m_report = report;

			checkMena = NovyCheck("Tlačiť mená a údaje žiaka", 0);
			checkZoznamTriedy = NovyCheck("Predmety zo zoznamu predmetov triedy", 1);
			checkVysvedcenie = NovyCheck("Predmety z vysvedčení žiaka", 2);
			checkVzdelavaciProgram = NovyCheck("Predmety podľa vzdelávacieho programu", 3);
			checkCoNema = NovyCheck("Aj predmety, ktoré žiak nemá", 4);
			checkSkratky = NovyCheck("Skratky predmetov", 5);

			labelPolroky = new Label();
			labelPolroky.Location = new Point(4, 4 + 6 * 22);
			labelPolroky.Size = new Size(400, 16);
			labelPolroky.Text = "Tlačiť polroky ročníkov:";
			listPolroky = new CheckedListBox();
			listPolroky.Location = new Point(4, 22 + 6 * 22);
			listPolroky.Size = new Size(400, 100);
			listPolroky.CheckOnClick = true;
			listPolroky.MultiColumn = true;
			listPolroky.ColumnWidth = 130;
			Controls.Add(labelPolroky);
			Controls.Add(listPolroky);
			Size = new Size(420, 128 + 6 * 22);

			// Called before any pref_katalog_* field is read below.
			DataFormat.InitPreferencie(m_Form);
			checkMena.Checked = DataFormat.pref_katalog_tlacit_mena;
			checkCoNema.Checked = DataFormat.pref_katalog_predmety_co_nema;
			checkVzdelavaciProgram.Checked = DataFormat.pref_katalog_predmety_vzdelavaci_program;
			checkZoznamTriedy.Checked = DataFormat.pref_katalog_predmety_zoznam_triedy;
			checkVysvedcenie.Checked = DataFormat.pref_katalog_predmety_vysvedcenie;
			checkSkratky.Checked = DataFormat.pref_katalog_predmety_skratky;

			// rocniky podla zostavy, inak 1. az 9.
			int rocnikOd = (report != null && report.Rocnik > 0) ? report.Rocnik : 1;
			// The upper grade comes from the report only when it is not below the lower one,
			// otherwise it is max(rocnikOd, 9). Example: Rocnik 5 with RocnikDo 0 lists grades 5
			// to 9, which is 10 items. Rocnik 11 with RocnikDo 0 lists only grade 11, which is 2
			// items. A null report lists grades 1 to 9, which is 18 items.
			int rocnikDo = (report != null && report.RocnikDo >= rocnikOd) ? report.RocnikDo : Math.Max(rocnikOd, 9);
			// A null or blank stored list is taken as "nothing chosen yet", and then every pair
			// starts checked.
			bool nicNevybrate = DataFormat.pref_katalog_polroky == null || DataFormat.pref_katalog_polroky.Trim() == "";
			for (int r = rocnikOd; r <= rocnikDo; r++)
			{
				for (int p = 1; p <= 2; p++)
				{
					Polrok pr = new Polrok(r, p);
					// An item starts checked when nothing is stored or when KatalogRocnikPolrok
					// reports that pair as chosen.
					listPolroky.Items.Add(pr, nicNevybrate || DataFormat.KatalogRocnikPolrok(r, p));
				}
			}
		}

		private CheckBox NovyCheck(string text, int poradie)
		{
			CheckBox c = new CheckBox();
			c.Location = new Point(4, 4 + poradie * 22);
			c.Size = new Size(400, 20);
			c.Text = text;
			Controls.Add(c);
			return c;
		}

		/// <summary>
		/// The list item object: ToString gives the visible text, and SaveCheckBoxes casts the
		/// checked items back to read Rocnik and Cislo.
		/// </summary>
		private class Polrok
		{
			public int Rocnik;
			public int Cislo;

			public Polrok(int rocnik, int cislo)
			{
				Rocnik = rocnik;
				Cislo = cislo;
			}

			public override string ToString()
			{
				return Rocnik + ". ročník, " + Cislo + ". polrok";
			}
		}

		public void SaveCheckBoxes()
		{
			DataFormat.pref_katalog_tlacit_mena = checkMena.Checked;
			DataFormat.pref_katalog_predmety_co_nema = checkCoNema.Checked;
			DataFormat.pref_katalog_predmety_vzdelavaci_program = checkVzdelavaciProgram.Checked;
			DataFormat.pref_katalog_predmety_zoznam_triedy = checkZoznamTriedy.Checked;
			DataFormat.pref_katalog_predmety_vysvedcenie = checkVysvedcenie.Checked;
			DataFormat.pref_katalog_predmety_skratky = checkSkratky.Checked;

			// polroky ako "rocnik_polrok" oddelene ciarkou, ako ich cita DataFormat.KatalogRocnikPolrok
			StringBuilder sb = new StringBuilder();
			// Example: checking grade 5 half 1 and grade 6 half 2 gives "5_1,6_2". Checking
			// nothing gives "", which the constructor later reads as all pairs selected.
			foreach (object o in listPolroky.CheckedItems)
			{
				Polrok pr = (Polrok)o;
				if (sb.Length > 0) sb.Append(",");
				sb.Append(pr.Rocnik).Append("_").Append(pr.Cislo);
			}
			DataFormat.pref_katalog_polroky = sb.ToString();
			// Runs only after every preference field above has been assigned, so the saved set is
			// complete.
			DataFormat.SaveKatalogPreferencie(m_Form, true);
		}
	}
}
