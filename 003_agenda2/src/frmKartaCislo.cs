/*
 * Edits a KartaCislo, meaning a card number plus a type index into comboTyp. While the dialog is
 * open, Load starts the reader if needed and publishes editCislo through the static fields so the
 * main window can put a scanned number there. FormClosed clears those fields only if they still
 * point at this dialog's box. Data converts between the controls and a KartaCislo in both
 * directions.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace agenda2
{
	/// <summary>
	/// Zadanie cisla a typu karty ziaka (citacka, dochadzka). Vysledok je v Data.
	/// </summary>
	public class frmKartaCislo : System.Windows.Forms.Form
	{
		/// <summary>
		/// Ked je nastavene, hlavne okno posiela cislo priloženej cipovej karty do tohto policka.
		/// </summary>
		public static bool m_pocuvajCitacku = false;
		/// <summary>
		/// The box that receives the reader's number while m_pocuvajCitacku is true; null when no
		/// dialog is listening.
		/// </summary>
		public static TextBox m_pocuvajCitackuTextBox = null;

		private MainForm m_Form;
		private Label labelCislo;
		private TextBox editCislo;
		private Label labelTyp;
		private ComboBox comboTyp;
		private Button btnOK;
		private Button btnCancel;

		public frmKartaCislo(MainForm aForm)
		{
			m_Form = aForm;
			InitializeComponent();
			KartaCislo.FillComboTypKarty(comboTyp);
			comboTyp.SelectedIndex = 0;
			this.Load += new EventHandler(this.frmKartaCislo_Load);
			this.FormClosed += new FormClosedEventHandler(this.frmKartaCislo_FormClosed);
		}

		private void frmKartaCislo_Load(object sender, EventArgs e)
		{
			// cislo karty mozno nacitat aj citackou
			if (m_Form.m_citacka == null)
				Citacka.Init(m_Form);
			m_pocuvajCitackuTextBox = editCislo;
			m_pocuvajCitacku = true;
		}

		private void frmKartaCislo_FormClosed(object sender, FormClosedEventArgs e)
		{
			// The identity check keeps a dialog from clearing a registration that another
			// frmKartaCislo made later.
			if (m_pocuvajCitackuTextBox == editCislo)
			{
				m_pocuvajCitacku = false;
				m_pocuvajCitackuTextBox = null;
			}
		}

		private void InitializeComponent()
		{
			this.labelCislo = new Label();
			this.editCislo = new TextBox();
			this.labelTyp = new Label();
			this.comboTyp = new ComboBox();
			this.btnOK = new Button();
			this.btnCancel = new Button();
			this.SuspendLayout();
			this.labelCislo.Location = new Point(12, 15);
			this.labelCislo.Size = new Size(90, 16);
			this.labelCislo.Text = "Číslo karty:";
			this.editCislo.Location = new Point(104, 12);
			this.editCislo.Size = new Size(200, 20);
			this.editCislo.TabIndex = 0;
			this.labelTyp.Location = new Point(12, 43);
			this.labelTyp.Size = new Size(90, 16);
			this.labelTyp.Text = "Typ karty:";
			this.comboTyp.DropDownStyle = ComboBoxStyle.DropDownList;
			this.comboTyp.Location = new Point(104, 40);
			this.comboTyp.Size = new Size(200, 21);
			this.comboTyp.TabIndex = 1;
			this.btnOK.DialogResult = DialogResult.OK;
			this.btnOK.Location = new Point(140, 76);
			this.btnOK.Size = new Size(80, 24);
			this.btnOK.TabIndex = 2;
			this.btnOK.Text = "OK";
			this.btnCancel.DialogResult = DialogResult.Cancel;
			this.btnCancel.Location = new Point(224, 76);
			this.btnCancel.Size = new Size(80, 24);
			this.btnCancel.TabIndex = 3;
			this.btnCancel.Text = "Zrušiť";
			this.AcceptButton = this.btnOK;
			this.CancelButton = this.btnCancel;
			this.BackColor = AgendaDialog.FarbaDialogBackground;
			this.ClientSize = new Size(316, 110);
			this.Controls.Add(this.labelCislo);
			this.Controls.Add(this.editCislo);
			this.Controls.Add(this.labelTyp);
			this.Controls.Add(this.comboTyp);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmKartaCislo";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Karta";
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		public KartaCislo Data
		{
			get
			{
				// No selection is read as type 0.
				int typ = comboTyp.SelectedIndex < 0 ? 0 : comboTyp.SelectedIndex;
				return new KartaCislo(editCislo.Text.Trim(), typ);
			}
			set
			{
				editCislo.Text = value == null ? "" : value.Cislo;
				int typ = value == null ? 0 : value.Typ;
				// A type outside the list leaves the current selection as it is; for example, Typ
				// 5 with three items keeps index 0 from the constructor.
				if (typ >= 0 && typ < comboTyp.Items.Count)
					comboTyp.SelectedIndex = typ;
			}
		}
	}
}
