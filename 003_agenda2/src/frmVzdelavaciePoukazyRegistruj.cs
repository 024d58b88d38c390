/*
 * Builds and sends the school's educational-voucher report from the main form's dataset.
 * RegistrujSkolu creates this dialog and calls PrepareData, which refills the tables, gathers
 * three voucher lists, asks for the IČO, renders an RTF preview into infotext and returns the form
 * fields. It returns null when m_Form.m_UserConsole holds errors. The dialog is shown modally, the
 * data is rebuilt on OK and then posted with WebClient as multipart form data. The server's reply
 * decides whether the console errors or a print preview appear. The shared user console is the
 * error channel: any message in it disables OK and blocks the upload.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using MainTools;
using System.Net;
using System.Text;
using System.Diagnostics;

namespace agenda2
{
	public class frmVzdelavaciePoukazyRegistruj : System.Windows.Forms.Form
	{
		/// <summary>
		/// Main form that every method uses for its data manager, dataset, user console and current
		/// year.
		/// </summary>
		private MainForm m_Form;
		private System.Windows.Forms.RichTextBox infotext;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnOK;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components;
		private System.Windows.Forms.Button btnPoukazyVseob;
		private System.Windows.Forms.LinkLabel linkPomoc;

		public frmVzdelavaciePoukazyRegistruj(MainForm aForm)
		{
			m_Form = aForm;
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			
			// Colours are set after InitializeComponent so they replace the designer's default
			// colours.
			btnCancel.BackColor = AgendaDialog.FarbaDialogButton;
			btnOK.BackColor = AgendaDialog.FarbaDialogButton;
			this.BackColor =  AgendaDialog.FarbaDialogBackground;
			infotext.BackColor = AgendaDialog.FarbaDialogBackground;
			btnPoukazyVseob.BackColor = AgendaDialog.FarbaDialogButton;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				// Detaches the help-link handler that InitializeComponent attached, before the
				// components are disposed.
				linkPomoc.LinkClicked -= new LinkLabelLinkClickedEventHandler(linkPomoc_LinkClicked);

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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmVzdelavaciePoukazyRegistruj));
			this.infotext = new System.Windows.Forms.RichTextBox();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnOK = new System.Windows.Forms.Button();
			this.linkPomoc = new System.Windows.Forms.LinkLabel();
			this.btnPoukazyVseob = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// infotext
			// 
			this.infotext.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right;
			this.infotext.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.infotext.Location = new System.Drawing.Point(16, 16);
			this.infotext.Name = "infotext";
			this.infotext.ReadOnly = true;
			this.infotext.Size = new System.Drawing.Size(576, 312);
			this.infotext.TabIndex = 0;
			this.infotext.Text = "Odosielanie vzdelávacích poukazov";
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(520, 368);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(72, 23);
			this.btnCancel.TabIndex = 1;
			this.btnCancel.Text = "&Zrušiť";
			// 
			// btnOK
			// 
			this.btnOK.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOK.Location = new System.Drawing.Point(200, 368);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(312, 23);
			this.btnOK.TabIndex = 2;
			this.btnOK.Text = "&OK - chceme odoslať registráciu s týmito údajmi";
			// 
			// linkPomoc
			// 
			this.linkPomoc.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.linkPomoc.Location = new System.Drawing.Point(8, 368);
			this.linkPomoc.Name = "linkPomoc";
			this.linkPomoc.Size = new System.Drawing.Size(64, 23);
			this.linkPomoc.TabIndex = 3;
			this.linkPomoc.TabStop = true;
			this.linkPomoc.Text = "Pomoc?";
			this.linkPomoc.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.linkPomoc.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkPomoc_LinkClicked);
			// 
			// btnPoukazyVseob
			// 
			this.btnPoukazyVseob.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnPoukazyVseob.Location = new System.Drawing.Point(200, 336);
			this.btnPoukazyVseob.Name = "btnPoukazyVseob";
			this.btnPoukazyVseob.Size = new System.Drawing.Size(392, 23);
			this.btnPoukazyVseob.TabIndex = 4;
			this.btnPoukazyVseob.Text = "Nastaviť počet žiakov, ktorí nesplnili povinnosť minulý školský rok";
			this.btnPoukazyVseob.Click += new System.EventHandler(this.btnPoukazyVseob_Click);
			// 
			// frmVzdelavaciePoukazyRegistruj
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(608, 398);
			this.Controls.Add(this.btnPoukazyVseob);
			this.Controls.Add(this.linkPomoc);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.infotext);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(450, 230);
			this.Name = "frmVzdelavaciePoukazyRegistruj";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Registrácia školy pre Vzdelávacie poukazy";
			this.ResumeLayout(false);

		}
		#endregion


		/// <summary>
		/// Appends one RTF block: a 200-character dashed rule in tiny type (\fs7), then the class
		/// name in bold, or "žiadna" when the name is empty, then the bold pupil count and the
		/// given list. PadLeft pads the one-dash string on the left up to 200 dashes.
		/// </summary>
		private void PridajZoznam(StringBuilder zoznamZiakovRtf, string trieda, int pocetZiakovTriedy, string zoznam)
		{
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
		/// Returns the voucher numbers issued by this system, one per line ending in "\n", and
		/// their count through pocet. A stored number counts only when GenerCisloPoukazu
		/// regenerates exactly the same value for that pupil after trimming and upper-casing.
		/// Hand-typed numbers therefore drop out. With no matches the result is "" and pocet is 0.
		/// </summary>
		private string generateUploadVString(out int pocet)
		{
			m_Form.m_DataManag.FillSimple("Vseob");
			m_Form.m_DataManag.FillStudents();
			int pocetPoukazov = m_Form.GetDataSet().Student.Rows.Count;
			int pocetVygenerovanychPoukazov = 0;
			string zoznamPoukazov = "";
			Hashtable spracovani = new Hashtable();
			for(int i = 0; i < pocetPoukazov; i++)
			{
				MainDataSet.StudentRow student = m_Form.GetDataSet().Student[i];
				if (student["p_cisloVzdPoukazu"] != DBNull.Value)
				{
					// A StudentID seen in an earlier row is skipped, so the first row for each ID
					// decides and nobody is listed twice.
					if (!spracovani.ContainsKey(student.StudentID))
					{
						spracovani.Add(student.StudentID, true);
						string cisloVzdPoukazu = m_Form.m_DataManag.GenerCisloPoukazu(student);
						if (cisloVzdPoukazu == ((string) student["p_cisloVzdPoukazu"]).Trim().ToUpper())
						{
							pocetVygenerovanychPoukazov++;
							zoznamPoukazov += cisloVzdPoukazu + "\n";
						}
					}
				}
			}
			pocet = pocetVygenerovanychPoukazov;
			return zoznamPoukazov;
		}




		/// <summary>
		/// Returns the vouchers that pupils redeem at this school, one "number+type letter" line
		/// each, and their count through pocet. It clears the user console and then adds one
		/// message for each pupil whose claim has a missing or malformed number. Those messages
		/// later disable OK in PrepareData.
		/// </summary>
		private string generateUploadPString(out int pocet)
		{
			m_Form.m_DataManag.FillSimple("Vseob");
			m_Form.m_DataManag.FillStudents();
			m_Form.m_UserConsole.Clear();
			int pocetZiakov = m_Form.GetDataSet().Student.Rows.Count;
			int pocetSkutocnychPoukazov = 0;
			string zoznamPoukazov = "";
			Hashtable spracovani = new Hashtable();
			for(int i = 0; i < pocetZiakov; i++)
			{
				MainDataSet.StudentRow ziak = m_Form.GetDataSet().Student[i];
				if (ziak["bUplatnujePoukaz"] != DBNull.Value)
				{
					if ((bool) ziak["bUplatnujePoukaz"])
					{
						// Only pupils with bUplatnujePoukaz set to true are checked, and each
						// StudentID at most once.
						if (!spracovani.ContainsKey(ziak.StudentID))
						{
							spracovani.Add(ziak.StudentID, true);
							bool jePoukaz = true;
							if ((ziak["p_cisloVzdPoukazu"] == DBNull.Value) || (ziak["p_cisloVzdPoukazu"].ToString() == ""))
							{
								jePoukaz = false;
								m_Form.m_UserConsole.Add(m_Form.m_DataFormat.GetStudentNameFullZiak(ziak)+" nemá zadané číslo poukazu, napriek tomu, že si uplatňuje vzdelávací poukaz.");
							}
							string cisloPoukazu = "";
							if (jePoukaz)
							{
								cisloPoukazu = (string) ziak["p_cisloVzdPoukazu"];
								cisloPoukazu = cisloPoukazu.Trim().ToUpper();
								// The number must have at least 10 characters after trimming and
								// contain no apostrophe or inner space. A value of only spaces
								// passes the empty check above, becomes "" here and fails the
								// length check.
								if ((cisloPoukazu.Length < 10) || (cisloPoukazu.IndexOf("'") >= 0) || (cisloPoukazu.IndexOf(" ") >= 0))
								{
									jePoukaz = false;
									m_Form.m_UserConsole.Add(m_Form.m_DataFormat.GetStudentNameFullZiak(ziak)+" nemá správne zadané číslo poukazu, napriek tomu, že si uplatňuje vzdelávací poukaz.");
								}
							}
							string typZiaka = "";
							// Only the first character of p_TypUplatnuje is kept. For example "
							// ab12345678 " with type "xyz" yields the line "AB12345678x".
							if (ziak["p_TypUplatnuje"].ToString() != "")
							{
								typZiaka = ziak["p_TypUplatnuje"].ToString().Substring(0,1);
							}
							if (jePoukaz)
							{
								zoznamPoukazov += cisloPoukazu + typZiaka + "\n";
								pocetSkutocnychPoukazov++;
							}
						}
					}
				}
			}
			pocet = pocetSkutocnychPoukazov;
			return zoznamPoukazov;
		}




		/// <summary>
		/// Builds a "number;grade;birthdate;" line for each voucher that GenerCisloPoukazu
		/// reproduces, using the same matching and deduplication as generateUploadVString. The text
		/// is then zipped as stats.csv and encoded by StringWebZakoduj for sending as one form
		/// field.
		/// </summary>
		private string generateUploadVydaneDetailsString()
		{
			m_Form.m_DataManag.FillSimple("Vseob");
			m_Form.m_DataManag.FillStudents();
			StringBuilder zoznamPoukazov = new StringBuilder();
			Hashtable spracovani = new Hashtable();
			foreach(MainDataSet.StudentRow student in m_Form.GetDataSet().Student)
			{
				if (student["p_cisloVzdPoukazu"] != DBNull.Value)
				{
					if (!spracovani.ContainsKey(student.StudentID))
					{
						spracovani.Add(student.StudentID, true);
						string cisloVzdPoukazu = m_Form.m_DataManag.GenerCisloPoukazu(student);
						if (cisloVzdPoukazu == ((string) student["p_cisloVzdPoukazu"]).Trim().ToUpper())
						{
							// The grade stays -1 when the class row cannot be found or has no
							// p_rocnik. A null class row throws inside the try and the empty catch
							// keeps -1, so such a line reads "NUMBER;-1;;" when the birthdate is
							// also missing.
							int rocnik = -1;
							try { 
								MainDataSet.TriedaRow trieda = m_Form.GetDataSet().Trieda.FindByTriedaIDYearID(student.TriedaID, student.YearID); 
								if (!trieda.Isp_rocnikNull())
								{
									rocnik = trieda.p_rocnik; 
								}
							}
							catch { }
							string datum = "";
							try { 
								if (!student.Isp_datumNarodeniaNull())
								{
									// ToShortDateString follows the current culture, so the date
									// format depends on the machine's settings.
									datum = student.p_datumNarodenia.ToShortDateString(); 
								}
							}
							catch { }
							zoznamPoukazov.Append(cisloVzdPoukazu);
							zoznamPoukazov.Append(";");
							zoznamPoukazov.Append(rocnik);
							zoznamPoukazov.Append(";");
							zoznamPoukazov.Append(datum);
							zoznamPoukazov.Append(";");
							zoznamPoukazov.Append("\n");
						}
					}
				}
			}
			// The final false is passed to StringWebZakoduj as given; its effect depends on that
			// method.
			return DataManag.StringWebZakoduj(Tools.ZipString(zoznamPoukazov.ToString(), "stats.csv"), false);
		}




		/// <summary>
		/// Returns the form fields for upload, or null in two cases. If the IČO prompt is cancelled
		/// it returns null before the preview is rebuilt. If the user console holds errors it
		/// renders the preview, disables OK and then returns null. It runs at construction, after
		/// btnPoukazyVseob changes a value, and again after OK.
		/// </summary>
		public ArrayList PrepareData()
		{			
			m_Form.m_UserConsole.Clear();
			m_Form.m_DataManag.FillTrieda();
			
			string nazovSkoly = m_Form.m_DataManag.GetAskValue("Meno školy");
			string adresaSkoly = m_Form.m_DataManag.GetAskValue("Adresa školy");
			int pocetPrijatychPoukazov;
			int pocetVydanychPoukazov;
			// The three voucher lists are built before the IČO prompt, so they are computed even
			// when that prompt is cancelled.
			string zoznamVygenerovanychPoukazov = generateUploadVString(out pocetVydanychPoukazov);
			string zoznamSkutocnychPoukazov = generateUploadPString(out pocetPrijatychPoukazov);
			string zoznamVydanychPoukazovDetails = generateUploadVydaneDetailsString();
			int rok = m_Form.m_CurrentYear;
			// The key is built from the current year, for example 2006 gives "Poukazy nesplnili
			// 2005/2006".
			string pocetNesplnilo = m_Form.m_DataManag.GetAskValue("Poukazy nesplnili "+(rok-1)+"/" + rok);
			string ICO = Tools.ZadajteICO(this, m_Form); 
			if (ICO == null) 
				return null;

			StringBuilder infoTextRtf = new StringBuilder();
			// Opens the RTF document with code page 852 and a colour table whose entry 2 is red.
			// That colour is selected later with \cf2 to highlight the counts.
			infoTextRtf.Append("{\\rtf1\\cpg852");
			infoTextRtf.Append("{\\colortbl;\\red0\\green0\\blue0;\\red255\\green30\\blue25;}");
			infoTextRtf.Append("Pomocou tejto funkcie môžete odoslať údaje o vzdelávacích poukazoch svojmu zriaďovateľovi a vytlačiť protokol o prijatých a vydaných poukazoch. Je potrebné mať pripojenie na Internet a pokiaľ možno mať už vytlačené poukazy a zároveň zadané, ktorí žiaci si uplatňujú poukazy na Vašej škole. \\par ");
			infoTextRtf.Append("Skontrolujte prosím správnosť údajov. Ak sú údaje správne, môžete stlačiť tlačidlo {\\b OK}, ");
			infoTextRtf.Append("ak sú v údajoch chyby alebo sú nekompletné, stlačte tlačidlo {\\b Zrušiť} a môžete údaje upraviť. \\par ");
			infoTextRtf.Append("{\\b \\fs20 Nasledovné údaje sú pripravené na odoslanie na server vzdelávacích poukazov } \\par ");
			infoTextRtf.Append("\\par ");
			infoTextRtf.Append("{Meno školy: \\b ");
			infoTextRtf.Append(nazovSkoly);
			infoTextRtf.Append("} \\par ");
			infoTextRtf.Append("{Adresa školy: \\b ");
			infoTextRtf.Append(adresaSkoly);
			infoTextRtf.Append("} \\par ");
			infoTextRtf.Append("{IČO školy: \\b ");
			infoTextRtf.Append(ICO);
			infoTextRtf.Append("} \\par ");
			infoTextRtf.Append("\\par ");
			infoTextRtf.Append("{\\fs24 Počet vydaných vzdelávacích poukazov: ");
			infoTextRtf.Append("{\\b \\cf2 "+pocetVydanychPoukazov+"}");
			infoTextRtf.Append("} \\par \\par ");
			infoTextRtf.Append("{\\fs24 Počet prijatých vzdelávacích poukazov: ");
			infoTextRtf.Append("{\\b \\cf2 "+pocetPrijatychPoukazov+"}");
			infoTextRtf.Append("} \\par \\par ");

			// When neither list has any entry, the console message added here alone is enough to
			// block sending.
			if ((zoznamVygenerovanychPoukazov == "") && (zoznamSkutocnychPoukazov == ""))
			{
				m_Form.m_UserConsole.Add("Nemáte zadaný žiadny prijatý ani vydaný poukaz. Najprv v menu Nástroje/Vzdelávacie poukazy vygenerujte čísla žiakom a následne zadajte ktorí žiaci si uplatňujú poukazy.");
			}

			infoTextRtf.Append("{Počet žiakov, ktorí nenavštevovali dostatočný počet hodín záujmového vzdelávania minulý školský rok: \\b ");
			// Anything StrToInt cannot parse falls back to -1 and is shown as "nezadané" with a
			// console error. A stored value of -1 is treated the same way.
			if (Tools.StrToInt(pocetNesplnilo, -1) == -1)
			{
				infoTextRtf.Append("nezadané");
				m_Form.m_UserConsole.Add("Nemáte zadaný počet žiakov, ktorí v minulom roku neabsolvovali dostatočný počet hodín záujmového vzdelávania.");
			}
			else
				infoTextRtf.Append(pocetNesplnilo);
			infoTextRtf.Append("} \\par ");
			
			// aPopisNaPrve adds one blank paragraph before the first per-class line. aJeTamBug
			// records whether the mismatch note must be appended.
			bool aPopisNaPrve = false;
			bool aJeTamBug = false;

			StringBuilder buggyPoukazy = new StringBuilder();
			MainDataSet.TriedaRow[] triedy = m_Form.m_DataManag.GetTriedyZoznam(false);
			MainDataSet.StudentRow[] ziaci = null;
			foreach(MainDataSet.TriedaRow trieda in triedy)
			{
				if (trieda.YearID == m_Form.m_CurrentYear)
				{
					int pocetVydanychTriede = 0;
					int pocetVlastnychTriede = 0;
					int pocetBuggyTriede = 0;
					int pocetPrijatychTriede = 0;
					// Gets this class's pupils for its year, sorted by surname and then first
					// name.
					ziaci = (MainDataSet.StudentRow[]) m_Form.GetDataSet().Student.Select("TriedaID="+trieda.TriedaID+" AND YearID="+trieda.YearID, "p_priezvisko,p_meno");
					foreach(MainDataSet.StudentRow ziak in ziaci)
					{
						if (!ziak.Isp_cisloVzdPoukazuNull())
						{
							if (ziak.p_cisloVzdPoukazu.Trim() != "")
							{
								string skutocne = m_Form.m_DataManag.GenerCisloPoukazu(ziak);
								string skutocne2 = ziak.p_cisloVzdPoukazu.Trim().ToUpper();
								// Each stored number falls into one group: regenerated exactly
								// means issued, matching except for the last two characters means
								// a mismatch, and anything else counts as the school's own
								// numbering. For example "ABCDEFGH1207" against the generated
								// "ABCDEFGH1203" counts as a mismatch, and both endings are shown
								// in bold.
								if (skutocne2 == skutocne)
								{
									pocetVydanychTriede++;
								} else
								{
									// tu este musim otestovat, ci sa nenachadza buggy poukaz
									if ((skutocne2.Length > 10) && (skutocne.Length > 10) && (skutocne2.Substring(0, skutocne2.Length - 2) == skutocne.Substring(0, skutocne.Length - 2)))
									{
										// toto uz sa berie ako urcite buggy poukaz, co by sa nemalo stat
										pocetBuggyTriede++;
										buggyPoukazy.Append( "{\\b "+m_Form.m_DataFormat.GetStudentNameFullPlusTrieda(ziak)+"}, číslo vzd. poukazu: "+skutocne2.Substring(0, skutocne2.Length - 2) + "{\\b " + skutocne2.Substring(skutocne2.Length - 2) +  "} namiesto "+skutocne.Substring(0, skutocne.Length - 2)+"{\\b "+skutocne.Substring(skutocne.Length - 2)+"}\\par ");
									} else
									{
										pocetVlastnychTriede++;
									}
								}
							}
						}
						// Redeemed vouchers are counted separately from the number check, so one
						// pupil can count in both groups.
						if (!ziak.IsbUplatnujePoukazNull())
						{
							if (ziak.bUplatnujePoukaz)
							{
								pocetPrijatychTriede++;
							}
						}
					}
					// A class line appears only when at least one counter is non-zero, and it
					// lists only the non-zero counters.
					if ((pocetPrijatychTriede > 0) || (pocetVlastnychTriede > 0) || (pocetVydanychTriede > 0) || (pocetBuggyTriede > 0))
					{
						if (!aPopisNaPrve)
						{
							infoTextRtf.Append("\\par ");
							aPopisNaPrve = true;
						}
						infoTextRtf.Append("{Trieda: {\\b "+trieda["Meno"].ToString()+"}");
						if (pocetVydanychTriede > 0)
						{
							infoTextRtf.Append(", vydané: " + pocetVydanychTriede);
						}
						if (pocetVlastnychTriede > 0)
						{
							infoTextRtf.Append(", vlastné číslovanie: " + pocetVlastnychTriede);
						}
						if (pocetBuggyTriede > 0)
						{
							infoTextRtf.Append(", nesprávne číslo vzd. poukazu: " + pocetBuggyTriede + " *");
							aJeTamBug = true;
						}
						if (pocetPrijatychTriede > 0)
						{
							infoTextRtf.Append(", prijaté: " + pocetPrijatychTriede);
						}
						infoTextRtf.Append(" }\\par ");
					}
				}
			}

			int pocetPrijatychBezTriedy = 0;
			// Pupils of the current year with no class get a separate redeemed count, because the
			// class loop above never sees them.
			ziaci = (MainDataSet.StudentRow[]) m_Form.GetDataSet().Student.Select("TriedaID IS NULL AND YearID=" + m_Form.m_CurrentYear);
			foreach(MainDataSet.StudentRow ziak in ziaci)
			{
				if (!ziak.IsbUplatnujePoukazNull())
				{
					if (ziak.bUplatnujePoukaz)
					{
						pocetPrijatychBezTriedy++;
					}
				}
			}
			if (pocetPrijatychBezTriedy > 0)
			{
				if (!aPopisNaPrve)
				{
					infoTextRtf.Append("\\par ");
					aPopisNaPrve = true;
				}
				infoTextRtf.Append("{Tí, čo nepatria do žiadnej triedy: ");
				if (pocetPrijatychBezTriedy > 0)
				{
					infoTextRtf.Append("prijaté: " + pocetPrijatychBezTriedy);
				}
				infoTextRtf.Append(" }\\par ");
			}

			// The mismatch list is printed in small type (\fs14) after a footnote explaining the
			// starred counts.
			if (aJeTamBug)
			{
				infoTextRtf.Append("\\par * Číslo vzdelávacieho poukazu končí dvomi číslicami, ktoré by mali byť zhodné z katalógovým číslom žiaka. U niektorých žiakov to tak však nie je: \\par \\par ");
				infoTextRtf.Append("{\\fs14 ");
				infoTextRtf.Append(buggyPoukazy);
				infoTextRtf.Append("} ");
				infoTextRtf.Append("\\par Zrejme boli v databáze zmenené katalógové čísla žiakov po tom, ako boli vygenerované čísla vzdelávacích poukazov. Problém môžete vyriešiť buď tak, že zmeníte katalógové čísla žiakom na pôvodný stav, alebo pregenerujete čísla vzdelávacích poukazov v doktnutej triede (čo však znamená opätovne vzdelávacie poukazy vytlačiť, rozdať a zlikvidovať tie nesprávne).\\par ");
			}

			ArrayList zoznamPoli = new ArrayList();
			// Each field is an array of value, form field name, type and a trailing null, and it
			// is passed to TELVOTORTools.encodeFormData. The "fail" field is always sent empty.
			zoznamPoli.Add(new object[] { 
											"",
											"fail",
											TELVOTORTools.STRING,
											null
										});
			zoznamPoli.Add(new object[] { 
											ICO,
											"ico",
											TELVOTORTools.STRING,
											null
										});
			zoznamPoli.Add(new object[] { 
											nazovSkoly,
											"nazov",
											TELVOTORTools.STRING,
											null
										});
			zoznamPoli.Add(new object[] { 
											adresaSkoly,
											"adresa",
											TELVOTORTools.STRING,
											null
										});
			zoznamPoli.Add(new object[] { 
											"vp",
											"typ",
											TELVOTORTools.STRING,
											null
										});
			zoznamPoli.Add(new object[] { 
											zoznamVygenerovanychPoukazov,
											"vydane",
											TELVOTORTools.STRING,
											null
										});
			zoznamPoli.Add(new object[] { 
											pocetVydanychPoukazov.ToString(),
											"vydane_pocet",
											TELVOTORTools.STRING,
											null
										});
			zoznamPoli.Add(new object[] { 
											zoznamSkutocnychPoukazov,
											"prijate",
											TELVOTORTools.STRING,
											null
										});
			zoznamPoli.Add(new object[] { 
											"Odoslať údaje",
											"submit",
											TELVOTORTools.STRING,
											null
										});
			zoznamPoli.Add(new object[] { 
											zoznamVydanychPoukazovDetails,
											"vydane_details",
											TELVOTORTools.STRING,
											null
										});
			zoznamPoli.Add(new object[] { 
											pocetNesplnilo,
											"nesplnili2005",
											TELVOTORTools.STRING,
											null
										});

			// Backslashes in console messages become "/" so the RTF reader does not take them as
			// control words.
			if (m_Form.m_UserConsole.Count() != 0)
			{
				infoTextRtf.Append("\\par ");
				infoTextRtf.Append("{\\b Chyby, kvôli ktorým nemôže odosielanie pokračovať:}\\par ");
				for (int i = 0; i < m_Form.m_UserConsole.Count(); i++)
				{
					string line = m_Form.m_UserConsole.Get(i);
					infoTextRtf.Append(line.Replace("\\", "/"));
					infoTextRtf.Append("\\par ");
				}
			}
			// Closes the group opened by "{\rtf1" at the start of the document.
			infoTextRtf.Append("}");
			infotext.Rtf = Tools.StringToRtfString(infoTextRtf.ToString());
			// With errors present only Cancel stays usable, though the dialog remains open so
			// btnPoukazyVseob can still change the data.
			if (m_Form.m_UserConsole.Count() != 0)
			{
				btnOK.Enabled = false;
				return null;
			}
			btnOK.Enabled = true;
			return zoznamPoli;
		}




		/// <summary>
		/// Runs the whole registration and returns false if the dialog is not confirmed or the data
		/// has errors. It returns true once sending was attempted, even if the upload or a later
		/// step failed.
		/// </summary>
		public static bool RegistrujSkolu(agenda2.MainForm m_Form)
		{
			frmVzdelavaciePoukazyRegistruj frm = new frmVzdelavaciePoukazyRegistruj(m_Form);

			ArrayList zoznamDat = frm.PrepareData();								
			DialogResult modalny = frm.ShowDialog(m_Form);
			// PrepareData runs again after the dialog closes with OK, so the data sent reflects any edits
			// made while it was open, such as the count set through btnPoukazyVseob. A null result
			// here means the user console still holds errors or the IČO prompt was cancelled.
			if (modalny == DialogResult.OK)
				zoznamDat = frm.PrepareData();
			frm.Dispose();
			if (modalny != DialogResult.OK)
			{
				return false;
			}

			m_Form.BeginWaitCursor();
			try
			{
				// A null list after OK shows a notice and the user console, and nothing is sent.
				if (zoznamDat == null)
				{					
					evberaMessageBox.Show(m_Form, "Odoslanie štatistík nemôže prebehnúť, nakoľko sa vo Vaších dátach vyskytujú chyby. Prosím opravte ich a odošlite štatistiky znova.", "Zornet Agenda - Oznam");
					m_Form.m_UserConsole.Show();
					m_Form.EndWaitCursor();
					return false;
				}
					
					
				WebClient pripojenie = new WebClient();
				string boundary = TELVOTORTools.getBoundary();
				// Delimiter lines in a multipart body start with two hyphens before the boundary,
				// while the Content-Type header carries the bare boundary.
				string boundaryWBegin = "--" + boundary;
				pripojenie.Headers.Add("Content-Type", "multipart/form-data; charset=windows-1250; boundary=" + boundary);
				pripojenie.Headers.Add("Content-Lang", "sk");
				pripojenie.Headers.Add("Accept-Language","sk");
				// The target address includes the current year and is passed through
				// WebSluzby.Adresa before use.
				string cielovaAdresa = agenda2.WebSluzby.Adresa("http://vouchers.example/protokol"+m_Form.m_CurrentYear+".php");
				bool aBug = false;
				byte[] vysledok = null;
				byte[] odosli = TELVOTORTools.encodeFormData(boundaryWBegin, zoznamDat, TELVOTORTools.slovenskyEncoding);
				try
				{
					vysledok = pripojenie.UploadData(cielovaAdresa, "POST", odosli);
				}
				catch(Exception error)
				{
					Tools.EvidujCrash(error, "posielanie statistik");
					aBug = true;
				}

				// Vygenerovana strenka s vyslekom
				if (aBug)
				{
					TELVOTORTools.SaveData(m_Form, false);
					string fileName = Tools.GetTempDir()+"\\poukazy.html";
					Process.Start("iexplore", fileName);
				} else {
					// The reply is decoded with the same encoding used for the request.
					// FailStringToConsole reports whether it is an error page, and if so the
					// console is shown modally.
					string odpovedVStringu = TELVOTORTools.slovenskyEncoding.GetString(vysledok);
					bool isFail = PrintTELVOTOR.FailStringToConsole(m_Form, odpovedVStringu);
					if (isFail)
					{
						m_Form.EndWaitCursor();
						m_Form.m_UserConsole.ShowModally(null, false);
					} else {        
						m_Form.EndWaitCursor();
						// A successful reply is shown in the print dialog, and the send is
						// recorded only when a ZberInfo exists for this statistic.
						PrintTELVOTOR printForm = new PrintTELVOTOR(true);
						printForm.InitDataString(odpovedVStringu, TELVOTORTools.slovenskyEncoding, true);
						printForm.ShowDialog();
						MainTools.ZberInfo zberInfo = MainTools.ZberInfo.GetZberInfo(Const.ODOSLAT_STAT.VZDELAVACIE_POUKAZY);
						if (zberInfo != null)
						{
							zberInfo.SaveOdoslanie(m_Form);
						}
					}
				}
			}
			catch(Exception e)
			{
				Tools.EvidujCrash(e);
				evberaMessageBox.Show(m_Form, "Pri pripájaní sa na server vznikla chyba. Skontrolujte prosím Vaše pripojenie na internet a skúste znovu.\n\nAk tento počítač nemá žiadne pripojenie na internet, uložte štatistiky do súboru (Nástroje - Vzdelávacie poukazy - Uložiť štatistiky). Tento súbor potom odošlite z iného počítača, ktorý pripojenie na internet má.", "Zornet Agenda - Oznam");
			}
			// EndWaitCursor is also called in the branches above, so it may run more than once on
			// a path.
			m_Form.EndWaitCursor();
			return true;
		}

		private void linkPomoc_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			// Opens the help page with a fixed page id through Tools.UkazStrankuPomocSkolyOrg.
			Tools.UkazStrankuPomocSkolyOrg(1141);		
		}

		private void btnPoukazyVseob_Click(object sender, System.EventArgs e)
		{
			PoukazyVseob frm = new PoukazyVseob(m_Form);
			frm.ShowDialog(this);
			frm.Dispose();
			// Rebuilds the preview and the OK state from the value just edited; the returned list
			// is not kept here.
			PrepareData();
		}
	}
}
