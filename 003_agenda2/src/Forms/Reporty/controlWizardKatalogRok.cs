/*
 * Offers one drop-down for the grade to start the catalogue from. It preselects the stored
 * DataFormat.pref_katalog_zaciatocny_rocnik and writes the choice back in SaveCheckBoxes. The
 * first entry, value -1, means all grades.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using MainTools;

namespace agenda2.Forms.Reporty
{
	/// <summary>
	/// Volba sprievodcu pre katalog po rocnikoch: od ktoreho rocnika tlacit (DataFormat.pref_katalog_zaciatocny_rocnik).
	/// </summary>
	public class controlWizardKatalogRok : System.Windows.Forms.UserControl
	{
		private MainForm m_Form;
		private PrintReport m_report;
		private Label labelRocnik;
		private ComboBox comboRocnik;

		public controlWizardKatalogRok(MainForm aForm, PrintReport report)
		{
			m_Form = aForm;
			m_report = report;
			labelRocnik = new Label();
			comboRocnik = new ComboBox();
			labelRocnik.Location = new Point(4, 7);
			labelRocnik.Size = new Size(150, 16);
			labelRocnik.Text = "Tlačiť od ročníka:";
			comboRocnik.Location = new Point(158, 4);
			comboRocnik.Size = new Size(160, 21);
			comboRocnik.DropDownStyle = ComboBoxStyle.DropDownList;
			Controls.Add(labelRocnik);
			Controls.Add(comboRocnik);
			Size = new Size(420, 32);

			// -1 = vsetky rocniky triedy
			int rocnikDo = (report != null && report.RocnikDo > 0) ? report.RocnikDo : 9;
			// When Rocnik is greater than the RocnikDo in use, the loop adds nothing, and only
			// "all grades" is offered.
			int rocnikOd = (report != null && report.Rocnik > 0) ? report.Rocnik : 1;
			comboRocnik.Items.Add(new ComboItem(-1, "všetky ročníky"));
			// Starts at index 0, so a stored grade outside the listed range selects "all grades".
			// Example: a stored 7 with grades 1 to 4 selects it.
			int vybrat = 0;
			for (int r = rocnikOd; r <= rocnikDo; r++)
			{
				comboRocnik.Items.Add(new ComboItem(r, r + ". ročník"));
				if (r == DataFormat.pref_katalog_zaciatocny_rocnik) vybrat = comboRocnik.Items.Count - 1;
			}
			comboRocnik.SelectedIndex = vybrat;
		}

		public void SaveCheckBoxes()
		{
			ComboItem ci = comboRocnik.SelectedItem as ComboItem;
			// With no selection, -1 is stored, the same value as "all grades".
			DataFormat.pref_katalog_zaciatocny_rocnik = ci == null ? -1 : ci.m_Value;
		}
	}
}
