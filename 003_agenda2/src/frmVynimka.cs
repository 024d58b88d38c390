/*
 * A dialog for entering a break in the exam schedule: a start and end time, plus one committee or
 * all of them. The constructor presets 12:00–13:00 on the given day. It fills the committee list
 * with an "all" item (-1) followed by committees that are valid that day. OK checks that the start
 * is before the end and only then builds the Vynimka. If the dialog is cancelled, Vynimka stays
 * null. The static helpers let other code apply the same validity rule and turn a stored committee
 * ID back into display text.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace agenda2
{
	/// <summary>
	/// Zadanie prestavky (vynimky) v maturitnom rozpise: od kedy, do kedy a pre ktoru komisiu
	/// (-1 = vsetky komisie). Po OK je vysledok vo vlastnosti Vynimka.
	/// </summary>
	public class frmVynimka : System.Windows.Forms.Form
	{
		private MainForm m_Form;
		private Label labelOd;
		private Label labelDo;
		private Label labelKomisia;
		private Janus.Windows.CalendarCombo.CalendarCombo calendarOd;
		private Janus.Windows.CalendarCombo.CalendarCombo calendarDo;
		private ComboBox comboKomisia;
		private Button btnOK;
		private Button btnCancel;
		private Vynimka m_vynimka = null;

		public frmVynimka(MainForm aForm, DateTime den)
		{
			m_Form = aForm;
			InitializeComponent();
			this.BackColor = AgendaDialog.FarbaDialogBackground;
			btnOK.BackColor = AgendaDialog.FarbaDialogButton;
			btnCancel.BackColor = AgendaDialog.FarbaDialogButton;

			// implicitne obed prveho dna maturit
			calendarOd.Value = den.Date.AddHours(12);
			calendarDo.Value = den.Date.AddHours(13);

			comboKomisia.Items.Add(new MainTools.ComboItem(-1, "všetky komisie"));
			foreach (MainDataSet.KomisiaRow kom in m_Form.GetDataSet().Komisia)
			{
				// Deleted rows are skipped first, and short-circuiting keeps KomisiaJePlatna from
				// reading their columns, because ADO.NET throws when a deleted row's current
				// values are accessed. The date is passed as den.Date, so validity is judged at
				// midnight of that day.
				if (kom.RowState == System.Data.DataRowState.Deleted || !KomisiaJePlatna(kom, den.Date))
					continue;
				comboKomisia.Items.Add(new MainTools.ComboItem(kom.KomisiaID, kom["Nazov"].ToString()));
			}
			comboKomisia.SelectedIndex = 0;
		}

		private void InitializeComponent()
		{
			this.labelOd = new Label();
			this.labelDo = new Label();
			this.labelKomisia = new Label();
			this.calendarOd = new Janus.Windows.CalendarCombo.CalendarCombo();
			this.calendarDo = new Janus.Windows.CalendarCombo.CalendarCombo();
			this.comboKomisia = new ComboBox();
			this.btnOK = new Button();
			this.btnCancel = new Button();
			this.SuspendLayout();
			// 
			// labelOd
			// 
			this.labelOd.Location = new Point(12, 14);
			this.labelOd.Name = "labelOd";
			this.labelOd.Size = new Size(80, 16);
			this.labelOd.Text = "Od:";
			// 
			// calendarOd
			// 
			this.calendarOd.DateFormat = Janus.Windows.CalendarCombo.DateFormat.Custom;
			this.calendarOd.CustomFormat = "d.M.yyyy HH:mm";
			this.calendarOd.Location = new Point(96, 12);
			this.calendarOd.Name = "calendarOd";
			this.calendarOd.Size = new Size(160, 20);
			this.calendarOd.TabIndex = 0;
			// 
			// labelDo
			// 
			this.labelDo.Location = new Point(12, 42);
			this.labelDo.Name = "labelDo";
			this.labelDo.Size = new Size(80, 16);
			this.labelDo.Text = "Do:";
			// 
			// calendarDo
			// 
			this.calendarDo.DateFormat = Janus.Windows.CalendarCombo.DateFormat.Custom;
			this.calendarDo.CustomFormat = "d.M.yyyy HH:mm";
			this.calendarDo.Location = new Point(96, 40);
			this.calendarDo.Name = "calendarDo";
			this.calendarDo.Size = new Size(160, 20);
			this.calendarDo.TabIndex = 1;
			// 
			// labelKomisia
			// 
			this.labelKomisia.Location = new Point(12, 70);
			this.labelKomisia.Name = "labelKomisia";
			this.labelKomisia.Size = new Size(80, 16);
			this.labelKomisia.Text = "Komisia:";
			// 
			// comboKomisia
			// 
			this.comboKomisia.DropDownStyle = ComboBoxStyle.DropDownList;
			this.comboKomisia.Location = new Point(96, 68);
			this.comboKomisia.Name = "comboKomisia";
			this.comboKomisia.Size = new Size(200, 21);
			this.comboKomisia.TabIndex = 2;
			// 
			// btnOK
			// 
			this.btnOK.Location = new Point(132, 104);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new Size(80, 24);
			this.btnOK.TabIndex = 3;
			this.btnOK.Text = "OK";
			this.btnOK.Click += new EventHandler(this.btnOK_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = DialogResult.Cancel;
			this.btnCancel.Location = new Point(216, 104);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new Size(80, 24);
			this.btnCancel.TabIndex = 4;
			this.btnCancel.Text = "Zrušiť";
			// 
			// frmVynimka
			// 
			this.AcceptButton = this.btnOK;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new Size(310, 140);
			this.Controls.Add(this.labelOd);
			this.Controls.Add(this.calendarOd);
			this.Controls.Add(this.labelDo);
			this.Controls.Add(this.calendarDo);
			this.Controls.Add(this.labelKomisia);
			this.Controls.Add(this.comboKomisia);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmVynimka";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Prestávka v maturitnom rozpise";
			this.ResumeLayout(false);
		}

		public Vynimka Vynimka
		{
			get { return m_vynimka; }
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			// Equal times are rejected as well, for example 12:00–12:00.
			if (calendarOd.Value >= calendarDo.Value)
			{
				evberaMessageBox.Show(this, "Koniec prestávky musí byť neskôr ako jej začiatok.", "evbeRa Agenda - Oznam");
				return;
			}
			// The value stays -1, meaning all committees, if nothing is selected; the first item
			// carries the same -1.
			int komisiaID = -1;
			if (comboKomisia.SelectedItem != null)
				komisiaID = ((MainTools.ComboItem)comboKomisia.SelectedItem).m_Value;
			m_vynimka = new Vynimka(calendarOd.Value, calendarDo.Value, komisiaID);
			this.DialogResult = DialogResult.OK;
			this.Close();
		}

		/// <summary>
		/// Komisia je platna v den d, ak jej mandat zacal najneskor v ten den (alebo nema zaciatok)
		/// a skoncil az po nom (alebo nema koniec). Rovnako ako filter komisii v hlavnom zozname.
		/// </summary>
		public static bool KomisiaJePlatna(MainDataSet.KomisiaRow komisia, DateTime d)
		{
			// The start is inclusive and the end is exclusive. With d = 1.6. 00:00, a mandate from
			// 1.6. is valid, but one ending on 1.6. is not. A null bound does not restrict.
			if (!komisia.Isp_platnost_odNull() && komisia.p_platnost_od > d)
				return false;
			if (!komisia.Isp_platnost_doNull() && komisia.p_platnost_do <= d)
				return false;
			return true;
		}

		/// <summary>
		/// Popis komisie prestavky do zoznamu prestavok.
		/// </summary>
		public static string KomisiaPopis(MainForm aForm, int komisiaID)
		{
			if (komisiaID == -1)
				return "všetky komisie";
			MainDataSet.KomisiaRow kom = aForm.GetDataSet().Komisia.FindByKomisiaID(komisiaID);
			// An ID that is no longer in the table, for example a deleted committee, gives an
			// empty description.
			return kom == null ? "" : kom["Nazov"].ToString();
		}
	}
}
