/*
 * Builds and sends a school's culture-voucher registration from the agenda's student and teacher
 * tables. RegistrujSkolu drives the flow: it checks the address, creates the form and calls
 * PripravUdaje. That call filters people into eligible records or named reject lists, renders an
 * RTF preview and fills m_postValues with a signed set of fields. RegistrujSkolu then asks the
 * user about every non-empty reject list and shows the minority-language dialog, then the preview.
 * After OK it uploads the fields and stores the protocol number taken from the reply, falling back
 * to a browser post when the upload throws.
 */
namespace agenda2 {
	using System;
	using System.Drawing;
	using System.Collections;
	using System.ComponentModel;
	using System.Windows.Forms;
	using System.Data;

	/// <summary>
	/// Summary description for frmKulturnePoukazyRegistruj.
	/// </summary>
	public class frmKulturnePoukazyRegistruj : System.Windows.Forms.Form {
		/// <summary>
		/// Owning main window; every data table, setting and formatter used below is reached
		/// through it.
		/// </summary>
		private MainForm m_Form;
		private System.Windows.Forms.RichTextBox infotext;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnOK;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.LinkLabel linkPomoc;
		private System.Windows.Forms.LinkLabel linkFAQ;
		/// <summary>
		/// Fields built by the latest PripravUdaje run, each an object array of value, post name
		/// and type tag; RegistrujSkolu reads it after the dialog closes and appends more fields.
		/// </summary>
		private System.Collections.ArrayList m_postValues;
		/// <summary>
		/// Counts of accepted students and teachers, copied here at the end of each PripravUdaje
		/// run.
		/// </summary>
		public int m_pocetZiakov;
		public int m_pocetUcitelov;
		/// <summary>
		/// Reject lists, each a run of "name; " entries rebuilt empty at the start of every
		/// PripravUdaje run and turned into warnings by dovodZlychToString.
		/// </summary>
		public string m_zlyUcitelPracPomer;
		public string m_zlyUcitelMeno;
		public string m_zlyUcitelNepedagogicky;
		public string m_zlyUcitelPrerusenie;
		public string m_zlyUcitelNaMaterskej;
		public string m_zlyUcitelDatumNarodenia;
		public string m_zlyUcitelCiastocnyUvazokBezUvazku;
		public string m_zlyUcitelDohodaExterny;
		public string m_zlyUcitelMS;
		public string m_zlyZiakExterny;
		public string m_zlyZiakMeno;
		public string m_zlyZiakPracPomer;
		public string m_zlyZiakMS;
		public string m_zlyZiakVecerny;
		public string m_zlyZiakBezTriedy;
		public string m_zlyZiakTriedaPrazdna;
		public string m_zlyZiakProspechIny;
		public string m_zlyZiakPrerusenie;
		/// <summary>
		/// Post names whose values go into the signature, in this order; a name that is missing
		/// from the list is skipped, and fields not named here are not covered by it.
		/// </summary>
		private string[] m_postsToHash = new string[] {
															  "verzia",
															  "nazov",
															  "ico",
															  "ulica",
															  "psc",
															  "mesto",
															  "okres",
															  "telefon",
															  "email",
															  "data"
														  };
		private System.Windows.Forms.Button btnNastavitEmaily;

		public frmKulturnePoukazyRegistruj(MainForm aForm) {
			this.m_Form = aForm;

			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// Colours come from the shared dialog palette and must be set after
			// InitializeComponent has created the controls.
			this.btnCancel.BackColor = AgendaDialog.FarbaDialogButton;
			this.btnOK.BackColor = AgendaDialog.FarbaDialogButton;
			this.BackColor = AgendaDialog.FarbaDialogBackground;
			this.infotext.BackColor = AgendaDialog.FarbaDialogBackground;
			this.btnNastavitEmaily.BackColor = AgendaDialog.FarbaDialogButton;

			// The title set by InitializeComponent holds a "{rok}" placeholder, which is replaced
			// with the voucher year here.
			this.Text = Text.Replace("{rok}", MainForm.m_kulturnePoukazyRok.ToString());
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing ) {
			if( disposing )
			{
				// Unhooks the handlers attached in InitializeComponent before the base class
				// releases the controls.
				btnNastavitEmaily.Click -= new EventHandler(this.btnNastavitEmaily_Click);
				this.linkFAQ.LinkClicked -= new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkFAQ_LinkClicked);
				this.linkPomoc.LinkClicked -= new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkPomoc_LinkClicked);
				if (components != null) {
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
		private void InitializeComponent() {
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmKulturnePoukazyRegistruj));
			this.infotext = new System.Windows.Forms.RichTextBox();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnOK = new System.Windows.Forms.Button();
			this.linkPomoc = new System.Windows.Forms.LinkLabel();
			this.linkFAQ = new System.Windows.Forms.LinkLabel();
			this.btnNastavitEmaily = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// infotext
			// 
			this.infotext.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
			this.infotext.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.infotext.Location = new System.Drawing.Point(16, 16);
			this.infotext.Name = "infotext";
			this.infotext.ReadOnly = true;
			this.infotext.Size = new System.Drawing.Size(552, 432);
			this.infotext.TabIndex = 0;
			this.infotext.Text = "Odosielanie kultúrnych poukazov";
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(496, 488);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(72, 23);
			this.btnCancel.TabIndex = 1;
			this.btnCancel.Text = "&Zrušiť";
			// 
			// btnOK
			// 
			this.btnOK.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOK.Location = new System.Drawing.Point(216, 488);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(264, 23);
			this.btnOK.TabIndex = 2;
			this.btnOK.Text = "&OK - chceme odoslať registráciu s týmito údajmi";
			// 
			// linkPomoc
			// 
			this.linkPomoc.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
			this.linkPomoc.Location = new System.Drawing.Point(16, 464);
			this.linkPomoc.Name = "linkPomoc";
			this.linkPomoc.Size = new System.Drawing.Size(64, 16);
			this.linkPomoc.TabIndex = 3;
			this.linkPomoc.TabStop = true;
			this.linkPomoc.Text = "Pomoc?";
			this.linkPomoc.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.linkPomoc.Visible = false;
			this.linkPomoc.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkPomoc_LinkClicked);
			// 
			// linkFAQ
			// 
			this.linkFAQ.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
			this.linkFAQ.Location = new System.Drawing.Point(16, 488);
			this.linkFAQ.Name = "linkFAQ";
			this.linkFAQ.Size = new System.Drawing.Size(184, 16);
			this.linkFAQ.TabIndex = 4;
			this.linkFAQ.TabStop = true;
			this.linkFAQ.Text = "Najčastejšie otázky na internete";
			this.linkFAQ.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.linkFAQ.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkFAQ_LinkClicked);
			// 
			// btnNastavitEmaily
			// 
			this.btnNastavitEmaily.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.btnNastavitEmaily.Location = new System.Drawing.Point(216, 456);
			this.btnNastavitEmaily.Name = "btnNastavitEmaily";
			this.btnNastavitEmaily.Size = new System.Drawing.Size(352, 23);
			this.btnNastavitEmaily.TabIndex = 5;
			this.btnNastavitEmaily.Text = "Nastaviť kontaktné informácie...";
			this.btnNastavitEmaily.Click += new System.EventHandler(this.btnNastavitEmaily_Click);
			// 
			// frmKulturnePoukazyRegistruj
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(584, 518);
			this.Controls.Add(this.btnNastavitEmaily);
			this.Controls.Add(this.linkFAQ);
			this.Controls.Add(this.linkPomoc);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.infotext);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(450, 230);
			this.Name = "frmKulturnePoukazyRegistruj";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Registrácia školy pre Kultúrne poukazy {rok}";
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Appends one class block to the student RTF: a 200-dash rule in a tiny font, a header
		/// with the class name in bold (or "žiadna" when empty) and its count, then the already
		/// formatted name lines.
		/// </summary>
		private void PridajZoznam(System.Text.StringBuilder zoznamZiakovRtf, string trieda, int pocetZiakovTriedy, string zoznam) {
				zoznamZiakovRtf.Append("{\\fs7 ");
				zoznamZiakovRtf.Append("-".PadLeft(200, '-'));
				zoznamZiakovRtf.Append("\\par}Trieda: {\\b ");
				zoznamZiakovRtf.Append(trieda == "" ? "žiadna" : trieda);
				zoznamZiakovRtf.Append("}, počet žiakov: {\\b ");
				zoznamZiakovRtf.Append(pocetZiakovTriedy);
				zoznamZiakovRtf.Append("}\\par ");
				zoznamZiakovRtf.Append(zoznam);
		}

		/// <summary>
		/// Maps a date to a number from 1 to 9999, so the birth date is not sent as is; for
		/// DayOfYear 100 and Year 2000, 1300 + 34000 = 35300, 35300 % 9999 = 5303, plus 1 gives
		/// 5304.
		/// </summary>
		public int GetKPdatumHash(DateTime d) {
			int res = 1 + (d.DayOfYear * 13 + 17 * d.Year) % 9999;
			return res;
		}

		/// <summary>
		/// Gathers school data and filters students and teachers. Builds the preview and the post
		/// fields, signs them and enables OK only when both required e-mails are present. It is
		/// called again after contact details change, so it resets its lists and rebuilds
		/// everything each time.
		/// </summary>
		public void PripravUdaje() {
			bool chybaVUdajoch = false;

			System.Collections.ArrayList list = new ArrayList();
			// The verzia and typ fields come first; verzia is also the first value fed into the
			// signature.
			list.Add(new Object[] { "evbeRaAgenda " + MainTools.Tools.GetVersionNum(), "verzia", MainTools.TELVOTORTools.STRING });
			// typ poslaneho formulara: 1: samotna registracia 2: aktualizacia
			list.Add(new Object[] { "1", "typ", MainTools.TELVOTORTools.STRING });

			// Used for each accepted teacher to hash the formatted birth date.
			System.Security.Cryptography.MD5CryptoServiceProvider md5 = 
				new System.Security.Cryptography.MD5CryptoServiceProvider();

			// Loads the tables read below; these loads must run before any lookup into Student,
			// Trieda, Ucitel or Titul.
			m_Form.m_DataManag.FillStudentWithExtra();
			m_Form.m_DataManag.FillTrieda();
			m_Form.m_DataManag.FillUcitelia();
			m_Form.m_DataManag.FillSimple("Titul");

			string nazov = m_Form.m_DataManag.GetAskValue("Meno školy").Trim();
			string ico = m_Form.m_DataManag.GetAskValue("IČO Školy").Trim();
			string ulica = m_Form.m_DataManag.GetAskValue("Ulica").Trim();
			string mesto = m_Form.m_DataManag.GetAskValue("Miesto").Trim();
			string PSC = m_Form.m_DataManag.GetAskValue("PSC").Trim();
			string tel = m_Form.m_DataManag.GetAskValue("Telefón").Trim();
			string okres = m_Form.m_DataManag.GetAskValue("Okres").Trim();
			string druhSkoly = m_Form.m_DataManag.GetAskValue("Druh školy kód").Trim();
			// The extra true argument lets these optional e-mail values come back null, so each is
			// turned into an empty string before Trim.
			string emailRiaditel = m_Form.m_DataManag.GetAskValue("E-mail riaditeľ", true);
			emailRiaditel = emailRiaditel == null ? "" : emailRiaditel.Trim();
			string emailKP = m_Form.m_DataManag.GetAskValue("E-mail kultúrne poukazy", true);
			emailKP = emailKP == null ? "" : emailKP.Trim();
			string emailAdmin = m_Form.m_DataManag.GetAskValue("E-mail administrátor", true);
			emailAdmin = emailAdmin == null ? "" : emailAdmin.Trim();

			// Last year's culture protocol number; "?" is the marker this class stores when the
			// protocol number of a send is unknown, so it is treated as no number.
			string stareCisloProtokoluKP = m_Form.m_DataManag.GetDBSetting("CisloProtokoluKP" + (MainForm.m_kulturnePoukazyRok - 1)).Trim();
			if (stareCisloProtokoluKP == "?") {
				stareCisloProtokoluKP = "";
			}
			string cisloProtokoluVP = m_Form.m_DataManag.GetDBSetting("CisloProtokoluVP" + m_Form.m_CurrentYear).Trim();
			if (cisloProtokoluVP == "?") {
				cisloProtokoluVP = "";
			}

			// Okres is stored as a numeric ID and replaced with the district name when found; a
			// value that does not parse, or an ID with no row, is sent as stored.
			if (okres != "") {
				try {
					int id = int.Parse(okres);
					MainDataSet.OkresRow row = m_Form.GetDataSet().Okres.FindByOkresID(id);
					if (row != null) {
						okres = row["p_nazov"].ToString();
					}				
				} catch {
				}
			}
			// zoznamRtf holds the plain semicolon-separated records that are posted as "data"; the
			// other builders feed only the on-screen preview.
			int pocetZiakov = 0;
			int pocetUcitelov = 0;
			System.Text.StringBuilder zoznamZiakovRtf = new System.Text.StringBuilder();
			System.Text.StringBuilder zoznamUcitelovRtf = new System.Text.StringBuilder();
			System.Text.StringBuilder zoznamUcitelovCastRtf = new System.Text.StringBuilder();
			System.Text.StringBuilder zoznamRtf = new System.Text.StringBuilder();
			DateTime dtNow = DateTime.Now;

			// ziaci
			DataRow[] rows1 = m_Form.GetDataSet().Student.Select("", "TriedaID, p_priezvisko, p_meno");
			// Sentinel class name so the first accepted student starts a new group; no block is
			// flushed then, because the group builder is still null.
			string zoznamZiakoviPreTriedu_AktualnaTrieda = "Xxxxxx"; // nastav fake triedu, aby nepadala hned na zaciatku zoznam
			System.Text.StringBuilder zoznamZiakoviPreTriedu = null;
			int zoznamZiakoviPreTriedu_AktualnaTrieda_Pocet = 0;
			m_zlyZiakExterny = "";
			m_zlyZiakMeno = "";
			m_zlyZiakPracPomer = "";
			m_zlyZiakMS = "";
			m_zlyZiakVecerny = "";
			m_zlyZiakBezTriedy = "";
			m_zlyZiakTriedaPrazdna = "";
			m_zlyZiakProspechIny = "";
			m_zlyZiakPrerusenie = "";

			// Each student runs through a chain of checks; the first check that fails adds the
			// name to one reject list and skips the student, and only students that pass all of
			// them are counted and written.
			foreach (DataRow rsR in rows1) {
				MainDataSet.StudentRow rs = (MainDataSet.StudentRow) rsR;

				// ziak
				string priezvisko = rs["p_priezvisko"].ToString().Trim().Replace(";", "");
				string meno = rs["p_meno"].ToString().Trim().Replace(";", "");

				// External students are rejected before the name check; a student with both names
				// empty lands in no list and is silently skipped.
				if (!rs.IsbExternyNull() && rs.bExterny) {
					m_zlyZiakExterny += meno + " " + priezvisko + "; ";
				} else if (priezvisko == "" || meno == "") {
					if (priezvisko != "" || meno != "") {
						m_zlyZiakMeno += meno + " " + priezvisko + "; ";
					}
				} else {
					// When global study dates exist, a start after now or an end before now
					// rejects the student as not currently studying.
					MainDataSet.StudentGlobalRow rsg = m_Form.GetDataSet().StudentGlobal.FindByStudentIDKopia(rs.StudentID, rs.Kopia);
					if (rsg != null) {
						if (!rsg.Isp_zaciatok_studiaNull()) {
							if (rsg.p_zaciatok_studia.CompareTo(dtNow) > 0) {
								m_zlyZiakPracPomer += meno + " " + priezvisko + "; ";
								continue;
							}
						}
						if (!rsg.Isp_koniec_studiaNull()) {
							if (rsg.p_koniec_studia.CompareTo(dtNow) < 0) {
								m_zlyZiakPracPomer += meno + " " + priezvisko + "; ";
								continue;
							}
						}
					}
					MainDataSet.StudentExtraRow rse = m_Form.GetDataSet().StudentExtra.FindByStudentIDYearIDKopia(rs.StudentID, rs.YearID, rs.Kopia);
					// A break in study that is active now and meets the ZAPOCITAVAT parameter
					// rejects the student.
					AgendaIntervaly<AgendaIntervalPrerusenieStudia> studiumPrerusenia = AgendaIntervaly<AgendaIntervalPrerusenieStudia>.Init(rse, rsg);
					AgendaInterval<AgendaIntervalPrerusenieStudia> prerusenie = studiumPrerusenia.GetPravePrerusene(System.DateTime.Now);
					if (prerusenie != null && prerusenie.Data != null && prerusenie.Data.SplnaParameter(m_Form, PrerusenieParameter.ZAPOCITAVAT)) {
						m_zlyZiakPrerusenie += meno + " " + priezvisko + "; ";
						continue;
					}
					string nazovTriedy = "";
					int rocnik = -1;
					bool bOsemrocne = false;
					if (!rs.IsTriedaIDNull()) {
						int triedaId = rs.TriedaID;
						nazovTriedy = m_Form.m_DataFormat.GetTriedaName(triedaId).Trim();
						MainDataSet.TriedaRow rt = m_Form.GetDataSet().Trieda.FindByTriedaIDYearID(triedaId, m_Form.m_CurrentYear);
						if (rt != null) {
							if (!rt.Isp_typprospechNull()) {
								// Class types 4 and 19 send the student to the MŠ list before any
								// other class check.
								if (rt.p_typprospech == 4 || rt.p_typprospech == 19) {
									m_zlyZiakMS += meno + " " + priezvisko + "; ";
									continue;
								}
								if (rt.p_typprospech == (int) Typ_TriedaProspechu.VECERNE_STUDIUM) {
									// For evening-study classes the study form comes from the
									// student's extra row, else from the class; a non-empty form
									// not starting with "denn" rejects the student, while a
									// missing form lets them pass.
									string vecFormaVstupna = null;
									if (rse != null && !rse.Isp_formaNull()) {
										vecFormaVstupna = rse.p_forma.Trim();
									}
									if (vecFormaVstupna == null || vecFormaVstupna == "") {
										if (!rt.IsFormaNull()) {
											vecFormaVstupna = rt.Forma.Trim();
										}
									}
									if (vecFormaVstupna != null) {
										if (vecFormaVstupna != "" && !vecFormaVstupna.ToLower().StartsWith("denn")) {
											m_zlyZiakVecerny += meno + " " + priezvisko + "; ";
											continue;
										}
									}
								}
								if (rt.p_typprospech == (int) Typ_TriedaProspechu.INY) {
									m_zlyZiakProspechIny += meno + " " + priezvisko + "; ";
									continue;
								}
							}
							if (!rt.Isp_rocnikNull()) {
								rocnik = rt.p_rocnik;
							}
							if (!rt.Isp_osemrocnaNull() && rt.p_osemrocna > 0) {
								bOsemrocne = true;
							}
						}
					} else {
						// A student with no class ID is rejected; one whose class ID resolves to
						// an empty name is rejected just below.
						m_zlyZiakBezTriedy += meno + " " + priezvisko + "; ";
						continue;
					}
					if (nazovTriedy == "") {
						m_zlyZiakTriedaPrazdna += meno + " " + priezvisko + "; ";
						continue;
					}

					// The student's own non-zero year wins; otherwise an eight-year class adds 80,
					// so year 3 becomes 83; with no class row found the year stays -1.
					int ziakRocnik = rocnik;
					if (!rs.Isp_rocnikNull() && rs.p_rocnik != 0) {
						ziakRocnik = rs.p_rocnik;
					} else if (bOsemrocne) {
						ziakRocnik = 80 + ziakRocnik;
					}

					// datum narodenia
					int datumNarodeniaHash = 0;

					// Birth dates in the future give hash 0, as does a missing date.
					if (!rs.Isp_datumNarodeniaNull()) {
						DateTime noveDatum = rs.p_datumNarodenia;
						if (noveDatum.CompareTo(DateTime.Now) < 0) {
							datumNarodeniaHash = GetKPdatumHash(noveDatum);
						}
					}
		
					// Age reached in the voucher year: voucher year 2013 minus birth year 1998
					// gives 15; a missing birth date gives 0.
					int cenaZiak = 0;
					if (!rs.Isp_datumNarodeniaNull()) {
						cenaZiak = MainForm.m_kulturnePoukazyRok - rs.p_datumNarodenia.Year;
					}

					// pohlavie
					string pohlavie = "";
					if (!rs.Isp_pohlavieNull()) {
						// Code 1 is written as "m" and any other value as "z"; null leaves the
						// field empty.
						pohlavie = rs.p_pohlavie == 1 ? "m" : "z";
					}

					pocetZiakov++;

					// Rows are sorted by class ID but grouped by class name; when the name
					// changes, the finished group is flushed as an RTF block and a new builder
					// starts.
					if (zoznamZiakoviPreTriedu_AktualnaTrieda != nazovTriedy) {
						if (zoznamZiakoviPreTriedu != null) {
							PridajZoznam(zoznamZiakovRtf, zoznamZiakoviPreTriedu_AktualnaTrieda, zoznamZiakoviPreTriedu_AktualnaTrieda_Pocet, zoznamZiakoviPreTriedu.ToString());
							zoznamZiakoviPreTriedu = null;
						}
						zoznamZiakoviPreTriedu_AktualnaTrieda = nazovTriedy;
					}
					if (zoznamZiakoviPreTriedu == null) {
						zoznamZiakoviPreTriedu = new System.Text.StringBuilder();
						zoznamZiakoviPreTriedu_AktualnaTrieda_Pocet = 0;
					}
					zoznamZiakoviPreTriedu_AktualnaTrieda_Pocet++;

					zoznamZiakoviPreTriedu.Append(" ");
					zoznamZiakoviPreTriedu.Append(meno);
					zoznamZiakoviPreTriedu.Append(" ");
					zoznamZiakoviPreTriedu.Append(priezvisko);
					zoznamZiakoviPreTriedu.Append("\\par ");

					// Student record: surname;name;class;sex;age;year;date hash, ended by a
					// newline.
					zoznamRtf.Append(priezvisko);
					zoznamRtf.Append(';');
					zoznamRtf.Append(meno);
					zoznamRtf.Append(';');
					zoznamRtf.Append(nazovTriedy);
					zoznamRtf.Append(';');
					zoznamRtf.Append(pohlavie);
					zoznamRtf.Append(';');
					zoznamRtf.Append(cenaZiak.ToString());
					zoznamRtf.Append(';');
					zoznamRtf.Append(ziakRocnik);
					zoznamRtf.Append(';');
					zoznamRtf.Append(datumNarodeniaHash.ToString());
					zoznamRtf.Append("\n");
				}
			}
			// Flushes the last class group, which the loop itself never writes.
			if (zoznamZiakoviPreTriedu != null) {
				PridajZoznam(zoznamZiakovRtf, zoznamZiakoviPreTriedu_AktualnaTrieda, zoznamZiakoviPreTriedu_AktualnaTrieda_Pocet, zoznamZiakoviPreTriedu.ToString());
			}

			// ucitelia
			DataRow[] rows2 = m_Form.GetDataSet().Ucitel.Select("", "p_priezvisko, p_meno");
			m_zlyUcitelMeno = "";
			m_zlyUcitelPracPomer = "";
			m_zlyUcitelNepedagogicky = "";
			m_zlyUcitelPrerusenie = "";
			m_zlyUcitelCiastocnyUvazokBezUvazku = "";
			m_zlyUcitelNaMaterskej = "";
			m_zlyUcitelDatumNarodenia = "";
			m_zlyUcitelDohodaExterny = "";
			m_zlyUcitelMS = "";
			foreach (DataRow rsR in rows2) {
				MainDataSet.UcitelRow rs = (MainDataSet.UcitelRow) rsR;

				string priezvisko = rs["p_priezvisko"].ToString().Trim().Replace(";", "");
				string meno = rs["p_meno"].ToString().Trim().Replace(";", "");
				// The full name with titles is what the preview and the reject lists show.
				string menoTitul = m_Form.m_DataFormat.GetUcitelNameTitulyFull(rs);
				if (!rs.Isp_zamestnany_odNull()) {
					if (rs.p_zamestnany_od.CompareTo(dtNow) > 0) {
						m_zlyUcitelPracPomer += menoTitul+ "; ";
						continue;
					}
				}
				if (!rs.Isp_zamestnany_doNull()) {
					if (rs.p_zamestnany_do.CompareTo(dtNow) < 0) {
						m_zlyUcitelPracPomer += menoTitul + "; ";
						continue;
					}
				}
				if (!rs.Isp_prerusenieNull() && rs.p_prerusenie > 0) {
					m_zlyUcitelPrerusenie += menoTitul + "; ";
					continue;
				}
				if (!rs.IsTypZamestnancaNull()) {
					MainDataSet.ZamestnanecTypRow rztr = m_Form.GetDataSet().ZamestnanecTyp.FindByZamestnanecTypID(rs.TypZamestnanca);
					if (rztr != null && !rztr.Isp_nepedagogickyNull() && rztr.p_nepedagogicky > 0) {
						m_zlyUcitelNepedagogicky += menoTitul + "; ";
						continue;
					}
				}
				if (!rs.Isp_materskaNull() && rs.p_materska > 0) {
					m_zlyUcitelNaMaterskej += menoTitul + "; ";
					continue;
				}
				// A teacher with both names empty is skipped without being listed anywhere.
				if (priezvisko == "" || meno == "") {
					if (priezvisko != "" || meno != "") {
						m_zlyUcitelMeno += menoTitul + "; ";
					}
					continue;
				}
				// A birth date that is missing, before 1900-01-01, or after 1 January of the
				// current year minus 15 rejects the teacher; this guarantees the date read below
				// is set.
				if (rs.Isp_narodeny_datumNull() || rs.p_narodeny_datum.CompareTo(new DateTime(1900, 1, 1)) < 0 || rs.p_narodeny_datum.CompareTo(new System.DateTime(m_Form.m_CurrentYear - 15, 1, 1)) > 0) {
					m_zlyUcitelDatumNarodenia += menoTitul + "; ";
					continue;
				}
				if (!rs.Isp_ucitel_msNull() && rs.p_ucitel_ms > 0) {
					m_zlyUcitelMS += menoTitul + "; ";
					continue;
				}
				if (!rs.Isp_plny_uvazokNull()) {
					if (rs.p_plny_uvazok == (int) UcitelUvazok.NA_DOHODU || rs.p_plny_uvazok == (int) UcitelUvazok.EXTERNY) {
						m_zlyUcitelDohodaExterny += menoTitul + "; ";
						continue;
					}
				}

				DateTime datumNarodenia = rs.p_narodeny_datum;

				// je na plny uvazok?
				bool jePlnyUvazok = rs.Isp_plny_uvazokNull() || rs.p_plny_uvazok == (int) UcitelUvazok.NORMALNY;
				string uvazok = rs.Isp_uvazokNull() ? "" : MainTools.Tools.DoubleToStr(rs.p_uvazok, 2).Replace(",", ".");
				if (!jePlnyUvazok) {
					if (uvazok == "" || uvazok == "0") {
						m_zlyUcitelCiastocnyUvazokBezUvazku += menoTitul + "; ";
						continue;
					}
				}

				pocetUcitelov++;
				// Full-time and part-time teachers go into separate preview lists; the part-time
				// list is printed only when it is not empty.
				if (jePlnyUvazok) {
					zoznamUcitelovRtf.Append(" ");
					zoznamUcitelovRtf.Append(menoTitul);
					zoznamUcitelovRtf.Append("\\par ");
				} else {
					zoznamUcitelovCastRtf.Append(" ");
					zoznamUcitelovCastRtf.Append(menoTitul);
					zoznamUcitelovCastRtf.Append("\\par ");
				}


				// Teacher record: surname;name;UCITEL;title before;title after;date hash;P or
				// C;load, ended by a newline.
				zoznamRtf.Append(priezvisko);
				zoznamRtf.Append(';');
				zoznamRtf.Append(meno);
				zoznamRtf.Append(';');
				zoznamRtf.Append("UCITEL");

				string titul_pred = "";
				string titul_za = "";
				if (!rs.IsTitulID_predNull()) {
					MainDataSet.TitulRow rt = m_Form.GetDataSet().Titul.FindByTitulID(rs.TitulID_pred);
					if (rt != null) {
						titul_pred = rt["p_skratka"].ToString().Trim();
					}
				}
				if (!rs.IsTitulID_poNull()) {
					MainDataSet.TitulRow rt = m_Form.GetDataSet().Titul.FindByTitulID(rs.TitulID_po);
					if (rt != null) {
						// Spaces and commas are trimmed from the title written after the name.
						titul_za = rt["p_skratka"].ToString().Trim(' ', ',');
					}
				}
				zoznamRtf.Append(';');
				zoznamRtf.Append(titul_pred);
				zoznamRtf.Append(';');
				zoznamRtf.Append(titul_za);

				// The birth date in the "datum_db10" format, behind a fixed prefix, is MD5-hashed
				// and web-encoded, so the date itself is not posted.
				string tmp = DataProp.GetDatumPropertyValue(datumNarodenia, "datum_db10");
				byte[] rHash = md5.ComputeHash(System.Text.Encoding.UTF8.GetBytes("abc" + tmp));

				zoznamRtf.Append(';');
				string tmpWeb = DataManag.StringWebZakoduj(rHash, false);
				zoznamRtf.Append(tmpWeb);
				zoznamRtf.Append(';');
				zoznamRtf.Append(jePlnyUvazok ? "P" : "C");
				zoznamRtf.Append(';');
				zoznamRtf.Append(uvazok);
				zoznamRtf.Append("\n");
			}
			// All student and teacher records are posted as one "data" field, which is also the
			// last value the signature covers.
			list.Add(new Object[] { zoznamRtf.ToString(), "data", MainTools.TELVOTORTools.STRING });

			// naformatuj zoznam pre rtf
			System.Text.StringBuilder infoRtf = new System.Text.StringBuilder();
			// Colour table entry 2 is the red used with \cf2 for the counts and the missing e-mail
			// warning.
			infoRtf.Append(@"{\rtf1\cpg852");
			infoRtf.Append(@"{\colortbl;\red0\green0\blue0;\red255\green30\blue25;}");
			infoRtf.Append(@"{\b \fs20 Nasledovné údaje sú pripravené na odoslanie na server Ministerstva kultúry } \par ");
			infoRtf.Append(@"Skontrolujte prosím správnosť údajov. Ak sú údaje správne, môžete stlačiť tlačidlo {\b OK}, ");
			infoRtf.Append(@"ak sú v údajoch chyby alebo sú nekompletné, stlačte tlačidlo {\b Zrušiť} a môžete údaje upraviť. \par ");
			infoRtf.Append(@"Nárok na KP majú všetci pedagógovia, vychovávatelia a asistenti učiteľa zamestnaní na plný alebo skrátený pracovný úväzok. Sú to pedagogickí zamestnanci na pracovnú zmluvu (nie na dohodu, nie externisti). \par ");
			infoRtf.Append(@"Kontrolujte nielen počty, ale aj mená Vašich žiakov a učiteľov, pretože presne pre tieto nahlásené mená Vám systém pridelí kultúrne poukazy.\par \par ");
			infoRtf.Append(@"{\fs24 Počet žiakov: ");
			infoRtf.Append(@"{\b \cf2 " + pocetZiakov + "}");
			infoRtf.Append(@", počet učiteľov: {\b \cf2 " + pocetUcitelov + "}");
			infoRtf.Append(@", spolu: {\b \cf2 " + (pocetZiakov + pocetUcitelov) + "}");
			infoRtf.Append(@"} \par \par ");

			list.Add(new Object[] { pocetZiakov.ToString(), "pocet_ziakov", MainTools.TELVOTORTools.STRING });
			list.Add(new Object[] { pocetUcitelov.ToString(), "pocet_ucitelov", MainTools.TELVOTORTools.STRING });

			m_pocetZiakov = pocetZiakov;
			m_pocetUcitelov = pocetUcitelov;

			infoRtf.Append(@"{Meno školy: \b ");
			infoRtf.Append(nazov);
			infoRtf.Append("} \\par ");

			list.Add(new Object[] { nazov, "nazov", MainTools.TELVOTORTools.STRING });

			infoRtf.Append(@"{IČO školy: \b ");
			infoRtf.Append(ico);
			infoRtf.Append("} \\par ");

			list.Add(new Object[] { ico, "ico", MainTools.TELVOTORTools.STRING });

			infoRtf.Append(@"{Adresa školy: ");
			if (ulica != "") {
				infoRtf.Append(@"{\b " + ulica + "}, ");	
			}
			infoRtf.Append(@"{\b " + PSC + "} ");
			infoRtf.Append(@"{\b " + mesto + "}");
			infoRtf.Append(@" okres {\b " + okres + "}");
			infoRtf.Append("} \\par ");

			list.Add(new Object[] { ulica, "ulica", MainTools.TELVOTORTools.STRING });
			list.Add(new Object[] { PSC, "psc", MainTools.TELVOTORTools.STRING });
			list.Add(new Object[] { mesto, "mesto", MainTools.TELVOTORTools.STRING });
			list.Add(new Object[] { okres, "okres", MainTools.TELVOTORTools.STRING });

			infoRtf.Append(@"{Telefón: ");
			infoRtf.Append(@"{\b " + tel + "}");
			// The principal and voucher contact e-mails are required; if either is empty the
			// warning is shown and OK is disabled at the end. The admin e-mail is optional.
			bool bEmailChybaInfo = false;
			if (emailRiaditel != "") {
				infoRtf.Append(@", e-mail riaditeľstvo školy: {\b " + emailRiaditel + "}");
			} else {
				bEmailChybaInfo = true;
			}
			if (emailKP != "") {
				infoRtf.Append(@", kontaktný e-mail kultúrnych poukazov: {\b " + emailKP + "}");
			} else {
				bEmailChybaInfo = true;
			}
			if (emailAdmin != "") {
				infoRtf.Append(@", e-mail administrátora evbeRaAgendy: {\b " + emailAdmin + "}");
			}
			if (bEmailChybaInfo) {
				infoRtf.Append(@"\par {\cf2 Zatiaľ nie sú zadané kontaktné e-mailové informácie.}");
				chybaVUdajoch = true;
			}
			infoRtf.Append("} \\par ");

			list.Add(new Object[] { tel, "telefon", MainTools.TELVOTORTools.STRING });
			list.Add(new Object[] { emailRiaditel, "email_riaditel", MainTools.TELVOTORTools.STRING });
			list.Add(new Object[] { emailKP, "email_admin_kp", MainTools.TELVOTORTools.STRING });
			list.Add(new Object[] { emailAdmin, "email_admin_agenda", MainTools.TELVOTORTools.STRING });

			infoRtf.Append(@"{Druh školy: \b ");
			infoRtf.Append(druhSkoly);
			infoRtf.Append(@" " + FilterCombo.GetTextValue("DRUHSK", druhSkoly));
			infoRtf.Append("} \\par ");

			if (cisloProtokoluVP != "" || stareCisloProtokoluKP != "") {
				infoRtf.Append(@"{");
				if (cisloProtokoluVP != "") {
					infoRtf.Append(@"Kód protokolu vzdelávacích poukazov: {\b ");
					infoRtf.Append(cisloProtokoluVP);
					infoRtf.Append(@"}");	
				}
				if (stareCisloProtokoluKP != "") {
					if (cisloProtokoluVP != "") {
						infoRtf.Append(", ");
					}
					infoRtf.Append(@"Kód protokolu kultúrnych poukazov z minulého roku: {\b ");
					infoRtf.Append(stareCisloProtokoluKP);
					infoRtf.Append(@"}");
				}
				infoRtf.Append(@"} \par ");
			}

			list.Add(new Object[] { cisloProtokoluVP, "kod_vp", MainTools.TELVOTORTools.STRING });
			list.Add(new Object[] { stareCisloProtokoluKP, "kod_kp", MainTools.TELVOTORTools.STRING });
			list.Add(new Object[] { druhSkoly, "druh", MainTools.TELVOTORTools.STRING });

			infoRtf.Append(@"\par ");

			infoRtf.Append(@"{\b Zoznam žiakov našej školy, ktorí budú prihlásení na Kultúrne poukazy:}\par ");
			infoRtf.Append(zoznamZiakovRtf.ToString());

			infoRtf.Append(@"\par ");
			infoRtf.Append(@"{{\b Zoznam učiteľov} našej školy {\b na plný úväzok}, ktorí budú prihlásení na Kultúrne poukazy:} \par ");
			infoRtf.Append(zoznamUcitelovRtf.ToString());
			if (zoznamUcitelovCastRtf.Length > 0) {
				infoRtf.Append(@"\par ");
				infoRtf.Append(@"{{\b Zoznam učiteľov} našej školy {\b na čiastočný úväzok}, ktorí budú prihlásení na Kultúrne poukazy:} \par ");
				infoRtf.Append(zoznamUcitelovCastRtf.ToString());
			}

			infoRtf.Append(@"}");

			// The preview is rebuilt from scratch each time, so calling this method again replaces
			// the earlier text.
			infotext.Clear();
			infotext.Rtf = MainTools.Tools.StringToRtfString(infoRtf.ToString());

			System.IO.MemoryStream ms = new System.IO.MemoryStream();

			// kontrolny hash
			for (int fi = 0; fi < m_postsToHash.Length; fi++) {
				string s = m_postsToHash[fi];
				for (int i = 0; i < list.Count; i++) {
					if ((string) ((Object[]) list[i])[1] == s) {
						byte[] bb1 = System.Text.Encoding.UTF8.GetBytes(((Object[]) list[i])[0].ToString());
						ms.Write(bb1, 0, bb1.Length);
						break;
					}
				}
			}
			string tajnyKluc = "SIGNING_KEY_PLACEHOLDER";
			byte[] bb = System.Text.Encoding.ASCII.GetBytes(tajnyKluc);
			ms.Write(bb, 0, bb.Length);

			byte[] target = ms.ToArray();
			System.Security.Cryptography.SHA512Managed sha512 = new System.Security.Cryptography.SHA512Managed();
			byte[] rsha512 = sha512.ComputeHash(target);
			string tmpWeba = DataManag.StringWebZakoduj(rsha512, false);

			// The signature is added after hashing, so it is not part of its own input; fields
			// added later by RegistrujSkolu are not covered either.
			list.Add(new Object[] { tmpWeba, "podpis", MainTools.TELVOTORTools.STRING });

			m_postValues = list;

			// OK depends only on the e-mail check; rejected people do not disable it.
			if (chybaVUdajoch) {
				this.btnOK.Enabled = false;
			} else {
				this.btnOK.Enabled = true;
			}
		}

		/// <summary>
		/// Turns one reject list into a message. For "A B; C D; " the trailing "; " is cut, the
		/// split gives 2 names, and the message says 2 žiakov (or učiteľov), then the reason and "A
		/// B, C D". An empty list gives "".
		/// </summary>
		public static string dovodZlychToString(string ludia, bool ziak, string dovod) {
			if (ludia == "") {
				return "";
			}
			// Every entry ends in "; ", so dropping the last two characters leaves only separators
			// between names.
			ludia = ludia.Substring(0, ludia.Length - 2);
			string[] poleLudi = ludia.Split(new char[] { ';' });
			int ludiZle = poleLudi.Length;
			if (ludiZle == 0) {
				return "";
			}

			string zlaHlaska = "Nebude možné zaregistrovať " + ludiZle + " ";
			if (ziak) {
				if (ludiZle == 1) {
					zlaHlaska += "žiaka";

				} else {
					zlaHlaska += "žiakov";
				}
			} else {
				if (ludiZle == 1) {
					zlaHlaska += "učiteľa";
				} else {
					zlaHlaska += "učiteľov";
				}
			}
			zlaHlaska += ".\n";
			zlaHlaska += "\n";
			zlaHlaska += dovod;
			zlaHlaska += "\n";
			zlaHlaska += "\n";
			zlaHlaska += ludia.Replace(";", ",");
			zlaHlaska += "\n";
			zlaHlaska += "\n";

			return zlaHlaska;
		}

		/// <summary>
		/// Runs the whole registration and returns true once a send has been tried after OK, even
		/// if the server reported an error; it returns false on a failed address check, a
		/// preparation error, any warning not answered Yes, zero students, a cancelled minority
		/// dialog or a preview closed without OK.
		/// </summary>
		public static bool RegistrujSkolu(MainForm m_Form) {
			if (!m_Form.m_DataCheck.CheckAdresa(m_Form, true, true, true, true, true, true, true, true, true, true, false, false)) {
				return false;
			}

			frmKulturnePoukazyRegistruj frm1 = new frmKulturnePoukazyRegistruj(m_Form);
			try {
				// A throw while preparing data is logged and shown, and the form is disposed
				// before returning.
				frm1.PripravUdaje();
			} catch (Exception eR) {
				MainTools.Tools.EvidujCrash(eR);
				evberaMessageBox.Show(m_Form, "Pri príprave údajov nastala chyba.", "evbeRa Agenda - Chybové hlásenie");
				frm1.Dispose();
				return false;
			}
			// kontrola informacii
			System.Collections.ArrayList a = new System.Collections.ArrayList();
			// Each entry pairs a reject list with its reason and whether it is about students;
			// they are asked about in this order.
			a.Add(new string[] { frm1.m_zlyZiakExterny, "Žiaci, ktorých máte označených ako externých, nemôžu dostať kultúrny poukaz.", "ziak" });
			a.Add(new string[] { frm1.m_zlyZiakPracPomer, "Žiaci, ktorí majú ukončené alebo nezačaté štúdium, nemôžu dostať kultúrny poukaz.", "ziak" });
			a.Add(new string[] { frm1.m_zlyZiakMeno, "Žiaci, ktorí nemajú kompletne zadané meno, nemôžu dostať kultúrny poukaz.", "ziak" });
			a.Add(new string[] { frm1.m_zlyZiakMS, "Žiaci z materskej školy nemôžu dostať kultúrny poukaz.", "ziak" });
			a.Add(new string[] { frm1.m_zlyZiakVecerny, "Žiaci z nadstavbového večerného štúdia nemôžu dostať kultúrny poukaz.", "ziak" });
			a.Add(new string[] { frm1.m_zlyZiakProspechIny, "Žiaci z tried z typom prospechu \"Iný\" nemôžu dostať kultúrny poukaz.", "ziak" });
			a.Add(new string[] { frm1.m_zlyZiakBezTriedy, "Žiaci, ktorí nie sú priradení do triedy, nemôžu dostať kultúrny poukaz.", "ziak" });
			a.Add(new string[] { frm1.m_zlyZiakTriedaPrazdna, "Žiaci, ktorí sú priradení do triedy bez mena, nemôžu dostať kultúrny poukaz. Ak sú to žiaci z materskej školy, uveďte v karte triedy typ prospechu MŠ.", "ziak" });
			a.Add(new string[] { frm1.m_zlyZiakPrerusenie, "Žiaci, ktorí majú prerušené štúdium nemôžu dostať kultúrny poukaz.", "ziak" });
			a.Add(new string[] { frm1.m_zlyUcitelMeno, "Učitelia, ktorí nemajú kompletne zadané meno, nemôžu dostať kultúrny poukaz.", "ucitel" });
			a.Add(new string[] { frm1.m_zlyUcitelNepedagogicky, "Učitelia, ktorí sú označení ako nepedagogickí zamestnanci, nemôžu dostať kultúrny poukaz.", "ucitel" });
			a.Add(new string[] { frm1.m_zlyUcitelPracPomer, "Učitelia, ktorí majú ukončený alebo nezačatý pracovný pomer, nemôžu dostať kultúrny poukaz.", "ucitel" });
			a.Add(new string[] { frm1.m_zlyUcitelPrerusenie, "Učitelia, ktorí majú označené prerušenie pracovného pomeru, nemôžu dostať kultúrny poukaz.", "ucitel" });
			a.Add(new string[] { frm1.m_zlyUcitelNaMaterskej, "Učitelia, ktorí sú na materskej dovolenke, nemôžu dostať kultúrny poukaz.", "ucitel" });
			a.Add(new string[] { frm1.m_zlyUcitelDatumNarodenia, "Učitelia, ktorí nemajú zadaný dátum narodenia (alebo majú zadaný nesprávny dátum narodenia), nemôžu dostať kultúrny poukaz.", "ucitel" });
			a.Add(new string[] { frm1.m_zlyUcitelCiastocnyUvazokBezUvazku, "Učitelia, ktorí nemajú plný úväzok, musia mať zadaný počet hodín týždenného úväzku, aby mohli dostať kultúrny poukaz.", "ucitel" });
			a.Add(new string[] { frm1.m_zlyUcitelDohodaExterny, "Učitelia, ktorí sú zamestnaní iba na dohodu, alebo sú externými zamestnancami, nemôžu dostať kultúrny poukaz.", "ucitel"});
			a.Add(new string[] { frm1.m_zlyUcitelMS, "Učitelia, ktorí sú iba učiteľmi materskej školy, nemôžu dostať kultúrny poukaz.", "ucitel"});

			foreach (string[] zoznam in a) {
				string zlaHlaska = dovodZlychToString(zoznam[0], zoznam[2] == "ziak", zoznam[1]);
				if (zlaHlaska != "") {	
					zlaHlaska += "Má sa napriek tomu pokračovať v registrácii aj bez neho/nich?";
					DialogResult dlgyn = evberaMessageBox.Show(m_Form, zlaHlaska, "evbeRa Agenda - Oznam", 
						MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
					// No and Cancel both abort the registration; only Yes moves on to the next
					// list.
					if (dlgyn != DialogResult.Yes) {
						frm1.Dispose();
						return false;
					}
				}
			}

			int pocetZiakov = frm1.m_pocetZiakov;
			// The zero-student stop comes after the warnings, because the count is only known once
			// the filtering has run.
			if (pocetZiakov == 0) {
				evberaMessageBox.Show(m_Form, "Nemáte zadaných žiadnych žiakov. Najskôr zadajte žiakov a učiteľov, až potom sa môžete registrovať.", "evbeRa Agenda - Oznam", 
					MessageBoxIcon.Warning);
				frm1.Dispose();
				return false;
			}
			// The minority dialog gets the student count; only Cancel stops here, and its values
			// are read back from the database settings when posting.
			frmKulturnePoukazyMensiny frm2 = new frmKulturnePoukazyMensiny(m_Form, pocetZiakov);
			DialogResult dlg2 = frm2.ShowDialog(m_Form);
			frm2.Dispose();
			if (dlg2 == DialogResult.Cancel) {
				frm1.Dispose();
				return false;
			}



			DialogResult dlg = frm1.ShowDialog(m_Form);

			// The fields are taken before Dispose, so they stay usable after the form is gone.
			ArrayList postValues = frm1.m_postValues;
			frm1.Dispose();
			if (dlg == DialogResult.OK) {
				if (postValues != null) {
					string mensinaZiakov_SK = m_Form.m_DataManag.GetDBSetting("KP_mensina_SK");
					string mensinaZiakov_HU = m_Form.m_DataManag.GetDBSetting("KP_mensina_HU");
					string mensinaZiakov_Ina = m_Form.m_DataManag.GetDBSetting("KP_mensina_INA");

					// The minority settings are appended after the signature was made, so they are
					// not covered by it.
					postValues.Add(new object[] { mensinaZiakov_SK, "vyucovaci_jazyk_sk", MainTools.TELVOTORTools.STRING });
					postValues.Add(new object[] { mensinaZiakov_HU, "vyucovaci_jazyk_hu", MainTools.TELVOTORTools.STRING });
					postValues.Add(new object[] { mensinaZiakov_Ina, "vyucovaci_jazyk_iny", MainTools.TELVOTORTools.STRING });

					bool chybaPriPosielani = false;
					try {
						m_Form.BeginWaitCursor();

						// The debug flag picks the test address instead of the public one;
						// requests and replies are UTF-8.
						string s = MainTools.TELVOTORTools.UploadData(agenda2.WebSluzby.Adresa(MainForm.m_povolitKulturnePoukazyDebugAdresy ? 
							"http://devserver.example/kp13/protokol2013.php" : "https://www.kulturnepoukazy.sk/kp13/protokol2013.php"), postValues,
							System.Text.Encoding.UTF8, System.Text.Encoding.UTF8);

						m_Form.EndWaitCursor();

						// A reply recognised as a failure is shown in the user console and no
						// protocol number is stored.
						bool bFail = PrintTELVOTOR.FailStringToConsole(m_Form, s);
						if (bFail) {
							m_Form.m_UserConsole.ShowModally((string) null, false);
						} else {
							string cisloProtokolu = m_Form.m_DataManag.GetDBSetting("CisloProtokoluKP" + MainForm.m_kulturnePoukazyRok).Trim();
							// The new protocol number sits between the CPS and CPE markers. It is
							// appended with a comma to an existing number under 100 characters, or
							// replaces it otherwise; without markers "?" is stored.
							int p1 = s.IndexOf("<!-- CPS -->");
							int p2 = s.IndexOf("<!-- CPE -->");
							if (p1 != -1 && p2 != -1) {
								p1 += "<!-- CPS -->".Length;
								string cisloProtokoluNove = s.Substring(p1, p2 - p1);
								if (cisloProtokolu != "" && cisloProtokolu.Length < 100) {
									m_Form.m_DataManag.SetDBSetting("CisloProtokoluKP" + MainForm.m_kulturnePoukazyRok, cisloProtokolu + "," + cisloProtokoluNove);
								} else {
									m_Form.m_DataManag.SetDBSetting("CisloProtokoluKP" + MainForm.m_kulturnePoukazyRok, cisloProtokoluNove);
								}
							} else {
								m_Form.m_DataManag.SetDBSetting("CisloProtokoluKP" + MainForm.m_kulturnePoukazyRok, "?");
							}

							// The reply is shown as a printable protocol, and the closing question
							// reminds the user to print and send it.
							PrintTELVOTOR frm = new PrintTELVOTOR(true);
							frm.m_hlaskaOTlaceniOtazka = @"Skontrolujte prosím, či sa podarilo protokol vytlačiť. " + 
								"\n\nProtokol je potrebné 2-krát vytlačiť. Jednu kópiu opečiatkujte pečiatkou školy, podpíšte (štatutárny zástupca školy) a zašlite poštou " +
								@"najneskôr do 20.12." + m_Form.m_CurrentYear + " na Ministerstvo kultúry SR, odbor projektového riadenia, Nám. SNP č. 33, 813 31 Bratislava. Na obálku pripíšte heslo KULTÚRNE POUKAZY - 8.1." +
								"\n\nDruhú kópiu si uchovajte na škole. Dôležité je najmä uchovať si číslo protokolu." +
								"\n\nNaozaj zavrieť toto okno?";
							frm.InitDataString(s, System.Text.Encoding.UTF8, true);
							frm.ShowDialog();
						}
					} catch (Exception errP) {
						// The wait cursor is restored here too, since the exception may skip the
						// call after the upload.
						m_Form.EndWaitCursor();
						MainTools.Tools.EvidujCrash(errP, "Posielanie kulturnych poukazov");
						evberaMessageBox.Show(m_Form, "Informácie sa nepodarilo odoslať. Stlačte OK, aby sa vyskúšal druhý spôsob odosielania...",
							"evbeRa Agenda - Oznam", MessageBoxButtons.OK, MessageBoxIcon.Warning);
						chybaPriPosielani = true;
					}
					// The fallback posts the same fields through the browser; the protocol number
					// is first set to "?", because its value cannot be read back this way.
					if (chybaPriPosielani) {
						try {
							m_Form.m_DataManag.SetDBSetting("CisloProtokoluKP" + MainForm.m_kulturnePoukazyRok, "?");
							MainTools.Tools.PosliExplorerom(agenda2.WebSluzby.Adresa(MainForm.m_povolitKulturnePoukazyDebugAdresy ? 
								"http://devserver.example/kp13/protokol2013.php" : "https://www.kulturnepoukazy.sk/kp13/protokol2013.php"), postValues,
								true, false, System.Text.Encoding.UTF8, "Registrácia školy do systému kultúrnych poukazov");
						} catch (Exception errS) {
							MainTools.Tools.EvidujCrash(errS, "posielanie explorerom");
						}
					}
					return true;

				}
			}

			return false;
		}

		private void linkPomoc_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e) {
			// Both links open the same help page, number 680.
			MainTools.Tools.UkazStrankuPomocSkolyOrg(680);
		}

		private void linkFAQ_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e) {
			MainTools.Tools.UkazStrankuPomocSkolyOrg(680);
		}

		/// <summary>
		/// After the contact dialog closes, the data is prepared again so the new e-mails reach the
		/// preview, the signature and the OK button state.
		/// </summary>
		private void btnNastavitEmaily_Click(object sender, EventArgs e) {
			frmKulturnePoukazyKontakt frm = new frmKulturnePoukazyKontakt(m_Form);
			frm.ShowDialog();
			frm.Dispose();
			this.PripravUdaje();
		}
	}
}
