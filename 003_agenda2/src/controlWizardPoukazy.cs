using System;
using System.Drawing;
using System.Windows.Forms;

namespace agenda2
{
	/// <summary>
	/// Volba pred tlacou vzdelavacieho poukazu: tlacit cast o vydani, cast o prijati alebo obe.
	/// Volba sa ulozi do nastaveni (pref_vzdelavaci_poukaz_tlacit_*).
	/// </summary>
	public class controlWizardPoukazy : System.Windows.Forms.UserControl
	{
		private MainForm m_Form;
		private Label labelHlavicka;
		public CheckBox checkVydanie;
		public CheckBox checkPrijatie;

		public controlWizardPoukazy(MainForm m_Form)
		{
			this.m_Form = m_Form;
			InitializeComponent();
			checkVydanie.Checked = DataFormat.pref_vzdelavaci_poukaz_tlacit_vydanie;
			checkPrijatie.Checked = DataFormat.pref_vzdelavaci_poukaz_tlacit_prijatie;
		}

		#region Component Designer generated code
		private void InitializeComponent()
		{
			this.labelHlavicka = new Label();
			this.checkVydanie = new CheckBox();
			this.checkPrijatie = new CheckBox();
			this.SuspendLayout();
			// 
			// labelHlavicka
			// 
			this.labelHlavicka.Location = new Point(8, 8);
			this.labelHlavicka.Name = "labelHlavicka";
			this.labelHlavicka.Size = new Size(340, 24);
			this.labelHlavicka.Text = "Zadajte prosím, ktoré časti vzdelávacieho poukazu chcete tlačiť.";
			// 
			// checkVydanie
			// 
			this.checkVydanie.Location = new Point(24, 40);
			this.checkVydanie.Name = "checkVydanie";
			this.checkVydanie.Size = new Size(300, 18);
			this.checkVydanie.TabIndex = 0;
			this.checkVydanie.Text = "Vydanie vzdelávacieho poukazu";
			// 
			// checkPrijatie
			// 
			this.checkPrijatie.Location = new Point(24, 64);
			this.checkPrijatie.Name = "checkPrijatie";
			this.checkPrijatie.Size = new Size(300, 18);
			this.checkPrijatie.TabIndex = 1;
			this.checkPrijatie.Text = "Prijatie vzdelávacieho poukazu";
			// 
			// controlWizardPoukazy
			// 
			this.Controls.Add(this.labelHlavicka);
			this.Controls.Add(this.checkVydanie);
			this.Controls.Add(this.checkPrijatie);
			this.Name = "controlWizardPoukazy";
			this.Size = new Size(360, 96);
			this.ResumeLayout(false);
		}
		#endregion

		public void SaveCheckBoxes()
		{
			DataFormat.pref_vzdelavaci_poukaz_tlacit_vydanie = checkVydanie.Checked;
			DataFormat.pref_vzdelavaci_poukaz_tlacit_prijatie = checkPrijatie.Checked;
			DataFormat.SaveVzdelavaciPoukazPreferencie(m_Form, true);
		}
	}
}
