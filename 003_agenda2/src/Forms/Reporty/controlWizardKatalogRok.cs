using System;
using System.Drawing;
using System.Windows.Forms;

namespace agenda2.Forms.Reporty
{
	/// <summary>
	/// Volba pred tlacou katalogu po rocnikoch: od ktoreho rocnika sa ma tlacit (vsetky = -1).
	/// Plati pre tuto tlac (DataFormat.pref_katalog_zaciatocny_rocnik).
	/// </summary>
	public class controlWizardKatalogRok : System.Windows.Forms.UserControl
	{
		private MainForm m_Form;
		private PrintReport m_report;
		private Label labelHlavicka;
		private Label labelRocnik;
		public ComboBox comboRocnik;

		public controlWizardKatalogRok(MainForm m_Form, PrintReport report)
		{
			this.m_Form = m_Form;
			this.m_report = report;
			InitializeComponent();
			comboRocnik.Items.Add(new MainTools.ComboItem(-1, "všetky ročníky"));
			for (int i = 1; i <= 13; i++)
				comboRocnik.Items.Add(new MainTools.ComboItem(i, "od " + i + ". ročníka"));
			comboRocnik.SelectedIndex = 0;
			for (int i = 0; i < comboRocnik.Items.Count; i++)
			{
				if (((MainTools.ComboItem)comboRocnik.Items[i]).m_Value == DataFormat.pref_katalog_zaciatocny_rocnik)
					comboRocnik.SelectedIndex = i;
			}
		}

		#region Component Designer generated code
		private void InitializeComponent()
		{
			this.labelHlavicka = new Label();
			this.labelRocnik = new Label();
			this.comboRocnik = new ComboBox();
			this.SuspendLayout();
			// 
			// labelHlavicka
			// 
			this.labelHlavicka.Location = new Point(8, 8);
			this.labelHlavicka.Name = "labelHlavicka";
			this.labelHlavicka.Size = new Size(340, 32);
			this.labelHlavicka.Text = "Zadajte prosím, od ktorého ročníka sa majú do katalógu tlačiť údaje žiakov.";
			// 
			// labelRocnik
			// 
			this.labelRocnik.Location = new Point(16, 48);
			this.labelRocnik.Name = "labelRocnik";
			this.labelRocnik.Size = new Size(64, 16);
			this.labelRocnik.Text = "Ročník:";
			// 
			// comboRocnik
			// 
			this.comboRocnik.DropDownStyle = ComboBoxStyle.DropDownList;
			this.comboRocnik.Location = new Point(88, 44);
			this.comboRocnik.Name = "comboRocnik";
			this.comboRocnik.Size = new Size(160, 21);
			this.comboRocnik.TabIndex = 0;
			// 
			// controlWizardKatalogRok
			// 
			this.Controls.Add(this.labelHlavicka);
			this.Controls.Add(this.labelRocnik);
			this.Controls.Add(this.comboRocnik);
			this.Name = "controlWizardKatalogRok";
			this.Size = new Size(360, 80);
			this.ResumeLayout(false);
		}
		#endregion

		public void SaveCheckBoxes()
		{
			if (comboRocnik.SelectedItem != null)
				DataFormat.pref_katalog_zaciatocny_rocnik = ((MainTools.ComboItem)comboRocnik.SelectedItem).m_Value;
		}
	}
}
