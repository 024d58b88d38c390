/*
 * Builds a small dialog directly in the constructor: a text box, an empty combo box and an OK
 * button that closes it with DialogResult.OK.
 */
using System.Drawing;
using System.Windows.Forms;

namespace agenda2
{
	/// <summary>
	/// Skusobne okno na test pamate (AdminPage.testJanko ho 1000-krat vytvori a zrusi): bezne
	/// ovladacie prvky dialogu.
	/// </summary>
	public class testdlg : System.Windows.Forms.Form
	{
		private MainForm m_Form;
		private TextBox editText;
		private ComboBox comboVyber;
		private Button btnOK;

		public testdlg(MainForm aForm)
		{
			m_Form = aForm;
			this.editText = new TextBox();
			this.comboVyber = new ComboBox();
			this.btnOK = new Button();
			this.editText.Location = new Point(12, 12);
			this.editText.Size = new Size(200, 20);
			this.comboVyber.Location = new Point(12, 40);
			this.comboVyber.Size = new Size(200, 21);
			this.btnOK.DialogResult = DialogResult.OK;
			this.btnOK.Location = new Point(132, 72);
			this.btnOK.Size = new Size(80, 24);
			this.btnOK.Text = "OK";
			this.Controls.Add(this.editText);
			this.Controls.Add(this.comboVyber);
			this.Controls.Add(this.btnOK);
			// 224x108 leaves a 12-pixel margin: the 200-wide controls at x=12 end at 212, and the
			// button at y=72 with height 24 ends at 96.
			this.ClientSize = new Size(224, 108);
			this.ShowInTaskbar = false;
			this.Text = "Test";
		}
	}
}
