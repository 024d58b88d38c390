/*
 * Grading dialog with eight text boxes (topic number and seven part scores) that shows the
 * inner-form points and the overall result after each edit, and stores the entries as one text
 * value in a maturita row. Callers load it with a SetData overload and, on OK, call AcceptData or
 * SaveData. Every recalculation and save rebuilds a MaturitaJazykHodnotenie from the trimmed box
 * texts, so the boxes are the only place the scores are kept.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace agenda2
{
	/// <summary>
	/// Kalkulacka hodnotenia pisomnej prace z vyucovacieho jazyka: body za jednotlive casti,
	/// z nich vnutorna forma a celkove hodnotenie (MaturitaJazykHodnotenie). Hodnotenie sa uklada
	/// ako text do stlpca hodnotenia maturitneho predmetu.
	/// </summary>
	public class frmMaturitaKalkulackaSJ : System.Windows.Forms.Form
	{
		private MainForm m_Form;
		private controlTabMaturita m_tabMaturita;
		private int m_predmetTyp;
		private int m_rok;
		private bool m_poruchy;
		/// <summary>
		/// True while SetData fills the boxes, so pole_TextChanged skips the intermediate
		/// recalculations.
		/// </summary>
		private bool m_nacitavam;

		private TextBox editCisloTemy;
		private TextBox editObsah;
		private TextBox editKompozicia;
		private TextBox editJazyk;
		private TextBox editPravopis;
		private TextBox editStyl;
		private TextBox editVonkajsiaForma;
		private TextBox editCelkovyDojem;
		private Label labelVnutornaForma;
		private Label labelCelkovo;
		private Button btnOK;
		private Button btnCancel;

		public frmMaturitaKalkulackaSJ(MainForm aForm, controlTabMaturita tabMaturita, int predmetTyp)
		{
			m_Form = aForm;
			m_tabMaturita = tabMaturita;
			m_predmetTyp = predmetTyp;
			m_rok = aForm.m_CurrentYear;
			InitializeComponent();
		}

		/// <summary>
		/// Row position for PridajPole; each field moves it 26 pixels down. Starting from 12, the
		/// eight fields end at 220, so the result labels sit at 223 and 245 and the buttons at 272.
		/// </summary>
		private int m_y = 12;

		private TextBox PridajPole(string popis, int tab)
		{
			Label l = new Label();
			l.Location = new Point(12, m_y + 3);
			l.Size = new Size(180, 16);
			l.Text = popis;
			this.Controls.Add(l);
			TextBox t = new TextBox();
			t.Location = new Point(196, m_y);
			t.Size = new Size(60, 20);
			t.TabIndex = tab;
			t.TextChanged += new EventHandler(this.pole_TextChanged);
			this.Controls.Add(t);
			m_y += 26;
			return t;
		}

		private void InitializeComponent()
		{
			this.SuspendLayout();
			this.editCisloTemy = PridajPole("Číslo témy:", 0);
			this.editObsah = PridajPole("Obsah:", 1);
			this.editKompozicia = PridajPole("Kompozícia:", 2);
			this.editJazyk = PridajPole("Jazyk:", 3);
			this.editPravopis = PridajPole("Pravopis:", 4);
			this.editStyl = PridajPole("Štýl:", 5);
			this.editVonkajsiaForma = PridajPole("Vonkajšia forma:", 6);
			this.editCelkovyDojem = PridajPole("Celkový dojem:", 7);
			this.labelVnutornaForma = new Label();
			this.labelVnutornaForma.Location = new Point(12, m_y + 3);
			this.labelVnutornaForma.Size = new Size(300, 16);
			this.Controls.Add(this.labelVnutornaForma);
			m_y += 22;
			this.labelCelkovo = new Label();
			this.labelCelkovo.Font = new Font(this.Font, FontStyle.Bold);
			this.labelCelkovo.Location = new Point(12, m_y + 3);
			this.labelCelkovo.Size = new Size(300, 16);
			this.Controls.Add(this.labelCelkovo);
			m_y += 30;
			this.btnOK = new Button();
			this.btnOK.DialogResult = DialogResult.OK;
			this.btnOK.Location = new Point(144, m_y);
			this.btnOK.Size = new Size(80, 24);
			this.btnOK.TabIndex = 8;
			this.btnOK.Text = "OK";
			this.btnCancel = new Button();
			this.btnCancel.DialogResult = DialogResult.Cancel;
			this.btnCancel.Location = new Point(232, m_y);
			this.btnCancel.Size = new Size(80, 24);
			this.btnCancel.TabIndex = 9;
			this.btnCancel.Text = "Zrušiť";
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.AcceptButton = this.btnOK;
			this.CancelButton = this.btnCancel;
			this.BackColor = AgendaDialog.FarbaDialogBackground;
			this.ClientSize = new Size(324, m_y + 34);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmMaturitaKalkulackaSJ";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Hodnotenie písomnej práce";
			this.ResumeLayout(false);
		}

		/// <summary>
		/// The learning-disorder flag is set first because Hodnotenie, used by Prepocitaj, passes
		/// it on. The single recalculation at the end replaces the ones suppressed while loading.
		/// </summary>
		public void SetData(MaturitaJazykHodnotenie data)
		{
			m_poruchy = data.PoruchyUcenia;
			m_nacitavam = true;
			editCisloTemy.Text = data.CisloTemy;
			editObsah.Text = data.Obsah;
			editKompozicia.Text = data.Kompozicia;
			editJazyk.Text = data.Jazyk;
			editPravopis.Text = data.Pravopis;
			editStyl.Text = data.Styl;
			editVonkajsiaForma.Text = data.VonkajsiaForma;
			editCelkovyDojem.Text = data.CelkovyDojem;
			m_nacitavam = false;
			// pri poruchach ucenia sa pravopis a vonkajsia forma nehodnotia
			editPravopis.Enabled = !m_poruchy;
			editVonkajsiaForma.Enabled = !m_poruchy;
			Prepocitaj();
		}

		public void SetData(DataRowView maturita, int predmetTyp)
		{
			MainDataSet.MaturitaRow mr = (MainDataSet.MaturitaRow)maturita.Row;
			// Without YearID the current year is used.
			m_rok = mr.IsYearIDNull() ? m_Form.m_CurrentYear : mr.YearID;
			SetData(new MaturitaJazykHodnotenie(mr, predmetTyp));
		}

		private MaturitaJazykHodnotenie Hodnotenie()
		{
			MaturitaJazykHodnotenie h = new MaturitaJazykHodnotenie(m_rok, m_poruchy, "");
			h.CisloTemy = editCisloTemy.Text.Trim();
			h.Obsah = editObsah.Text.Trim();
			h.Kompozicia = editKompozicia.Text.Trim();
			h.Jazyk = editJazyk.Text.Trim();
			h.Pravopis = editPravopis.Text.Trim();
			h.Styl = editStyl.Text.Trim();
			h.VonkajsiaForma = editVonkajsiaForma.Text.Trim();
			h.CelkovyDojem = editCelkovyDojem.Text.Trim();
			return h;
		}

		/// <summary>
		/// Hodnotenie v ulozenom tvare (MaturitaJazykHodnotenie.Serializuj).
		/// </summary>
		public string SaveData()
		{
			return Hodnotenie().Serializuj();
		}

		/// <summary>
		/// Zapise hodnotenie do stlpca hodnotenia daneho maturitneho predmetu.
		/// </summary>
		public void AcceptData(DataRowView maturita, int predmetTyp)
		{
			// Overwrites the column that the subject definition for predmetTyp names.
			maturita[Predmet.NajdiPredmet(predmetTyp).MaturitaStlpecHodnotenie] = SaveData();
		}

		private void pole_TextChanged(object sender, EventArgs e)
		{
			if (!m_nacitavam)
				Prepocitaj();
		}

		/// <summary>
		/// A negative inner-form point count or a total of "-1" is shown as a dash instead of the
		/// number.
		/// </summary>
		private void Prepocitaj()
		{
			MaturitaJazykHodnotenie h = Hodnotenie();
			int body = h.BodyVnutornaForma();
			labelVnutornaForma.Text = body < 0 ? "Vnútorná forma: -" : "Vnútorná forma: " + body + " b. (známka " + h.ZnamkaVnutornaForma() + ")";
			string celkovo = h.CelkoveHodnotenie(false);
			labelCelkovo.Text = "Celkové hodnotenie: " + (celkovo == "-1" ? "-" : celkovo);
		}
	}
}
