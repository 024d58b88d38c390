/*
 * Shows one card holder's attendance for a single day in a modal dialog. The static ShowDialog
 * builds the form, fills the person box from the card number, loads that day's records into the
 * list and the time-line graphic, sets the disabled date picker, and only then opens the dialog.
 * The person lookup tries teachers first and falls back to current-year students. Each record's
 * device code is matched against the terminal table for its name and type.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;

namespace agenda2.Dochadzka
{
	public class frmDochDen : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label label1;
		private agenda2.Dochadzka.DochDenCiaraGrafika dochDenCiaraGrafika1;
		private System.Windows.Forms.ColumnHeader colCas;
		private System.Windows.Forms.Label lblKarta;
		private System.Windows.Forms.GroupBox boxZaznamy;
		private System.Windows.Forms.Button btnClose;
		private System.Windows.Forms.GroupBox boxOsoba;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label lblMeno;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label lblTriedaTyp;
		private System.Windows.Forms.DateTimePicker datumPicker;
		private System.Windows.Forms.ListView listZaznamy;
		private System.Windows.Forms.ColumnHeader colTerminalKod;
		private System.Windows.Forms.ColumnHeader colTerminalNazov;
		private System.Windows.Forms.ColumnHeader colTyp;
		/// <summary>
		/// The main form that every lookup here goes through: the data set, data loading, name
		/// formatting and attendance settings.
		/// </summary>
		protected MainForm m_Form;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public frmDochDen(MainForm mForm)
		{
			m_Form = mForm;
			InitializeComponent();
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.lblKarta = new System.Windows.Forms.Label();
			this.datumPicker = new System.Windows.Forms.DateTimePicker();
			this.dochDenCiaraGrafika1 = new agenda2.Dochadzka.DochDenCiaraGrafika();
			this.boxZaznamy = new System.Windows.Forms.GroupBox();
			this.listZaznamy = new System.Windows.Forms.ListView();
			this.colCas = new System.Windows.Forms.ColumnHeader();
			this.colTerminalKod = new System.Windows.Forms.ColumnHeader();
			this.colTerminalNazov = new System.Windows.Forms.ColumnHeader();
			this.colTyp = new System.Windows.Forms.ColumnHeader();
			this.btnClose = new System.Windows.Forms.Button();
			this.boxOsoba = new System.Windows.Forms.GroupBox();
			this.label6 = new System.Windows.Forms.Label();
			this.lblTriedaTyp = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.lblMeno = new System.Windows.Forms.Label();
			this.boxZaznamy.SuspendLayout();
			this.boxOsoba.SuspendLayout();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(16, 24);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(64, 23);
			this.label1.TabIndex = 0;
			this.label1.Text = "Číslo karty:";
			// 
			// lblKarta
			// 
			this.lblKarta.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.lblKarta.Location = new System.Drawing.Point(80, 24);
			this.lblKarta.Name = "lblKarta";
			this.lblKarta.Size = new System.Drawing.Size(208, 23);
			this.lblKarta.TabIndex = 1;
			// 
			// datumPicker
			// 
			this.datumPicker.Enabled = false;
			this.datumPicker.Location = new System.Drawing.Point(328, 16);
			this.datumPicker.Name = "datumPicker";
			this.datumPicker.Size = new System.Drawing.Size(136, 20);
			this.datumPicker.TabIndex = 3;
			// 
			// dochDenCiaraGrafika1
			// 
			this.dochDenCiaraGrafika1.CasCiary = new System.DateTime(((long)(0)));
			this.dochDenCiaraGrafika1.Location = new System.Drawing.Point(8, 136);
			this.dochDenCiaraGrafika1.Name = "dochDenCiaraGrafika1";
			this.dochDenCiaraGrafika1.Size = new System.Drawing.Size(456, 32);
			this.dochDenCiaraGrafika1.TabIndex = 4;
			// 
			// boxZaznamy
			// 
			this.boxZaznamy.Controls.Add(this.listZaznamy);
			this.boxZaznamy.Location = new System.Drawing.Point(8, 184);
			this.boxZaznamy.Name = "boxZaznamy";
			this.boxZaznamy.Size = new System.Drawing.Size(456, 160);
			this.boxZaznamy.TabIndex = 5;
			this.boxZaznamy.TabStop = false;
			this.boxZaznamy.Text = "Záznamy";
			// 
			// listZaznamy
			// 
			this.listZaznamy.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																						   this.colCas,
																						   this.colTerminalKod,
																						   this.colTerminalNazov,
																						   this.colTyp});
			this.listZaznamy.Location = new System.Drawing.Point(16, 24);
			this.listZaznamy.Name = "listZaznamy";
			this.listZaznamy.Size = new System.Drawing.Size(424, 120);
			this.listZaznamy.TabIndex = 0;
			this.listZaznamy.View = System.Windows.Forms.View.Details;
			// 
			// colCas
			// 
			this.colCas.Text = "Čas";
			this.colCas.Width = 120;
			// 
			// colTerminalKod
			// 
			this.colTerminalKod.Text = "Kod";
			this.colTerminalKod.Width = 65;
			// 
			// colTerminalNazov
			// 
			this.colTerminalNazov.Text = "Nazov";
			this.colTerminalNazov.Width = 120;
			// 
			// colTyp
			// 
			this.colTyp.Text = "Typ";
			this.colTyp.Width = 80;
			// 
			// btnClose
			// 
			this.btnClose.Location = new System.Drawing.Point(384, 360);
			this.btnClose.Name = "btnClose";
			this.btnClose.TabIndex = 6;
			this.btnClose.Text = "Zatvoriť";
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
			// 
			// boxOsoba
			// 
			this.boxOsoba.Controls.Add(this.label6);
			this.boxOsoba.Controls.Add(this.lblTriedaTyp);
			this.boxOsoba.Controls.Add(this.label4);
			this.boxOsoba.Controls.Add(this.lblMeno);
			this.boxOsoba.Controls.Add(this.label1);
			this.boxOsoba.Controls.Add(this.lblKarta);
			this.boxOsoba.Location = new System.Drawing.Point(8, 8);
			this.boxOsoba.Name = "boxOsoba";
			this.boxOsoba.Size = new System.Drawing.Size(296, 104);
			this.boxOsoba.TabIndex = 7;
			this.boxOsoba.TabStop = false;
			this.boxOsoba.Text = "Osoba";
			// 
			// label6
			// 
			this.label6.Location = new System.Drawing.Point(16, 72);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(64, 23);
			this.label6.TabIndex = 4;
			this.label6.Text = "Trieda/Typ:";
			// 
			// lblTriedaTyp
			// 
			this.lblTriedaTyp.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.lblTriedaTyp.Location = new System.Drawing.Point(80, 72);
			this.lblTriedaTyp.Name = "lblTriedaTyp";
			this.lblTriedaTyp.Size = new System.Drawing.Size(208, 23);
			this.lblTriedaTyp.TabIndex = 5;
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(16, 48);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(64, 23);
			this.label4.TabIndex = 2;
			this.label4.Text = "Meno:";
			// 
			// lblMeno
			// 
			this.lblMeno.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.lblMeno.Location = new System.Drawing.Point(80, 48);
			this.lblMeno.Name = "lblMeno";
			this.lblMeno.Size = new System.Drawing.Size(208, 23);
			this.lblMeno.TabIndex = 3;
			// 
			// frmDochDen
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(472, 397);
			this.Controls.Add(this.boxOsoba);
			this.Controls.Add(this.btnClose);
			this.Controls.Add(this.boxZaznamy);
			this.Controls.Add(this.dochDenCiaraGrafika1);
			this.Controls.Add(this.datumPicker);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmDochDen";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Denná dochádzka";
			this.boxZaznamy.ResumeLayout(false);
			this.boxOsoba.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
			
		/// <summary>
		/// Both fill steps run before the modal call, so the dialog opens already populated; the
		/// using block disposes the form once it is closed.
		/// </summary>
		public static void ShowDialog(MainForm mForm, string cislo_karty, DateTime den)
		{
			using(frmDochDen frm = new frmDochDen(mForm))
			{
			frm.ShowOsobaInfo(cislo_karty);
			frm.ShowZaznamy(cislo_karty, den);
			frm.datumPicker.Value = den;
			frm.ShowDialog();
			}
		}

		/// <summary>
		/// The labels are cleared first, so an unknown card shows only its number; only the first
		/// matching row is used.
		/// </summary>
		protected void ShowOsobaInfo(string cislo_karty)
		{
			lblKarta.Text = cislo_karty;
			lblMeno.Text = "";
			lblTriedaTyp.Text = "";

			m_Form.m_DataManag.FillUcitelia();
			MainDataSet.UcitelRow[] u_rows = (MainDataSet.UcitelRow[]) m_Form.GetDataSet().Ucitel.Select("p_cislo_karty='"+cislo_karty+"'");
			if(u_rows != null && u_rows.Length > 0)
			{
				lblMeno.Text = m_Form.m_DataFormat.GetUcitelNameTitulyFull(u_rows[0]);
				if(!u_rows[0].IsTypZamestnancaNull()) 
				{
					MainDataSet.ZamestnanecTypRow typRow = m_Form.GetDataSet().ZamestnanecTyp.FindByZamestnanecTypID(u_rows[0].TypZamestnanca);
					if(typRow != null && !typRow.Isp_nazov_muzNull())
					{
						lblTriedaTyp.Text = typRow.p_nazov_muz;
					}
				}
				// An early return means a card found among teachers is never looked up among
				// students.
				return;
			}

			// Students are loaded only when no teacher holds the card.
			m_Form.m_DataManag.FillStudents();
			MainDataSet.StudentGlobalRow[] gr_rows = (MainDataSet.StudentGlobalRow[])
				m_Form.GetDataSet().StudentGlobal.Select("p_cislo_karty='"+cislo_karty+"'");

			if(gr_rows != null && gr_rows.Length > 0)
			{
				// The student row is looked up for the main form's current year, so a global match
				// with no row for that year leaves the name and class empty.
				MainDataSet.StudentRow studentRow = m_Form.GetDataSet().Student.FindByStudentIDYearIDKopia(gr_rows[0].StudentID, m_Form.m_CurrentYear, gr_rows[0].Kopia);
				if(studentRow != null) 
				{
					lblMeno.Text = m_Form.m_DataFormat.GetStudentNameFull(studentRow);
					if(!studentRow.IsTriedaIDNull()) 
					{
						MainDataSet.TriedaRow triedaRow = m_Form.GetDataSet().Trieda.FindByTriedaIDYearID(studentRow.TriedaID, studentRow.YearID);
						if(triedaRow != null && !triedaRow.IsMenoNull()) 
						{
							lblTriedaTyp.Text = triedaRow.Meno;
						}
					}
				}
			}
		}
		protected void ShowZaznamy(string cislo_karty, DateTime den)
		{
			// The window always covers the whole calendar day of den, whatever its time part; for
			// example, den 14:30 gives 00:00:00 to 23:59:59 of that date.
			DateTime begin = new DateTime(den.Year, den.Month, den.Day, 0, 0, 0);
			DateTime end = new DateTime(den.Year, den.Month, den.Day, 23, 59, 59);
			DochDataProvider dp = m_Form.GetDochManagement().GetDochDataProvider();
			ArrayList data = dp.GetDataUser(begin, end, cislo_karty);

			listZaznamy.BeginUpdate();
			listZaznamy.Items.Clear();

			// The graphic is reset and its visible range taken from the attendance settings before
			// any points are added.
			dochDenCiaraGrafika1.clear();
			dochDenCiaraGrafika1.setBegin(m_Form.GetDochManagement().m_DennyPrehlad_Start);
			dochDenCiaraGrafika1.setEnd(m_Form.GetDochManagement().m_DennyPrehlad_End);
			dochDenCiaraGrafika1.m_showHourLines = true;
			dochDenCiaraGrafika1.m_showHourTexts = true;

			// With null or empty data the list stays empty and the graphic shows only its hour
			// lines.
			if(data != null && data.Count > 0)
			{
				// Nacitanie zariadeni
				m_Form.m_DataManag.Fill("Terminal");
				foreach(DochItem item in data)
				{
					ListViewItem lvi = new ListViewItem(item.time.ToString());
					lvi.SubItems.Add(item.device_id);
					// Zistenie nazvu a typu terminalu
					string where = "p_kod='"+item.device_id+"'";
					MainDataSet.TerminalRow[] rows = (MainDataSet.TerminalRow[]) 
						m_Form.GetDataSet().Terminal.Select(where);
					// If no terminal has this code, the row keeps only its time and code columns.
					if(rows != null && rows.Length > 0) 
					{
						lvi.SubItems.Add(rows[0].p_nazov);
						lvi.SubItems.Add(GetTerminalTypText(rows[0].p_typ));
					}
					listZaznamy.Items.Add(lvi);
					// Pridanie bodu do preruseneho useku
					switch(m_Form.GetDochManagement().GetTerminalTyp(item.device_id))
					{
						// Terminal type 0 marks an arrival and type 1 a departure; other types add
						// neither, but every record still becomes an access point below.
						case 0:
							dochDenCiaraGrafika1.addPrichod(item.time);
							break;
						case 1:
							dochDenCiaraGrafika1.addOdchod(item.time);
							break;
					}
					dochDenCiaraGrafika1.addPristup(item.time);
				}
			}
	
			listZaznamy.EndUpdate();
		}

		/// <summary>
		/// Does a linear search of the terminal combo items by value and returns an empty string
		/// when none matches.
		/// </summary>
		private string GetTerminalTypText(int typ_terminalu)
		{
			MainTools.ComboItem[] items = m_Form.GetDochManagement().CBTerminals;
			for(int i = 0; i < items.Length; i++)
			{
				if(items[i].mValue == typ_terminalu)
					return items[i].mText;
			}
			return "";
		}

		private void btnClose_Click(object sender, System.EventArgs e)
		{
			// Closing ends the modal loop, so control returns to the static ShowDialog, which then
			// disposes the form.
			Close();
		}
	}
}
