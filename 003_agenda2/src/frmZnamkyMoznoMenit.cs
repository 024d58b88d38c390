/*
 * Controls whether grades and attendance can be entered for half-year 1 or 2. The rule is kept in
 * the DB setting "znamkyMenit" plus the half-year number, with value "ano", "nie" or "admin", and
 * the reason in "znamkyMenitDovod" plus the number. The dialog loads both settings in its
 * constructor and writes them in btnOK_Click. After saving a restriction, it shows the same
 * warning users will get. The static helpers fix the half-year number, check whether the current
 * user may edit grades, and show that warning.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using MainTools;
using reporter;
using System.Net.Mail;

namespace agenda2
{
	/// <summary>
	/// Summary description for ZnamkyMoznoMenit.
	/// </summary>
	public class frmZnamkyMoznoMenit : System.Windows.Forms.Form
	{
		private System.Windows.Forms.RadioButton radioPovolit;
		private System.Windows.Forms.RadioButton radioZakazat;
		private System.Windows.Forms.TextBox textDovod;
		private System.Windows.Forms.Label labelZakazat;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Label labelDovod;
		private System.ComponentModel.Container components;
		public MainForm m_Form = null;
        /// <summary>
        /// 1 = prvy polrok (znamkyMenit1 a znamkyMenitDovod1)
        /// 2 = druhy polrok (znamkyMenit2 a znamkyMenitDovod2)
        /// </summary>
		public int m_polrok = 1;
		private string m_strMenit = null;
		private string m_strMenitDovod = null;
        private RadioButton radioIbaAdmin;
        private Label labelHlavicka;

		public frmZnamkyMoznoMenit(MainForm aForm, int polrok)
		{
			m_Form = aForm;
			m_polrok = polrok;
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			
			this.BackColor = AgendaDialog.FarbaDialogBackground;
			btnOK.BackColor = AgendaDialog.FarbaDialogButton;
			btnCancel.BackColor = AgendaDialog.FarbaDialogButton;

			// The setting key depends on polrok; any value other than 1 selects half-year 2.
			m_strMenit = polrok == 1 ? "znamkyMenit1" : "znamkyMenit2";

			String moznost = m_Form.m_DataManag.GetDBSetting(m_strMenit);
			// Any value other than "nie" or "admin", including an empty one, means editing is
			// allowed.
			if (moznost == "nie") radioZakazat.Checked = true;
            else if (moznost == "admin") radioIbaAdmin.Checked = true;
			else radioPovolit.Checked = true;

            if (!MainForm.m_reg2010cached) {
                radioIbaAdmin.Enabled = false;
            }

			m_strMenitDovod = polrok == 1 ? "znamkyMenitDovod1" : "znamkyMenitDovod2";

			textDovod.Text = m_Form.m_DataManag.GetDBSetting(m_strMenitDovod);

            // The designer text contains the "{polrok}" placeholder replaced here.
            labelHlavicka.Text = labelHlavicka.Text.Replace("{polrok}", polrok.ToString());
        }


		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
                // Unsubscribes the handlers attached in InitializeComponent.
                radioPovolit.CheckedChanged -= new System.EventHandler(this.radio_CheckedChanged);
                radioZakazat.CheckedChanged -= new System.EventHandler(this.radio_CheckedChanged);
                radioIbaAdmin.CheckedChanged -= new System.EventHandler(this.radio_CheckedChanged);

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
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmZnamkyMoznoMenit));
            this.labelHlavicka = new System.Windows.Forms.Label();
            this.radioPovolit = new System.Windows.Forms.RadioButton();
            this.radioZakazat = new System.Windows.Forms.RadioButton();
            this.textDovod = new System.Windows.Forms.TextBox();
            this.labelZakazat = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.labelDovod = new System.Windows.Forms.Label();
            this.radioIbaAdmin = new System.Windows.Forms.RadioButton();
            this.SuspendLayout();
            // 
            // labelHlavicka
            // 
            this.labelHlavicka.Location = new System.Drawing.Point(24, 16);
            this.labelHlavicka.Name = "labelHlavicka";
            this.labelHlavicka.Size = new System.Drawing.Size(392, 24);
            this.labelHlavicka.TabIndex = 0;
            this.labelHlavicka.Text = "Zadávanie známok a dochádzky do programu evbeRaAgenda v {polrok}. polroku";
            // 
            // radioPovolit
            // 
            this.radioPovolit.Location = new System.Drawing.Point(72, 40);
            this.radioPovolit.Name = "radioPovolit";
            this.radioPovolit.Size = new System.Drawing.Size(336, 24);
            this.radioPovolit.TabIndex = 1;
            this.radioPovolit.Text = "je povolené. Známky sa dajú meniť.";
            this.radioPovolit.CheckedChanged += new System.EventHandler(this.radio_CheckedChanged);
            // 
            // radioZakazat
            // 
            this.radioZakazat.Location = new System.Drawing.Point(72, 64);
            this.radioZakazat.Name = "radioZakazat";
            this.radioZakazat.Size = new System.Drawing.Size(336, 24);
            this.radioZakazat.TabIndex = 2;
            this.radioZakazat.Text = "je zakázané. Momentálne sa známky nedajú meniť.";
            this.radioZakazat.CheckedChanged += new System.EventHandler(this.radio_CheckedChanged);
            // 
            // textDovod
            // 
            this.textDovod.Location = new System.Drawing.Point(104, 160);
            this.textDovod.Name = "textDovod";
            this.textDovod.Size = new System.Drawing.Size(328, 20);
            this.textDovod.TabIndex = 5;
            this.textDovod.Text = "";
            // 
            // labelZakazat
            // 
            this.labelZakazat.Location = new System.Drawing.Point(24, 120);
            this.labelZakazat.Name = "labelZakazat";
            this.labelZakazat.Size = new System.Drawing.Size(416, 32);
            this.labelZakazat.TabIndex = 4;
            this.labelZakazat.Text = "Ak sa niekto pokúsi meniť alebo zadávať známky či dochádzku, bude upozornený, že " +
    "to momentálne nie je možné z uvedeného dôvodu.";
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Location = new System.Drawing.Point(272, 200);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 24);
            this.btnOK.TabIndex = 10;
            this.btnOK.Text = "&OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(360, 200);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 24);
            this.btnCancel.TabIndex = 12;
            this.btnCancel.Text = "&Zrušiť";
            // 
            // labelDovod
            // 
            this.labelDovod.Location = new System.Drawing.Point(24, 160);
            this.labelDovod.Name = "labelDovod";
            this.labelDovod.Size = new System.Drawing.Size(72, 23);
            this.labelDovod.TabIndex = 7;
            this.labelDovod.Text = "Dôvod:";
            // 
            // radioIbaAdmin
            // 
            this.radioIbaAdmin.Location = new System.Drawing.Point(72, 88);
            this.radioIbaAdmin.Name = "radioIbaAdmin";
            this.radioIbaAdmin.Size = new System.Drawing.Size(336, 24);
            this.radioIbaAdmin.TabIndex = 3;
            this.radioIbaAdmin.Text = "je zakázané všetkým okrem administrátora";
            this.radioIbaAdmin.CheckedChanged += new System.EventHandler(this.radio_CheckedChanged);
            // 
            // frmZnamkyMoznoMenit
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(448, 238);
            this.Controls.Add(this.radioIbaAdmin);
            this.Controls.Add(this.labelDovod);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.labelZakazat);
            this.Controls.Add(this.textDovod);
            this.Controls.Add(this.radioZakazat);
            this.Controls.Add(this.radioPovolit);
            this.Controls.Add(this.labelHlavicka);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(450, 260);
            this.Name = "frmZnamkyMoznoMenit";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Nastavenie možnosti zadávania známok a dochádzky";
            this.ResumeLayout(false);

		}
		#endregion

        /// <summary>
        /// The reason is only relevant when editing is restricted, so its controls are shown only
        /// then. Checking a radio in the constructor triggers this handler, which sets the initial
        /// visibility.
        /// </summary>
        private void radio_CheckedChanged(object sender, System.EventArgs e) {
            bool zakazane = radioZakazat.Checked || radioIbaAdmin.Checked;
            labelDovod.Visible = zakazane;
            labelZakazat.Visible = zakazane;
            textDovod.Visible = zakazane;
        }

		private void btnOK_Click(object sender, System.EventArgs e)
		{
            bool objasnenie = false;
            if (radioZakazat.Checked || radioIbaAdmin.Checked) {
                // The reason is saved only for a restriction; choosing "allowed" leaves the stored
                // reason as it was.
                m_Form.m_DataManag.SetDBSetting(m_strMenitDovod, textDovod.Text);
                objasnenie = true;
            }

		    String moznost = "ano";
			if (radioZakazat.Checked) moznost = "nie";
            else if (radioIbaAdmin.Checked) moznost = "admin";

			m_Form.m_DataManag.SetDBSetting(m_strMenit, moznost);

			// The dialog closes before the messages, so they appear over the main form.
			Close();

            if (objasnenie) {
                evberaMessageBox.Show(m_Form, "Odteraz ktokoľvek sa pokúsi zadávať známky za " + m_polrok + ". polrok, dostane presne také hlásenie, aké sa zobrazí v nasledujúcom okne.",
                    "evbeRa Agenda - Oznam");
                MessageZnamkyNemoznoMenit(m_Form, m_polrok);
            }
		}

        /// <summary>
        /// polrok sa zmeni na 1 alebo 2, ak nie je 1, ani 2.
        /// </summary>
        /// <param name="polrok"></param>
        public static int SkorektniPolrok(int polrok) {
            // Values other than 1 or 2 are replaced by a guess from the current month: February to
            // August gives 2, September to January gives 1. Example: 7 in March becomes 2.
            if (polrok != 1 && polrok != 2) {
                // odhadneme, ktory mohol absolutny polrok vstupne cislo polrok (napr. 1, alebo 7	
                int mesiac = DateTime.Now.Month;
                if ((mesiac > 1) && (mesiac < 9)) {
                    polrok = 2;
                } else {
                    polrok = 1;
                }
            }
            return polrok;
        }

		public static void MessageZnamkyNemoznoMenit(MainForm m_Form, int polrok)
		{
            polrok = SkorektniPolrok(polrok);

			// Reads the reason after correcting the half-year number, so it matches the key
			// written by the dialog.
			String s = m_Form.m_DataManag.GetDBSetting("znamkyMenitDovod" + polrok).Trim();

			String s1 = "Momentálne nie je možné meniť ani zadávať nové známky.";
			// The reason is added only when it is not blank after trimming.
			if (s != "") {
				s1 += "\n\nDôvod: "+s;
			}
            evberaMessageBox.Show(m_Form, s1, "evbeRa Agenda - Oznam", MessageBoxIcon.Hand);
		}

        public static void MessageZnamkyNemoznoMenitTriede(MainForm m_Form) {
            String s1 = "Momentálne nie je možné meniť ani zadávať nové známky vybranej triede.";
            evberaMessageBox.Show(m_Form, s1, "evbeRa Agenda - Oznam", MessageBoxIcon.Hand);
        }

        public static bool ZnamkyMoznoMenit(MainForm m_Form, int polrok) {
            return ZnamkyMoznoMenit(m_Form, "znamkyMenit" + frmZnamkyMoznoMenit.SkorektniPolrok(polrok));
        }

		public static bool ZnamkyMoznoMenit(MainForm m_Form, String dbsettingsKey)
		{
            String s = m_Form.m_DataManag.GetDBSetting(dbsettingsKey);
            // Users with the ALL right are blocked only by "nie". Other users are blocked by "nie"
            // and "admin", and a missing or empty setting allows editing.
            if (m_Form.m_UserRights.HasBasicRight(UserRights.RightTypes.ALL)) {
                return s != "nie";
            } else {
                return s != "nie" && s != "admin";
            }
		}
	}
}
