/*
 * Edits a twelve-month fee schedule held in a KruzokPlatbaPoplatky. The Poplatky setter copies the
 * stored fees into the month text boxes, and the getter parses the boxes back into the same
 * object. A same-for-the-whole-year mode shows only the September box and applies its value to
 * every month, and the holiday check hides or shows July and August. The currency radios save the
 * current entries, switch the shared display preference and redisplay. Flag fields keep handlers
 * quiet while the constructor and InitPoplatky set controls from code.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace agenda2
{
	public class controlPoplatky : System.Windows.Forms.UserControl
	{
		private System.Windows.Forms.Label lbl8;
		private System.Windows.Forms.Label lbl7;
		private System.Windows.Forms.Label lbl6;
		private System.Windows.Forms.Label lbl5;
		private System.Windows.Forms.Label lbl4;
		private System.Windows.Forms.Label lbl3;
		private System.Windows.Forms.Label lbl2;
		private System.Windows.Forms.Label lbl12;
		private System.Windows.Forms.Label lbl11;
		private System.Windows.Forms.Label lbl10;
		private System.Windows.Forms.Label lbl9;
		private System.Windows.Forms.TextBox EditPoplatky8;
		private System.Windows.Forms.TextBox EditPoplatky7;
		private System.Windows.Forms.TextBox EditPoplatky6;
		private System.Windows.Forms.TextBox EditPoplatky5;
		private System.Windows.Forms.TextBox EditPoplatky4;
		private System.Windows.Forms.TextBox EditPoplatky2;
		private System.Windows.Forms.TextBox EditPoplatky1;
		private System.Windows.Forms.TextBox EditPoplatky12;
		private System.Windows.Forms.TextBox EditPoplatky11;
		private System.Windows.Forms.TextBox EditPoplatky10;
		private System.Windows.Forms.CheckBox checkRovnake;
		private System.Windows.Forms.TextBox EditPoplatky9;
		private System.Windows.Forms.Label lbl1;
		private System.Windows.Forms.RadioButton radioMenaSKK;
		private System.Windows.Forms.RadioButton radioMenaEUR;
		private System.Windows.Forms.GroupBox groupPoplatky;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Indexed by month number; loops read only slots 1 to 12, and slot 0 just pads the array
		/// so m_editboxy[i] and m_labely[i] belong to month i.
		/// </summary>
		private System.Windows.Forms.Control[] m_editboxy;
		private System.Windows.Forms.Control[] m_labely;
		private System.Windows.Forms.TextBox EditPoplatky3;
		private System.Windows.Forms.CheckBox checkAjPrazdniny;

		public KruzokPlatbaPoplatky m_Poplatky;

		/// <summary>
		/// False until the constructor finishes, so the radio CheckedChanged events fired by the
		/// constructor's own Checked assignments are ignored.
		/// </summary>
		private bool m_bInitialized;

		/// <summary>
		/// Cleared by InitPoplatky so that setting checkRovnake from stored data does not overwrite
		/// every month with the September value.
		/// </summary>
		private bool robKopirovanieZoSeptembra = true;

		public controlPoplatky()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			radioMenaSKK.Checked = DataFormat.pref_radsej_koruny_ako_euro;
			radioMenaEUR.Checked = !DataFormat.pref_radsej_koruny_ako_euro;

            m_editboxy = new Control[] { EditPoplatky1, EditPoplatky1, EditPoplatky2, EditPoplatky3, EditPoplatky4, EditPoplatky5, EditPoplatky6, EditPoplatky7, EditPoplatky8, EditPoplatky9, EditPoplatky10, EditPoplatky11, EditPoplatky12 };
            m_labely = new Control[] { lbl9, lbl1, lbl2, lbl3, lbl4, lbl5, lbl6, lbl7, lbl8, lbl9, lbl10, lbl11, lbl12 };

			if (!MainForm.m_reg2009cached)
			{
				// Po prechode na euro sa tato funkcia nepouziva.
				radioMenaEUR.Enabled = false;
			}

			m_bInitialized = true;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				this.checkRovnake.CheckedChanged -= new System.EventHandler(this.checkRovnake_CheckedChanged);
				this.checkAjPrazdniny.CheckedChanged -= new System.EventHandler(this.checkAjPrazdniny_CheckedChanged);
				this.radioMenaEUR.CheckedChanged -= new System.EventHandler(this.radioMena_CheckedChanged);
				this.radioMenaSKK.CheckedChanged -= new System.EventHandler(this.radioMena_CheckedChanged);

				if(components != null)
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
            this.groupPoplatky = new System.Windows.Forms.GroupBox();
            this.checkAjPrazdniny = new System.Windows.Forms.CheckBox();
            this.radioMenaEUR = new System.Windows.Forms.RadioButton();
            this.radioMenaSKK = new System.Windows.Forms.RadioButton();
            this.lbl8 = new System.Windows.Forms.Label();
            this.lbl7 = new System.Windows.Forms.Label();
            this.lbl6 = new System.Windows.Forms.Label();
            this.lbl5 = new System.Windows.Forms.Label();
            this.lbl4 = new System.Windows.Forms.Label();
            this.lbl3 = new System.Windows.Forms.Label();
            this.lbl2 = new System.Windows.Forms.Label();
            this.lbl12 = new System.Windows.Forms.Label();
            this.lbl11 = new System.Windows.Forms.Label();
            this.lbl10 = new System.Windows.Forms.Label();
            this.lbl9 = new System.Windows.Forms.Label();
            this.EditPoplatky8 = new System.Windows.Forms.TextBox();
            this.EditPoplatky7 = new System.Windows.Forms.TextBox();
            this.EditPoplatky6 = new System.Windows.Forms.TextBox();
            this.EditPoplatky5 = new System.Windows.Forms.TextBox();
            this.EditPoplatky4 = new System.Windows.Forms.TextBox();
            this.EditPoplatky3 = new System.Windows.Forms.TextBox();
            this.EditPoplatky2 = new System.Windows.Forms.TextBox();
            this.EditPoplatky1 = new System.Windows.Forms.TextBox();
            this.EditPoplatky12 = new System.Windows.Forms.TextBox();
            this.EditPoplatky11 = new System.Windows.Forms.TextBox();
            this.EditPoplatky10 = new System.Windows.Forms.TextBox();
            this.checkRovnake = new System.Windows.Forms.CheckBox();
            this.EditPoplatky9 = new System.Windows.Forms.TextBox();
            this.lbl1 = new System.Windows.Forms.Label();
            this.groupPoplatky.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupPoplatky
            // 
            this.groupPoplatky.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupPoplatky.Controls.Add(this.checkAjPrazdniny);
            this.groupPoplatky.Controls.Add(this.radioMenaEUR);
            this.groupPoplatky.Controls.Add(this.radioMenaSKK);
            this.groupPoplatky.Controls.Add(this.lbl8);
            this.groupPoplatky.Controls.Add(this.lbl7);
            this.groupPoplatky.Controls.Add(this.lbl6);
            this.groupPoplatky.Controls.Add(this.lbl5);
            this.groupPoplatky.Controls.Add(this.lbl4);
            this.groupPoplatky.Controls.Add(this.lbl3);
            this.groupPoplatky.Controls.Add(this.lbl2);
            this.groupPoplatky.Controls.Add(this.lbl12);
            this.groupPoplatky.Controls.Add(this.lbl11);
            this.groupPoplatky.Controls.Add(this.lbl10);
            this.groupPoplatky.Controls.Add(this.lbl9);
            this.groupPoplatky.Controls.Add(this.EditPoplatky8);
            this.groupPoplatky.Controls.Add(this.EditPoplatky7);
            this.groupPoplatky.Controls.Add(this.EditPoplatky6);
            this.groupPoplatky.Controls.Add(this.EditPoplatky5);
            this.groupPoplatky.Controls.Add(this.EditPoplatky4);
            this.groupPoplatky.Controls.Add(this.EditPoplatky3);
            this.groupPoplatky.Controls.Add(this.EditPoplatky2);
            this.groupPoplatky.Controls.Add(this.EditPoplatky1);
            this.groupPoplatky.Controls.Add(this.EditPoplatky12);
            this.groupPoplatky.Controls.Add(this.EditPoplatky11);
            this.groupPoplatky.Controls.Add(this.EditPoplatky10);
            this.groupPoplatky.Controls.Add(this.checkRovnake);
            this.groupPoplatky.Controls.Add(this.EditPoplatky9);
            this.groupPoplatky.Controls.Add(this.lbl1);
            this.groupPoplatky.Location = new System.Drawing.Point(0, 0);
            this.groupPoplatky.Name = "groupPoplatky";
            this.groupPoplatky.Size = new System.Drawing.Size(496, 136);
            this.groupPoplatky.TabIndex = 19;
            this.groupPoplatky.TabStop = false;
            this.groupPoplatky.Text = "Poplatky:";
            // 
            // checkAjPrazdniny
            // 
            this.checkAjPrazdniny.Location = new System.Drawing.Point(320, 64);
            this.checkAjPrazdniny.Name = "checkAjPrazdniny";
            this.checkAjPrazdniny.Size = new System.Drawing.Size(136, 16);
            this.checkAjPrazdniny.TabIndex = 27;
            this.checkAjPrazdniny.Text = "Aj cez prázdniny";
            this.checkAjPrazdniny.CheckedChanged += new System.EventHandler(this.checkAjPrazdniny_CheckedChanged);
            // 
            // radioMenaEUR
            // 
            this.radioMenaEUR.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.radioMenaEUR.Location = new System.Drawing.Point(400, 40);
            this.radioMenaEUR.Name = "radioMenaEUR";
            this.radioMenaEUR.Size = new System.Drawing.Size(80, 16);
            this.radioMenaEUR.TabIndex = 26;
            this.radioMenaEUR.Text = "euro";
            this.radioMenaEUR.CheckedChanged += new System.EventHandler(this.radioMena_CheckedChanged);
            // 
            // radioMenaSKK
            // 
            this.radioMenaSKK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.radioMenaSKK.Checked = true;
            this.radioMenaSKK.Location = new System.Drawing.Point(400, 24);
            this.radioMenaSKK.Name = "radioMenaSKK";
            this.radioMenaSKK.Size = new System.Drawing.Size(80, 16);
            this.radioMenaSKK.TabIndex = 25;
            this.radioMenaSKK.TabStop = true;
            this.radioMenaSKK.Text = "koruny";
            this.radioMenaSKK.CheckedChanged += new System.EventHandler(this.radioMena_CheckedChanged);
            // 
            // lbl8
            // 
            this.lbl8.Location = new System.Drawing.Point(376, 88);
            this.lbl8.Name = "lbl8";
            this.lbl8.Size = new System.Drawing.Size(48, 16);
            this.lbl8.TabIndex = 24;
            this.lbl8.Text = "Aug";
            // 
            // lbl7
            // 
            this.lbl7.Location = new System.Drawing.Point(320, 88);
            this.lbl7.Name = "lbl7";
            this.lbl7.Size = new System.Drawing.Size(48, 16);
            this.lbl7.TabIndex = 23;
            this.lbl7.Text = "Júl";
            // 
            // lbl6
            // 
            this.lbl6.Location = new System.Drawing.Point(240, 88);
            this.lbl6.Name = "lbl6";
            this.lbl6.Size = new System.Drawing.Size(48, 16);
            this.lbl6.TabIndex = 22;
            this.lbl6.Text = "Jún";
            // 
            // lbl5
            // 
            this.lbl5.Location = new System.Drawing.Point(184, 88);
            this.lbl5.Name = "lbl5";
            this.lbl5.Size = new System.Drawing.Size(48, 16);
            this.lbl5.TabIndex = 21;
            this.lbl5.Text = "Máj";
            // 
            // lbl4
            // 
            this.lbl4.Location = new System.Drawing.Point(128, 88);
            this.lbl4.Name = "lbl4";
            this.lbl4.Size = new System.Drawing.Size(48, 16);
            this.lbl4.TabIndex = 20;
            this.lbl4.Text = "Apr";
            // 
            // lbl3
            // 
            this.lbl3.Location = new System.Drawing.Point(72, 88);
            this.lbl3.Name = "lbl3";
            this.lbl3.Size = new System.Drawing.Size(48, 16);
            this.lbl3.TabIndex = 19;
            this.lbl3.Text = "Mar";
            // 
            // lbl2
            // 
            this.lbl2.Location = new System.Drawing.Point(16, 88);
            this.lbl2.Name = "lbl2";
            this.lbl2.Size = new System.Drawing.Size(48, 16);
            this.lbl2.TabIndex = 18;
            this.lbl2.Text = "Feb";
            // 
            // lbl12
            // 
            this.lbl12.Location = new System.Drawing.Point(184, 48);
            this.lbl12.Name = "lbl12";
            this.lbl12.Size = new System.Drawing.Size(48, 16);
            this.lbl12.TabIndex = 16;
            this.lbl12.Text = "Dec";
            // 
            // lbl11
            // 
            this.lbl11.Location = new System.Drawing.Point(128, 48);
            this.lbl11.Name = "lbl11";
            this.lbl11.Size = new System.Drawing.Size(48, 16);
            this.lbl11.TabIndex = 15;
            this.lbl11.Text = "Nov";
            // 
            // lbl10
            // 
            this.lbl10.Location = new System.Drawing.Point(72, 48);
            this.lbl10.Name = "lbl10";
            this.lbl10.Size = new System.Drawing.Size(48, 16);
            this.lbl10.TabIndex = 14;
            this.lbl10.Text = "Okt";
            // 
            // lbl9
            // 
            this.lbl9.Location = new System.Drawing.Point(16, 48);
            this.lbl9.Name = "lbl9";
            this.lbl9.Size = new System.Drawing.Size(48, 16);
            this.lbl9.TabIndex = 13;
            this.lbl9.Text = "Sep";
            // 
            // EditPoplatky8
            // 
            this.EditPoplatky8.Location = new System.Drawing.Point(376, 104);
            this.EditPoplatky8.Name = "EditPoplatky8";
            this.EditPoplatky8.Size = new System.Drawing.Size(48, 20);
            this.EditPoplatky8.TabIndex = 15;
            this.EditPoplatky8.Text = "";
            // 
            // EditPoplatky7
            // 
            this.EditPoplatky7.Location = new System.Drawing.Point(320, 104);
            this.EditPoplatky7.Name = "EditPoplatky7";
            this.EditPoplatky7.Size = new System.Drawing.Size(48, 20);
            this.EditPoplatky7.TabIndex = 14;
            this.EditPoplatky7.Text = "";
            // 
            // EditPoplatky6
            // 
            this.EditPoplatky6.Location = new System.Drawing.Point(240, 104);
            this.EditPoplatky6.Name = "EditPoplatky6";
            this.EditPoplatky6.Size = new System.Drawing.Size(48, 20);
            this.EditPoplatky6.TabIndex = 13;
            this.EditPoplatky6.Text = "";
            // 
            // EditPoplatky5
            // 
            this.EditPoplatky5.Location = new System.Drawing.Point(184, 104);
            this.EditPoplatky5.Name = "EditPoplatky5";
            this.EditPoplatky5.Size = new System.Drawing.Size(48, 20);
            this.EditPoplatky5.TabIndex = 12;
            this.EditPoplatky5.Text = "";
            // 
            // EditPoplatky4
            // 
            this.EditPoplatky4.Location = new System.Drawing.Point(128, 104);
            this.EditPoplatky4.Name = "EditPoplatky4";
            this.EditPoplatky4.Size = new System.Drawing.Size(48, 20);
            this.EditPoplatky4.TabIndex = 11;
            this.EditPoplatky4.Text = "";
            // 
            // EditPoplatky3
            // 
            this.EditPoplatky3.Location = new System.Drawing.Point(72, 104);
            this.EditPoplatky3.Name = "EditPoplatky3";
            this.EditPoplatky3.Size = new System.Drawing.Size(48, 20);
            this.EditPoplatky3.TabIndex = 10;
            this.EditPoplatky3.Text = "";
            // 
            // EditPoplatky2
            // 
            this.EditPoplatky2.Location = new System.Drawing.Point(16, 104);
            this.EditPoplatky2.Name = "EditPoplatky2";
            this.EditPoplatky2.Size = new System.Drawing.Size(48, 20);
            this.EditPoplatky2.TabIndex = 9;
            this.EditPoplatky2.Text = "";
            // 
            // EditPoplatky1
            // 
            this.EditPoplatky1.Location = new System.Drawing.Point(240, 64);
            this.EditPoplatky1.Name = "EditPoplatky1";
            this.EditPoplatky1.Size = new System.Drawing.Size(48, 20);
            this.EditPoplatky1.TabIndex = 8;
            this.EditPoplatky1.Text = "";
            // 
            // EditPoplatky12
            // 
            this.EditPoplatky12.Location = new System.Drawing.Point(184, 64);
            this.EditPoplatky12.Name = "EditPoplatky12";
            this.EditPoplatky12.Size = new System.Drawing.Size(48, 20);
            this.EditPoplatky12.TabIndex = 7;
            this.EditPoplatky12.Text = "";
            // 
            // EditPoplatky11
            // 
            this.EditPoplatky11.Location = new System.Drawing.Point(128, 64);
            this.EditPoplatky11.Name = "EditPoplatky11";
            this.EditPoplatky11.Size = new System.Drawing.Size(48, 20);
            this.EditPoplatky11.TabIndex = 6;
            this.EditPoplatky11.Text = "";
            // 
            // EditPoplatky10
            // 
            this.EditPoplatky10.Location = new System.Drawing.Point(72, 64);
            this.EditPoplatky10.Name = "EditPoplatky10";
            this.EditPoplatky10.Size = new System.Drawing.Size(48, 20);
            this.EditPoplatky10.TabIndex = 5;
            this.EditPoplatky10.Text = "";
            // 
            // checkRovnake
            // 
            this.checkRovnake.Location = new System.Drawing.Point(16, 24);
            this.checkRovnake.Name = "checkRovnake";
            this.checkRovnake.Size = new System.Drawing.Size(200, 16);
            this.checkRovnake.TabIndex = 3;
            this.checkRovnake.Text = "Rovnaké pre celý školský rok";
            this.checkRovnake.CheckedChanged += new System.EventHandler(this.checkRovnake_CheckedChanged);
            // 
            // EditPoplatky9
            // 
            this.EditPoplatky9.Location = new System.Drawing.Point(16, 64);
            this.EditPoplatky9.Name = "EditPoplatky9";
            this.EditPoplatky9.Size = new System.Drawing.Size(48, 20);
            this.EditPoplatky9.TabIndex = 4;
            this.EditPoplatky9.Text = "";
            // 
            // lbl1
            // 
            this.lbl1.Location = new System.Drawing.Point(240, 48);
            this.lbl1.Name = "lbl1";
            this.lbl1.Size = new System.Drawing.Size(48, 16);
            this.lbl1.TabIndex = 17;
            this.lbl1.Text = "Jan";
            // 
            // controlPoplatky
            // 
            this.Controls.Add(this.groupPoplatky);
            this.Name = "controlPoplatky";
            this.Size = new System.Drawing.Size(496, 136);
            this.groupPoplatky.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion

		public KruzokPlatbaPoplatky Poplatky {
			get {
				// Returns null when a fee does not parse. The error message has already
				// been shown.
				if (!UpdatePoplatky())
					return null;
				else
					return m_Poplatky;
			}
			set {
				m_Poplatky=value;
				if (m_Poplatky!=null)
				{
					InitPoplatky();
				}
			}
		}

		private void InitPoplatky()
		{
			robKopirovanieZoSeptembra = false;
			checkRovnake.Checked = m_Poplatky.IsPoplatkyRovnake();
			for (int i=1;i<=12;i++)
			{
				m_editboxy[i].Text = m_Poplatky.GetPoplatokString(i, DataFormat.pref_radsej_koruny_ako_euro);
			}
			checkAjPrazdniny.Checked = m_Poplatky.AjPrazdniny;
			UpdateRovnake();
			robKopirovanieZoSeptembra = true;

		}

		private void UpdateRovnake()
		{
			bool visible = true;
			// In same-fee mode only the September box stays visible and its label names the
			// covered span. Otherwise July and August are hidden unless fees also run through the
			// holidays.
			if (checkRovnake.Checked)
			{
				visible = false;
				if (checkAjPrazdniny.Checked)
				{
					lbl9.Text = "Sep-Aug";
				}
				else
				{
					lbl9.Text = "Sep-Jún";
				}
			}
			else
			{
				lbl9.Text = "Sep";
			}

			for (int i=1;i<=12;i++)
			{
				if (i!=9)
				{
					bool v=visible;
					if (v && (!checkAjPrazdniny.Checked) && (i>=7) && (i<=8))
					{
						v=false;
					}
					m_editboxy[i].Visible = v;
					m_labely[i].Visible=v;
				}
			}
		}

		private void checkRovnake_CheckedChanged(object sender, System.EventArgs e)
		{
			UpdateRovnake();
			// Unchecking copies September's value into every month and writes it back, so leaving
			// same-fee mode starts from the value that was applying to the whole year.
			if (robKopirovanieZoSeptembra && (!checkRovnake.Checked))
			{
				//Ak sme zrusili check, skopirujme zaznam zo septembra do ostatnych mesiacov.
				for (int i=1;i<=12;i++)
				{
					m_editboxy[i].Text = EditPoplatky9.Text;
				}
				UpdatePoplatky();
			}
		}

		private bool UlozPoplatokAkTreba(int i, string poplatok)
		{
			double noveCislo=-1;
			try
			{
				// An empty box counts as zero. A parse exception leaves the -1 marker, which is
				// then reported as an invalid fee.
				if (poplatok == "") noveCislo = 0; else noveCislo = MainTools.Tools.ParseDouble(poplatok);
			}
			catch {};

			if (noveCislo == -1)
			{
                evberaMessageBox.Show(this, "Chybný poplatok", "evbeRa Agenda - Chybové hlásenie", MessageBoxIcon.Exclamation);
				return false;
			}

			double staryPoplatok = m_Poplatky.GetPoplatok(i);
			string staryPoplatokTxt = KruzokPlatbaPoplatky.GetPoplatokString(staryPoplatok, DataFormat.pref_radsej_koruny_ako_euro);
			// Compares the box against the stored fee formatted in the current display currency,
			// so an untouched box leaves the stored amount as it is instead of passing it through
			// the conversion again.
			if (staryPoplatokTxt != poplatok)
			{
                // Amounts are stored after DataFormat.PrevodNaKoruny, whatever currency the box
                // shows.
                double korunovyPoplatok = DataFormat.PrevodNaKoruny(noveCislo);

				m_Poplatky.SetPoplatok(i, korunovyPoplatok);
			}
			return true;
		}

		private bool UpdatePoplatky()
		{
			if (checkRovnake.Checked)
			{
				string s = EditPoplatky9.Text;
				for (int i=1;i<=12;i++)
				{
					// Stops at the first bad month; the months before it have already been written
					// to m_Poplatky.
					if (!UlozPoplatokAkTreba(i, s)) return false;
				}
			}
			else
			{
				for (int i=1;i<=12;i++)
				{
					string s = m_editboxy[i].Text;
					if (!UlozPoplatokAkTreba(i, s)) return false;
				}
			}
			return true;
		}

		private void radioMena_CheckedChanged(object sender, System.EventArgs e)
		{

			if (!m_bInitialized) return;

			// Order matters here. The boxes are saved while the old currency preference still
			// applies, then the preference changes and the boxes are refilled in the new currency.
			// The preference stays on koruny when MainForm.m_reg2009cached is false.
			UpdatePoplatky();
			DataFormat.pref_radsej_koruny_ako_euro = (radioMenaSKK.Checked) || (! MainForm.m_reg2009cached);
			InitPoplatky();
		}

		private void checkAjPrazdniny_CheckedChanged(object sender, System.EventArgs e)
		{
			if (!m_bInitialized) return;
			// Writes straight into m_Poplatky, so Poplatky must be set before the user can toggle
			// this box.
			m_Poplatky.AjPrazdniny = checkAjPrazdniny.Checked;
			UpdateRovnake();
		}
	}
}
