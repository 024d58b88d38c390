/*
 * Edits one calendar event in a modal dialog and saves it to the Udalosti table.
 * CreateAppointmentForm fills the fields from the appointment's bound row, or from the appointment
 * itself when no row is bound, and then shows the dialog. btnOK_Click checks the input before
 * closing with OK. On OK, the values are written into the row, a new row gets a temporary negative
 * ID, and the table is updated and refilled through m_DataManag. Category and description are then
 * copied onto every appointment again.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Janus.Windows.Schedule;

namespace agenda2.Kalendar
{
	/// <summary>
	/// Udalost kalendara (tabulka Udalosti): dialog na zadanie novej alebo upravu existujucej
	/// udalosti; ulozi riadok cez databazu a kalendar sa znovu nacita.
	/// </summary>
	public class Udalost : System.Windows.Forms.Form
	{
		/// <summary>
		/// The position of each entry is the stored AppointmentCategoryID, so reordering or
		/// inserting entries changes the meaning of saved events.
		/// </summary>
		private static readonly string[] m_kategorie = new string[]
			{
				"Žiadna", "Pracovné", "Súťaž", "Darčeky", "Sviatok", "Dôležitý kontakt",
				"Nápady", "Medzinárodné", "Osobné", "Telefonáty", "Stratégie"
			};

		private MainForm m_Form;

		private TextBox textPredmet;
		private DateTimePicker dateZaciatok;
		private DateTimePicker dateKoniec;
		private ComboBox comboKategoria;
		private TextBox textPopis;
		private Button btnOK;
		private Button btnCancel;

		public Udalost(MainForm aForm)
		{
			m_Form = aForm;
			InitializeComponent();
			BackColor = AgendaDialog.FarbaDialogBackground;
		}

		private void InitializeComponent()
		{
			Label labelPredmet = new Label();
			Label labelZaciatok = new Label();
			Label labelKoniec = new Label();
			Label labelKategoria = new Label();
			Label labelPopis = new Label();
			textPredmet = new TextBox();
			dateZaciatok = new DateTimePicker();
			dateKoniec = new DateTimePicker();
			comboKategoria = new ComboBox();
			textPopis = new TextBox();
			btnOK = new Button();
			btnCancel = new Button();
			SuspendLayout();

			labelPredmet.Location = new Point(12, 15);
			labelPredmet.Size = new Size(80, 16);
			labelPredmet.Text = "Predmet:";
			textPredmet.Location = new Point(96, 12);
			textPredmet.Size = new Size(300, 20);
			textPredmet.MaxLength = 255;

			labelZaciatok.Location = new Point(12, 43);
			labelZaciatok.Size = new Size(80, 16);
			labelZaciatok.Text = "Začiatok:";
			dateZaciatok.Location = new Point(96, 40);
			dateZaciatok.Size = new Size(160, 20);
			dateZaciatok.Format = DateTimePickerFormat.Custom;
			dateZaciatok.CustomFormat = "d.M.yyyy HH:mm";

			labelKoniec.Location = new Point(12, 71);
			labelKoniec.Size = new Size(80, 16);
			labelKoniec.Text = "Koniec:";
			dateKoniec.Location = new Point(96, 68);
			dateKoniec.Size = new Size(160, 20);
			dateKoniec.Format = DateTimePickerFormat.Custom;
			dateKoniec.CustomFormat = "d.M.yyyy HH:mm";

			labelKategoria.Location = new Point(12, 99);
			labelKategoria.Size = new Size(80, 16);
			labelKategoria.Text = "Kategória:";
			comboKategoria.Location = new Point(96, 96);
			comboKategoria.Size = new Size(160, 21);
			comboKategoria.DropDownStyle = ComboBoxStyle.DropDownList;
			comboKategoria.Items.AddRange(m_kategorie);

			labelPopis.Location = new Point(12, 127);
			labelPopis.Size = new Size(80, 16);
			labelPopis.Text = "Popis:";
			textPopis.Location = new Point(96, 124);
			textPopis.Size = new Size(300, 100);
			textPopis.Multiline = true;
			textPopis.ScrollBars = ScrollBars.Vertical;

			btnOK.Location = new Point(216, 236);
			btnOK.Size = new Size(88, 24);
			btnOK.Text = "OK";
			btnOK.Click += new EventHandler(btnOK_Click);

			btnCancel.Location = new Point(308, 236);
			btnCancel.Size = new Size(88, 24);
			btnCancel.Text = "Zrušiť";
			btnCancel.DialogResult = DialogResult.Cancel;

			AcceptButton = btnOK;
			CancelButton = btnCancel;
			ClientSize = new Size(410, 272);
			Controls.AddRange(new Control[] { labelPredmet, textPredmet, labelZaciatok, dateZaciatok,
				labelKoniec, dateKoniec, labelKategoria, comboKategoria, labelPopis, textPopis, btnOK, btnCancel });
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			Text = "Udalosť";
			ResumeLayout(false);
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			if (textPredmet.Text.Trim() == "")
			{
				evberaMessageBox.Show(this, "Zadajte predmet udalosti.", "Udalosť", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}
			// An equal start and end passes, so a zero-length event can be saved.
			if (dateKoniec.Value < dateZaciatok.Value)
			{
				evberaMessageBox.Show(this, "Koniec udalosti je pred jej začiatkom.", "Udalosť", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}
			DialogResult = DialogResult.OK;
			Close();
		}

		/// <summary>
		/// appointment je null pre novu udalost, inak sa upravuje jej riadok.
		/// </summary>
		public void CreateAppointmentForm(Schedule kalendar, DateTime date, TimeSpan duration, ScheduleAppointment appointment)
		{
			MainDataSet.UdalostiRow row = null;
			if (appointment != null && appointment.DataRow is System.Data.DataRowView)
			{
				row = (MainDataSet.UdalostiRow)((System.Data.DataRowView)appointment.DataRow).Row;
			}

			// A zero or negative duration falls back to 30 minutes, e.g. a start at 10:00 gives an
			// end of 10:30.
			if (duration <= TimeSpan.Zero) duration = TimeSpan.FromMinutes(30);
			textPredmet.Text = row != null && !row.IsSubjectNull() ? row.Subject : (appointment != null ? appointment.Text : "");
			dateZaciatok.Value = date;
			dateKoniec.Value = date + duration;
			int kategoria = 0;
			if (row != null && !row.IsAppointmentCategoryIDNull()) kategoria = row.AppointmentCategoryID;
			else if (appointment != null && appointment.Tag is Categories) kategoria = (int)(Categories)appointment.Tag;
			// A category outside the list, e.g. 15, shows as the first entry, and that value is
			// saved on OK.
			comboKategoria.SelectedIndex = (kategoria >= 0 && kategoria < m_kategorie.Length) ? kategoria : 0;
			if (row != null && !row.IsDescriptionNull()) textPopis.Text = row.Description;
			else if (appointment != null) textPopis.Text = appointment.Description;

			// On Cancel the form is disposed and nothing in the data set changes.
			if (ShowDialog(kalendar.FindForm()) != DialogResult.OK)
			{
				Dispose();
				return;
			}

			MainDataSet.UdalostiDataTable tab = m_Form.GetDataSet().Udalosti;
			if (row == null)
			{
				row = (MainDataSet.UdalostiRow)tab.NewRow();
				// docasne ID, skutocne pridelí databaza (AppointmentID je pocitadlo)
				int minID = 0;
				// Takes the smallest ID below zero among live rows, e.g. IDs 5, 7 and -2 give -3,
				// and with no negative IDs the new ID is -1. It therefore differs from every
				// current row's ID. Deleted rows are skipped because their current values cannot
				// be read.
				foreach (MainDataSet.UdalostiRow r in tab.Rows)
				{
					if (r.RowState != System.Data.DataRowState.Deleted && r["AppointmentID"] is int && (int)r["AppointmentID"] < minID) minID = (int)r["AppointmentID"];
				}
				row["AppointmentID"] = minID - 1;
			}
			row.Subject = textPredmet.Text.Trim();
			row.StartDate = dateZaciatok.Value;
			row["EndDate"] = dateKoniec.Value;
			row.AppointmentCategoryID = comboKategoria.SelectedIndex;
			row.Description = textPopis.Text;
			// Only a new row is still Detached, since an edited row already belongs to the table.
			if (row.RowState == System.Data.DataRowState.Detached)
			{
				tab.Rows.Add(row);
			}
			Dispose();

			m_Form.m_DataManag.Update("Udalosti");
			// znovu nacitane riadky maju ID z databazy
			m_Form.m_DataManag.Fill("Udalosti");

			// kategoria a popis nie su vo vazbe kalendara, doplnime ich ako pri zobrazeni
			foreach (ScheduleAppointment app in kalendar.Appointments)
			{
				System.Data.DataRowView drv = app.DataRow as System.Data.DataRowView;
				if (drv == null) continue;
				MainDataSet.UdalostiRow ur = (MainDataSet.UdalostiRow)drv.Row;
				if (!ur.IsAppointmentCategoryIDNull())
				{
					app.Tag = (Categories)ur.AppointmentCategoryID;
					app.ImageIndex2 = ur.AppointmentCategoryID;
				}
				if (!ur.IsDescriptionNull())
				{
					app.Description = ur.Description;
				}
			}
		}
	}
}
