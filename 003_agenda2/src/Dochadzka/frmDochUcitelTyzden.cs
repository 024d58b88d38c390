/*
 * Shows a test week of attendance as seven day lines, starting from Monday of the week that
 * contains the chosen date. Each refresh, which also runs on Load, rebuilds every line from the
 * picker times, using only their time of day.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace agenda2.Dochadzka
{
	/// <summary>
	/// Skusobny tyzdenny pohlad na dochadzku ucitela (ako frmDochUcitelJeden pre jeden den):
	/// sedem ciar dni zvoleneho tyzdna, prichod a odchod sa zada rucne a plati pre pracovne dni.
	/// </summary>
	public class frmDochUcitelTyzden : System.Windows.Forms.Form
	{
		private static readonly string[] m_dni = new string[] { "Pondelok", "Utorok", "Streda", "Štvrtok", "Piatok", "Sobota", "Nedeľa" };

		private DateTimePicker datePondelok;
		private DateTimePicker tPickOd;
		private DateTimePicker tPickDo;
		private DateTimePicker tPickPrichod;
		private DateTimePicker tPickOdchod;
		private CheckBox boxHodinhy;
		private Button btnRefresh;
		private Label[] labelDni = new Label[7];
		private DochDenCiaraGrafika[] ciary = new DochDenCiaraGrafika[7];

		public frmDochUcitelTyzden()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			datePondelok = new DateTimePicker();
			tPickOd = new DateTimePicker();
			tPickDo = new DateTimePicker();
			tPickPrichod = new DateTimePicker();
			tPickOdchod = new DateTimePicker();
			boxHodinhy = new CheckBox();
			btnRefresh = new Button();
			SuspendLayout();

			datePondelok.Location = new Point(8, 8);
			datePondelok.Size = new Size(110, 20);
			datePondelok.Format = DateTimePickerFormat.Short;
			datePondelok.Value = DateTime.Today;

			DateTimePicker[] casy = new DateTimePicker[] { tPickOd, tPickDo, tPickPrichod, tPickOdchod };
			int[] hodiny = new int[] { 6, 18, 7, 15 };
			for (int i = 0; i < casy.Length; i++)
			{
				casy[i].Format = DateTimePickerFormat.Custom;
				casy[i].CustomFormat = "HH:mm";
				casy[i].ShowUpDown = true;
				casy[i].Location = new Point(126 + i * 72, 8);
				casy[i].Size = new Size(64, 20);
				casy[i].Value = DateTime.Today.AddHours(hodiny[i]);
			}

			boxHodinhy.Location = new Point(420, 8);
			boxHodinhy.Size = new Size(72, 20);
			boxHodinhy.Text = "Hodiny";
			boxHodinhy.Checked = true;

			btnRefresh.Location = new Point(496, 6);
			btnRefresh.Size = new Size(72, 23);
			btnRefresh.Text = "Obnoviť";
			btnRefresh.Click += new EventHandler(btnRefresh_Click);

			Controls.AddRange(new Control[] { datePondelok, tPickOd, tPickDo, tPickPrichod, tPickOdchod, boxHodinhy, btnRefresh });
			for (int i = 0; i < 7; i++)
			{
				labelDni[i] = new Label();
				labelDni[i].Location = new Point(8, 44 + i * 48);
				labelDni[i].Size = new Size(110, 40);
				labelDni[i].TextAlign = ContentAlignment.MiddleLeft;
				ciary[i] = new DochDenCiaraGrafika();
				ciary[i].Location = new Point(126, 44 + i * 48);
				ciary[i].Size = new Size(442, 40);
				ciary[i].Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
				Controls.Add(labelDni[i]);
				Controls.Add(ciary[i]);
			}

			AutoScaleBaseSize = new Size(5, 13);
			ClientSize = new Size(576, 384);
			Name = "frmDochUcitelTyzden";
			Text = "Dochádzka učiteľa - týždeň";
			Load += new EventHandler(btnRefresh_Click);
			ResumeLayout(false);
		}

		private void btnRefresh_Click(object sender, EventArgs e)
		{
			// tyzden zacina pondelkom
			DateTime pondelok = datePondelok.Value.Date;
			// Turns Sunday=0..Saturday=6 into days since Monday: Wednesday (3) gives (3+6)%7=2 and
			// Sunday gives 6, so index 0 of m_dni is always Monday.
			pondelok = pondelok.AddDays(-(((int)pondelok.DayOfWeek + 6) % 7));

			for (int i = 0; i < 7; i++)
			{
				DateTime den = pondelok.AddDays(i);
				labelDni[i].Text = m_dni[i] + "\n" + den.ToString("d.M.yyyy");
				ciary[i].clear();
				ciary[i].setBegin(den + tPickOd.Value.TimeOfDay);
				ciary[i].setEnd(den + tPickDo.Value.TimeOfDay);
				// prichod a odchod iba v pracovne dni
				if (i < 5)
				{
					// Indices 0 to 4 are Monday to Friday; the weekend lines get only the display
					// range.
					ciary[i].addPrichod(den + tPickPrichod.Value.TimeOfDay);
					ciary[i].addOdchod(den + tPickOdchod.Value.TimeOfDay);
				}
				// Hour lines and their labels are both driven by the one checkbox.
				ciary[i].m_showHourLines = boxHodinhy.Checked;
				ciary[i].m_showHourTexts = boxHodinhy.Checked;
				ciary[i].Refresh();
			}
		}
	}
}
