using System;
using System.Drawing;
using System.Windows.Forms;

namespace agenda2.Forms.Reporty.EvPrukaz
{
	/// <summary>
	/// Volby pred tlacou katalogoveho listu: mena ziakov a odkial sa beru predmety (vzdelavaci
	/// program, zoznam triedy, vysvedcenia, aj predmety, ktore ziak nema, skratky). Volby sa
	/// ulozia do nastaveni (pref_katalog_*).
	/// </summary>
	public class controlWizardKatalog : System.Windows.Forms.UserControl
	{
		private MainForm m_Form;
		private PrintReport m_report;
		private Label labelHlavicka;
		public CheckBox checkTlacitMena;
		public CheckBox checkVzdelavaciProgram;
		public CheckBox checkZoznamTriedy;
		public CheckBox checkVysvedcenie;
		public CheckBox checkCoNema;
		public CheckBox checkSkratky;

		public controlWizardKatalog(MainForm m_Form, PrintReport report)
		{
			this.m_Form = m_Form;
			this.m_report = report;
			InitializeComponent();
			checkTlacitMena.Checked = DataFormat.pref_katalog_tlacit_mena;
			checkVzdelavaciProgram.Checked = DataFormat.pref_katalog_predmety_vzdelavaci_program;
			checkZoznamTriedy.Checked = DataFormat.pref_katalog_predmety_zoznam_triedy;
			checkVysvedcenie.Checked = DataFormat.pref_katalog_predmety_vysvedcenie;
			checkCoNema.Checked = DataFormat.pref_katalog_predmety_co_nema;
			checkSkratky.Checked = DataFormat.pref_katalog_predmety_skratky;
			if (report != null && report.Nazov != null)
				labelHlavicka.Text = report.Nazov + " - " + labelHlavicka.Text;
		}

		#region Component Designer generated code
		private void InitializeComponent()
		{
			this.labelHlavicka = new Label();
			this.checkTlacitMena = new CheckBox();
			this.checkVzdelavaciProgram = new CheckBox();
			this.checkZoznamTriedy = new CheckBox();
			this.checkVysvedcenie = new CheckBox();
			this.checkCoNema = new CheckBox();
			this.checkSkratky = new CheckBox();
			this.SuspendLayout();
			// 
			// labelHlavicka
			// 
			this.labelHlavicka.Location = new Point(8, 8);
			this.labelHlavicka.Name = "labelHlavicka";
			this.labelHlavicka.Size = new Size(360, 32);
			this.labelHlavicka.Text = "nastavenie tlače katalógu.";
			// 
			// checkTlacitMena
			// 
			this.checkTlacitMena.Location = new Point(16, 44);
			this.checkTlacitMena.Name = "checkTlacitMena";
			this.checkTlacitMena.Size = new Size(350, 18);
			this.checkTlacitMena.TabIndex = 0;
			this.checkTlacitMena.Text = "Tlačiť aj mená a údaje žiakov (celý katalógový list)";
			// 
			// checkVzdelavaciProgram
			// 
			this.checkVzdelavaciProgram.Location = new Point(16, 68);
			this.checkVzdelavaciProgram.Name = "checkVzdelavaciProgram";
			this.checkVzdelavaciProgram.Size = new Size(350, 18);
			this.checkVzdelavaciProgram.TabIndex = 1;
			this.checkVzdelavaciProgram.Text = "Predmety zo vzdelávacieho programu";
			// 
			// checkZoznamTriedy
			// 
			this.checkZoznamTriedy.Location = new Point(16, 90);
			this.checkZoznamTriedy.Name = "checkZoznamTriedy";
			this.checkZoznamTriedy.Size = new Size(350, 18);
			this.checkZoznamTriedy.TabIndex = 2;
			this.checkZoznamTriedy.Text = "Predmety zo zoznamu predmetov triedy";
			// 
			// checkVysvedcenie
			// 
			this.checkVysvedcenie.Location = new Point(16, 112);
			this.checkVysvedcenie.Name = "checkVysvedcenie";
			this.checkVysvedcenie.Size = new Size(350, 18);
			this.checkVysvedcenie.TabIndex = 3;
			this.checkVysvedcenie.Text = "Predmety z vysvedčení";
			// 
			// checkCoNema
			// 
			this.checkCoNema.Location = new Point(16, 134);
			this.checkCoNema.Name = "checkCoNema";
			this.checkCoNema.Size = new Size(350, 18);
			this.checkCoNema.TabIndex = 4;
			this.checkCoNema.Text = "Aj predmety, ktoré žiak nemá";
			// 
			// checkSkratky
			// 
			this.checkSkratky.Location = new Point(16, 156);
			this.checkSkratky.Name = "checkSkratky";
			this.checkSkratky.Size = new Size(350, 18);
			this.checkSkratky.TabIndex = 5;
			this.checkSkratky.Text = "Predmety tlačiť skratkami";
			// 
			// controlWizardKatalog
			// 
			this.Controls.Add(this.labelHlavicka);
			this.Controls.Add(this.checkTlacitMena);
			this.Controls.Add(this.checkVzdelavaciProgram);
			this.Controls.Add(this.checkZoznamTriedy);
			this.Controls.Add(this.checkVysvedcenie);
			this.Controls.Add(this.checkCoNema);
			this.Controls.Add(this.checkSkratky);
			this.Name = "controlWizardKatalog";
			this.Size = new Size(376, 184);
			this.ResumeLayout(false);
		}
		#endregion

		public void SaveCheckBoxes()
		{
			DataFormat.pref_katalog_tlacit_mena = checkTlacitMena.Checked;
			DataFormat.pref_katalog_predmety_vzdelavaci_program = checkVzdelavaciProgram.Checked;
			DataFormat.pref_katalog_predmety_zoznam_triedy = checkZoznamTriedy.Checked;
			DataFormat.pref_katalog_predmety_vysvedcenie = checkVysvedcenie.Checked;
			DataFormat.pref_katalog_predmety_co_nema = checkCoNema.Checked;
			DataFormat.pref_katalog_predmety_skratky = checkSkratky.Checked;
			DataFormat.SaveKatalogPreferencie(m_Form, true);
		}
	}
}
