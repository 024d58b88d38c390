/*
 * A wizard panel with two checkboxes for the voucher print choices: the constructor loads both
 * from the shared DataFormat preferences, and SaveCheckBoxes writes them back.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace agenda2
{
	/// <summary>
	/// Volby tlace vzdelavacich poukazov v sprievodcovi: vydanie a/alebo prijatie poukazu.
	/// </summary>
	public class controlWizardPoukazy : System.Windows.Forms.UserControl
	{
		private MainForm m_Form;
		private CheckBox checkVydanie;
		private CheckBox checkPrijatie;

		public controlWizardPoukazy(MainForm aForm)
		{
			m_Form = aForm;
			checkVydanie = new CheckBox();
			checkPrijatie = new CheckBox();
			checkVydanie.Location = new Point(4, 4);
			checkVydanie.Size = new Size(400, 20);
			checkVydanie.Text = "Tlačiť vydanie vzdelávacieho poukazu";
			checkPrijatie.Location = new Point(4, 28);
			checkPrijatie.Size = new Size(400, 20);
			checkPrijatie.Text = "Tlačiť prijatie vzdelávacieho poukazu";
			Controls.Add(checkVydanie);
			Controls.Add(checkPrijatie);
			// The 54 height fits both rows, since the second box spans y 28 to 48.
			Size = new Size(420, 54);

			// Runs before the two reads below so the boxes start from the preferences set up for
			// m_Form.
			DataFormat.InitPreferencie(m_Form);
			checkVydanie.Checked = DataFormat.pref_vzdelavaci_poukaz_tlacit_vydanie;
			checkPrijatie.Checked = DataFormat.pref_vzdelavaci_poukaz_tlacit_prijatie;
		}

		/// <summary>
		/// Checkbox changes reach the DataFormat fields only when this runs; it copies both states
		/// first, then saves them.
		/// </summary>
		public void SaveCheckBoxes()
		{
			DataFormat.pref_vzdelavaci_poukaz_tlacit_vydanie = checkVydanie.Checked;
			DataFormat.pref_vzdelavaci_poukaz_tlacit_prijatie = checkPrijatie.Checked;
			DataFormat.SaveVzdelavaciPoukazPreferencie(m_Form, true);
		}
	}
}
