/*
 * Two small modal dialogs: InputBox asks for one text, optionally masked, and InputComboBox asks
 * for one item from a list. Each is filled and shown through Edit, and the result is left in
 * m_Input. Because m_Input is preset to the starting value before the dialog is shown, it still
 * holds that value when the dialog is cancelled.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using MainTools;

namespace agenda2
{
	/// <summary>
	/// Jednoduchy dialog na zadanie jedneho textu (aj hesla). Zadana hodnota je po OK v m_Input.
	/// </summary>
	public class InputBox : System.Windows.Forms.Form
	{
		public string m_Input = "";

		protected Label labelPopis;
		protected TextBox editText;
		protected Button btnOK;
		protected Button btnCancel;

		public InputBox(string titulok)
		{
			InitializeComponent();
			this.Text = titulok;
		}

		private void InitializeComponent()
		{
			this.labelPopis = new Label();
			this.editText = new TextBox();
			this.btnOK = new Button();
			this.btnCancel = new Button();
			this.SuspendLayout();
			// 
			// labelPopis
			// 
			this.labelPopis.Location = new Point(12, 10);
			this.labelPopis.Name = "labelPopis";
			this.labelPopis.Size = new Size(376, 36);
			// 
			// editText
			// 
			this.editText.Location = new Point(12, 50);
			this.editText.Name = "editText";
			this.editText.Size = new Size(376, 20);
			this.editText.TabIndex = 0;
			// 
			// btnOK
			// 
			this.btnOK.DialogResult = DialogResult.OK;
			this.btnOK.Location = new Point(224, 82);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new Size(80, 24);
			this.btnOK.TabIndex = 1;
			this.btnOK.Text = "OK";
			this.btnOK.Click += new EventHandler(this.btnOK_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = DialogResult.Cancel;
			this.btnCancel.Location = new Point(308, 82);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new Size(80, 24);
			this.btnCancel.TabIndex = 2;
			this.btnCancel.Text = "Zrušiť";
			// 
			// InputBox
			// 
			this.AcceptButton = this.btnOK;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new Size(400, 116);
			this.Controls.Add(this.labelPopis);
			this.Controls.Add(this.editText);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "InputBox";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		/// <summary>
		/// Zadavany text sa nezobrazuje (heslo).
		/// </summary>
		public void SetPassword()
		{
			editText.UseSystemPasswordChar = true;
		}

		public DialogResult Edit(string popis, string hodnota)
		{
			return Edit(null, popis, hodnota);
		}

		public DialogResult Edit(IWin32Window owner, string popis, string hodnota)
		{
			labelPopis.Text = popis;
			editText.Text = hodnota == null ? "" : hodnota;
			m_Input = editText.Text;
			editText.SelectAll();
			return owner == null ? ShowDialog() : ShowDialog(owner);
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			// Runs only on OK. The button's DialogResult then closes the dialog after this
			// handler.
			m_Input = editText.Text;
		}
	}

	/// <summary>
	/// Dialog na vyber jednej polozky (ComboItem) zo zoznamu. Vybrana polozka je po OK v m_Input.
	/// </summary>
	public class InputComboBox : System.Windows.Forms.Form
	{
		public object m_Input = null;

		private Label labelPopis;
		private ComboBox comboVyber;
		private Button btnOK;
		private Button btnCancel;

		public InputComboBox(string titulok)
		{
			InitializeComponent();
			this.Text = titulok;
		}

		private void InitializeComponent()
		{
			this.labelPopis = new Label();
			this.comboVyber = new ComboBox();
			this.btnOK = new Button();
			this.btnCancel = new Button();
			this.SuspendLayout();
			// 
			// labelPopis
			// 
			this.labelPopis.Location = new Point(12, 10);
			this.labelPopis.Name = "labelPopis";
			this.labelPopis.Size = new Size(376, 36);
			// 
			// comboVyber
			// 
			this.comboVyber.DropDownStyle = ComboBoxStyle.DropDownList;
			this.comboVyber.Location = new Point(12, 50);
			this.comboVyber.Name = "comboVyber";
			this.comboVyber.Size = new Size(376, 21);
			this.comboVyber.TabIndex = 0;
			// 
			// btnOK
			// 
			this.btnOK.Location = new Point(224, 82);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new Size(80, 24);
			this.btnOK.TabIndex = 1;
			this.btnOK.Text = "OK";
			this.btnOK.Click += new EventHandler(this.btnOK_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = DialogResult.Cancel;
			this.btnCancel.Location = new Point(308, 82);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new Size(80, 24);
			this.btnCancel.TabIndex = 2;
			this.btnCancel.Text = "Zrušiť";
			// 
			// InputComboBox
			// 
			this.AcceptButton = this.btnOK;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new Size(400, 116);
			this.Controls.Add(this.labelPopis);
			this.Controls.Add(this.comboVyber);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "InputComboBox";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.ResumeLayout(false);
		}

		/// <summary>
		/// Ponukne polozky; predvybrana je ta, ktorej m_Data sa rovna vybrane.
		/// </summary>
		public DialogResult Edit(string popis, IList polozky, string vybrane)
		{
			labelPopis.Text = popis;
			comboVyber.Items.Clear();
			foreach (object o in polozky)
			{
				comboVyber.Items.Add(o);
				// Items are compared by their m_Data converted to a string. If several items
				// match, the last one wins, and entries that are not ComboItem are never
				// preselected.
				if (vybrane != null && o is ComboItem && Convert.ToString(((ComboItem)o).m_Data) == vybrane)
					comboVyber.SelectedItem = o;
			}
			// When nothing matches, the first item is preselected.
			if (comboVyber.SelectedIndex < 0 && comboVyber.Items.Count > 0)
				comboVyber.SelectedIndex = 0;
			m_Input = comboVyber.SelectedItem;
			return ShowDialog();
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			// The OK button has no DialogResult, so this handler closes the dialog itself and
			// ignores the click while nothing is selected.
			if (comboVyber.SelectedItem == null)
				return;
			m_Input = comboVyber.SelectedItem;
			this.DialogResult = DialogResult.OK;
			this.Close();
		}
	}
}
