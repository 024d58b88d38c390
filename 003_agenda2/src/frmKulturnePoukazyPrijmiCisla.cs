/*
 * Shows, and on confirmation stores, culture-voucher numbers received as one encoded text block
 * for the school's students and teachers. InitData first decodes the block with Precitaj, splits
 * it into semicolon-separated records and matches each record by name (and class for students)
 * against the database rows loaded through the main form. It then writes an RTF report of matched
 * and unmatched people into the read-only text box. The two hashtables filled there, keyed by
 * database ID, are what btnOK_Click later copies into the teacher and student-extra rows before
 * saving. InitData must therefore run before the dialog is shown.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections;
using System.Data;
using System.ComponentModel;
using System.Security.Cryptography;
using System.Text;
using System.IO;

namespace agenda2
{
	/// <summary>
	/// Formular pre prijatie cisel kulturnych poukazov
	/// </summary>
	public class frmKulturnePoukazyPrijmiCisla : System.Windows.Forms.Form
	{

		/// <summary>
		/// Read-only box that receives the RTF report built by InitData.
		/// </summary>
		private RichTextBox infotext;

		private Button btnOK;
		private Button btnCancel;
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Filled by InitData: database ID mapped to the voucher string to store, one map for
		/// students and one for teachers; btnOK_Click writes exactly these entries.
		/// </summary>
		private Hashtable nacitatZiakov, nacitatUcitelov;
		/// <summary>
		/// Counts of file records with no matching database row, set by InitData and used by
		/// btnOK_Click to decide whether to ask before saving.
		/// </summary>
		private int nNenasielStudentov, nNenasielUcitelov;

		/// <summary>
		/// Owner form that gives access to the dataset, the data manager, the name formatter and
		/// the current year.
		/// </summary>
		private MainForm m_Form = null;

		public frmKulturnePoukazyPrijmiCisla(MainForm aForm)
		{
			m_Form = aForm;

			InitializeComponent();
			
            // Colours are applied after InitializeComponent, because the controls do not exist
            // before it runs.
            btnCancel.BackColor = AgendaDialog.FarbaDialogButton;
            btnOK.BackColor = AgendaDialog.FarbaDialogButton;

            this.BackColor = AgendaDialog.FarbaDialogBackground;
            infotext.BackColor = AgendaDialog.FarbaDialogBackground;

		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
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
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmKulturnePoukazyPrijmiCisla));
            this.infotext = new System.Windows.Forms.RichTextBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // infotext
            // 
            this.infotext.Anchor = ((System.Windows.Forms.AnchorStyles) (((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right))));
            this.infotext.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.infotext.Location = new System.Drawing.Point(16, 16);
            this.infotext.Name = "infotext";
            this.infotext.ReadOnly = true;
            this.infotext.Size = new System.Drawing.Size(544, 336);
            this.infotext.TabIndex = 1;
            this.infotext.Text = "Prijímanie čísel kultúrnych poukazov";
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Location = new System.Drawing.Point(224, 360);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(240, 23);
            this.btnOK.TabIndex = 4;
            this.btnOK.Text = "&OK, načítať čísla kultúrnych poukazov";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(480, 360);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "&Zrušiť";
            // 
            // frmKulturnePoukazyPrijmiCisla
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(576, 390);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.infotext);
            this.Icon = ((System.Drawing.Icon) (resources.GetObject("$this.Icon")));
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(584, 424);
            this.Name = "frmKulturnePoukazyPrijmiCisla";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Prevzatie čísel kultúrnych poukazov";
            this.ResumeLayout(false);
        }
		#endregion

		/// <summary>
		/// Turns the encoded input into text by trying each key in order with Triple DES in ECB
		/// mode. The loop stops after the first key whose pass finishes without an exception; if
		/// every key throws, the empty string is returned.
		/// </summary>
		private string Precitaj(string str)
		{
			byte[] bufIn = DataManag.StringWebOdkodujBytes(str.ToUpper());

			string[] keys = { "KEY_PLACEHOLDER_1", "KEY_PLACEHOLDER_2",
								"KEY_PLACEHOLDER_3", "KEY_PLACEHOLDER_4" };

			string strOut = "";

			for(int ikey = 0; ikey < keys.Length; ++ikey)
			{
				string key = keys[ikey];

				try
				{
					// A new stream and decryptor are made for each key, so a failed attempt leaves
					// nothing behind for the next one.
					MemoryStream stIn = new MemoryStream(bufIn);  
					// The output buffer is three times the input length, which also caps how many
					// bytes are read.
					byte[] bufOut = new byte[bufIn.Length * 3];

					byte[] key1 = System.Text.Encoding.ASCII.GetBytes(key);
					byte[] IV = DataManag.StringWebOdkodujBytes("cdcca85d51569f2b".ToUpper());

					// Create a new TripleDESCryptoServiceProvider.
					TripleDESCryptoServiceProvider TDESalg = new TripleDESCryptoServiceProvider();

					TDESalg.Mode = CipherMode.ECB;

					// Create a CryptoStream using the MemoryStream 
					CryptoStream csIn = new CryptoStream(stIn, TDESalg.CreateDecryptor(key1, IV), CryptoStreamMode.Read);

					int iOut = 0;
					int iSequence = 0;

					// Reading stops at the end of the stream, when the buffer is full, or after a
					// run of more than eight '*' bytes.
					while(iOut < bufOut.Length)
					{
						int cIn = csIn.ReadByte();

						if(cIn == -1)
							break;

						bufOut[iOut] = (byte)cIn;

						if(bufOut[iOut] == '*')
							iSequence++;
						else
							iSequence = 0;

						iOut++;

						// On the ninth '*' in a row the whole run is dropped: for "AB" followed by
						// nine '*', iOut reaches 11 and iSequence is 9, so the text kept is the
						// first 2 bytes, "AB".
						if(iSequence > 8)
						{
							iOut -= iSequence;
							break;
						}

					}

					strOut = System.Text.Encoding.UTF8.GetString(bufOut, 0, iOut);
				}
				catch
				{
					continue;
				}

				break;
			}

			return strOut;
		}

		/// <summary>
		/// Parses the decoded list, matches it against the database and builds the report; the maps
		/// and counters it fills are what the OK button later uses.
		/// </summary>
		public void InitData(string zoznam)
		{
			zoznam = Precitaj(zoznam);

			nacitatZiakov = new Hashtable();
			nacitatUcitelov = new Hashtable();

			// Splitting on both '\n' and '\r' leaves empty pieces between CR LF pairs; the length
			// check below skips them.
			string [] riadky = zoznam.Split(new char[] {'\n','\r'});

			ArrayList ar = new ArrayList();

			int nZiakov = 0;
			int nUcitelov = 0;

			for(int i = 0; i < riadky.Length; ++i) 
			{
				string riadok = riadky[i].Trim();

				// Lines shorter than 5 characters or with fewer than 7 fields are ignored, so they
				// count neither as students nor as teachers.
				if(riadok.Length < 5)
					continue;

				string[] polia = riadok.Split(new char[] {';'});

				if(polia.Length < 7)
					continue;

				ar.Add(polia);

				// The third field holds either the exact word UCITEL, marking a teacher, or a
				// class name; any other value counts as a student.
				if(polia[2] == "UCITEL")
					++nUcitelov;
				else
					++nZiakov;
			}

			ar.Sort(new RiadokCmp());

			StringBuilder str = new StringBuilder();

			// RTF header: colour table entry 2 is the red used by every \cf2 below, because entry
			// 0 is the empty default before the first semicolon.
			str.Append(@"{\rtf1\cpg852");
			str.Append(@"{\colortbl;\red0\green0\blue0;\red255\green30\blue25;}");

			if(nZiakov == 0 && nUcitelov == 0)
			{
				str.Append("Zo systému kultúrnych poukazov ste neprevzali žiadne informácie. \\par ");
			}
			else
			{
				str.Append("Zo systému kultúrnych poukazov ste prevzali tieto informácie: \\par \\par ");
				str.Append(@"{\fs24 Počet žiakov: ");
				str.Append(@"{\b \cf2 " + nZiakov + "}");
				str.Append(@", počet učiteľov: {\b \cf2 " + nUcitelov + "}");
				str.Append(@", spolu: {\b \cf2 " + (nZiakov + nUcitelov) + "}");
				str.Append("} \\par \\par ");

				// Loads student, teacher and class data so the dataset tables read below are
				// filled.
				m_Form.m_DataManag.FillStudentWithExtra();
				m_Form.m_DataManag.FillUcitelia();
				m_Form.m_DataManag.FillTrieda();

				Hashtable ht = new Hashtable();
				Hashtable nenasliTrieda = new Hashtable();
				// Despite its name, nenasliTrieda is the set of known class names (lowercased)
				// plus "", so a record with an empty class field is still searched for and can
				// match a student who has no class.
				nenasliTrieda.Add("", "");

				foreach(MainDataSet.TriedaRow tr in m_Form.GetDataSet().Trieda)
				{
					string tm = tr["Meno"].ToString().Trim().ToLower();
					ht.Add(tr.TriedaID, tm);
					if(!nenasliTrieda.ContainsKey(tm))
						nenasliTrieda.Add(tm, tr["Meno"].ToString());
				}

				Hashtable nenasliTriedy = new Hashtable();

				int nRiadky = ar.Count;

				ArrayList mounUc = new ArrayList();

				foreach(MainDataSet.UcitelRow ur in m_Form.GetDataSet().Ucitel)
				{
					object [] x = new object[3];
					x[0] = ur.UcitelID;
					x[1] = ur["p_priezvisko"].ToString().Trim().ToLower();
					x[2] = ur["p_meno"].ToString().Trim().ToLower();
					mounUc.Add(x);
				}

				// One flag per database teacher; a row matched once is skipped afterwards, so two
				// identical names in the file take two different rows and no ID is added to the
				// map twice.
				bool[] bDoplneneUcitelia = new bool[mounUc.Count];
				for(int i = 0; i < bDoplneneUcitelia.Length; ++i)
					bDoplneneUcitelia[i] = false;

				ArrayList mounSt = new ArrayList();

				foreach(MainDataSet.StudentRow sr in m_Form.GetDataSet().Student)
				{
					object [] x = new object[4];
					x[0] = sr.StudentID;
					x[1] = sr["p_priezvisko"].ToString().Trim().ToLower();
					x[2] = sr["p_meno"].ToString().Trim().ToLower();
					// Students without a class, or whose class ID is not in the Trieda table, get
					// "" as class name, so only records with an empty class field can match them.
					if(sr.IsTriedaIDNull() || !ht.ContainsKey(sr.TriedaID))
						x[3] = "";
					else
						x[3] = (string)ht[sr.TriedaID];
					mounSt.Add(x);
				}

				bool[] bDoplneniStudenti = new bool[mounSt.Count];
				for(int i = 0; i < bDoplneniStudenti.Length; ++i)
					bDoplneniStudenti[i] = false;

				nNenasielUcitelov = 0;
				nNenasielStudentov = 0;

				StringBuilder str2_2 = new StringBuilder();
				StringBuilder str3_3 = new StringBuilder();

				for(int i = 0; i < nRiadky; ++i)
				{
					string [] polia = (string [])ar[i];
					string Meno = polia[0];
					string Priezvisko = polia[1];
					string Trieda = polia[2];
					// Only fields 3 to 6 are kept with the name; any fields after the seventh are
					// dropped from the stored string.
					string zvysk = polia[3] + ";" + polia[4] + ";" + polia[5] + ";" + polia[6];

					string s_Meno = Meno.Trim().ToLower();
					string s_Priezvisko = Priezvisko.Trim().ToLower();
					string s_Trieda = Trieda.Trim().ToLower();

					if(Trieda == "UCITEL")
					{
						/// ucitel
						bool bNasiel = false;
						for(int j = 0; j < mounUc.Count; ++j)
						{
							if(bDoplneneUcitelia[j]) 
								continue;

							object [] x = (object [])mounUc[j];

							// The record's first field is compared with the stored surname column
							// and its second field with the first-name column, both trimmed and
							// lowercased.
							if((string)x[1] != s_Meno)
								continue;
							if((string)x[2] != s_Priezvisko)
								continue;

							bDoplneneUcitelia[j] = true;
							bNasiel = true;

							nacitatUcitelov.Add((int)x[0], Meno + ";" + Priezvisko + ";" + zvysk);

							break;
						}

						if(!bNasiel)
						{
							if(nNenasielUcitelov > 0)
								str2_2.Append(", ");
							str2_2.Append(Priezvisko + " " + Meno);
							++nNenasielUcitelov;
						}
					}
					else
					{
						/// student
						bool bNasiel = false;

						// A record whose class name is unknown is not searched at all; the class
						// is remembered once (lowercased key, original spelling as value) for the
						// list of unknown classes.
						if(!nenasliTrieda.ContainsKey(s_Trieda))
						{
							if(!nenasliTriedy.ContainsKey(s_Trieda))
								nenasliTriedy.Add(s_Trieda, Trieda);
						}
						else
						{
							for(int j = 0; j < mounSt.Count; ++j)
							{
								if(bDoplneniStudenti[j]) 
									continue;

								object [] x = (object [])mounSt[j];

								if((string)x[1] != s_Meno)
									continue;
								if((string)x[2] != s_Priezvisko)
									continue;
								if((string)x[3] != s_Trieda)
									continue;

								bDoplneniStudenti[j] = true;
								bNasiel = true;

								// The stored value starts with the name exactly as written in the
								// file, not as stored in the database.
								nacitatZiakov.Add((int)x[0], Meno + ";" + Priezvisko + ";" + zvysk);

								break;
							}
						}

						if(!bNasiel)
						{
							if(nNenasielStudentov > 0)
								str3_3.Append(", ");
							str3_3.Append(Priezvisko + " " + Meno);
							if(Trieda != "")
								str3_3.Append(" (" + Trieda + ")");
							++nNenasielStudentov;
						}
					}
				}

				if(nNenasielStudentov > 0 || nNenasielUcitelov > 0)
				{
					str.Append(@"{\b \cf2 Pozor - pre niektorých žiakov alebo učiteľov sa nepodarilo načítať čísla KP!}");
					str.Append(" \\par ");
					str.Append(" \\par ");
				}

				if(nNenasielUcitelov > 0)
				{
					// Example: 30 teacher records with 2 not found gives "2" and then 28 vouchers
					// to be loaded.
					str.Append(@"{\fs18 \cf2 Počet učiteľov, ktorí neboli nájdení v databáze: {\b " + nNenasielUcitelov);
					str.Append(@"}. Načítaných teda bude iba {\b " + (nUcitelov - nNenasielUcitelov) + "} kultúrnych poukazov učiteľov.}");
					str.Append(" Nasleduje zoznam nenájdených učiteľov: \\par ");
					str.Append(str2_2.ToString());
					str.Append(" \\par ");
					str.Append(" \\par ");
				}
				else
				{
					str.Append(@"{\fs18 Všetkým {\b " + nUcitelov + "} učiteľom budú načítané čísla kultúrnych poukazov.}");
					str.Append(" \\par ");
					str.Append(" \\par ");
				}

				if(nNenasielStudentov > 0)
				{
					str.Append(@"{\fs18 \cf2 Počet žiakov, ktorí neboli nájdení v databáze: {\b " + nNenasielStudentov);
					str.Append(@"}. Načítaných teda bude iba {\b " + (nZiakov - nNenasielStudentov) + "} kultúrnych poukazov žiakov.}");
					str.Append(" Nasleduje zoznam nenájdených žiakov: \\par ");
					str.Append(str3_3.ToString());
					str.Append(" \\par ");
					str.Append(" \\par ");

					if(nenasliTriedy.Count > 0)
					{
						str.Append("Nasleduje zoznam nenájdených tried: \\par ");
						bool bPrve = true;
						foreach(string tr in nenasliTriedy.Values)
						{
							if(!bPrve)
								str.Append(", ");
							else
								bPrve = false;
							str.Append(tr);
						}

						str.Append(" \\par ");
						str.Append(" \\par ");
					}
				}
				else 
				{
					str.Append(@"{\fs18 Všetkým {\b " + nZiakov + "} žiakom budú načítané čísla kultúrnych poukazov.}");
					str.Append(" \\par ");
					str.Append(" \\par ");
				}

				if(nNenasielStudentov > 0 || nNenasielUcitelov > 0)
				{
					str.Append("Niektorých žiakov alebo učiteľov Vám program nenašiel v databáze z týchto dôvodov:");
					str.Append(" \\par ");
					str.Append(" \\bullet  Žiak alebo učiteľ patril do našej školy v čase registrácie do systému kultúrnych poukazov, ale teraz už nie je v našej škole. Kultúrny poukaz mu preto nevydáme.\\par ");
					str.Append(" \\bullet  Žiak alebo učiteľ má pozmenené meno - treba skontrolovať jeho meno v programe. Meno sa nesmie líšiť od stavu, keď bola škola registrovaná do systému.\\par ");
					if(nNenasielStudentov > 0)
						str.Append(" \\bullet  Taktiež záleží na mene triedy, do ktorej žiak patrí. Meno sa nesmie líšiť od stavu, keď bola škola registrovaná do systému.\\par ");
				}

				str.Append(" \\par ");

				StringBuilder str2 = new StringBuilder();

				// Lists database teachers that received no number; each name ends with ", " and
				// the last separator is cut off below.
				foreach (MainDataSet.UcitelRow r in m_Form.GetDataSet().Ucitel)
				{
					int id = r.UcitelID;

					if(!nacitatUcitelov.ContainsKey(id))
					{
						string line_name = m_Form.m_DataFormat.GetUcitelNameTitulyFull(r);

						str2.Append(line_name);
						str2.Append(", ");
					}
				}

				string StrU = str2.ToString();

				if(StrU.Length > 0)
				{
					str.Append(@"{\b Týchto učiteľov máte teraz v databáze, ale v čase registrácie Vašej školy do systému kultúrnych poukazov neboli v databáze, alebo nemali aktívny pracovný pomer, prípadne boli označení ako nepedagogickí:} \\par ");
					// Substring removes the trailing ", " added after the last name.
					str.Append(StrU.Substring(0, StrU.Length - 2));
					str.Append(" \\par ");
					str.Append(" \\par ");
				}

				StringBuilder str3 = new StringBuilder();

				// Same listing for students, using the formatter that adds the class to the name.
				foreach (MainDataSet.StudentRow r in m_Form.GetDataSet().Student)
				{
					int id = r.StudentID;

					if(!nacitatZiakov.ContainsKey(id))
					{
						string line_name = m_Form.m_DataFormat.GetStudentNameFullPlusTrieda(r);
						str3.Append(line_name);
						str3.Append(", ");
					}
				}

				string StrZ = str3.ToString();

				if(StrZ.Length > 0)
				{
					str.Append(@"{\b Týchto žiakov máte teraz v databáze, ale v čase registrácie Vašej školy do systému kultúrnych poukazov neboli v databáze, alebo boli označení ako externí, prípadne mali ukončené alebo ešte nezačaté štúdium:} \\par ");
					str.Append(StrZ.Substring(0, StrZ.Length - 2));
					str.Append(" \\par ");
					str.Append(" \\par ");
				}
			}

			// Closes the group opened by the RTF header before the text is converted and shown.
			str.Append("}");
            infotext.Rtf = MainTools.Tools.StringToRtfString(str.ToString());
		}

		/// <summary>
		/// Needs InitData to have run, because the maps it reads are created there.
		/// </summary>
		private void btnOK_Click(object sender, System.EventArgs e)
		{
			// Nothing is saved when no record matched anyone in the database.
			if(nacitatUcitelov.Count == 0 && nacitatZiakov.Count == 0)
			{
				MainTools.evberaMessageBox.Show(this, "Z prijatých údajov sa ani jeden žiak a ani jeden učiteľ nenašiel v databáze, nemožno preto načítať čísla kultúrnych poukazov.", "Zeta Agenda - Oznam", MessageBoxIcon.Warning);
				return;
			}

			if(nNenasielStudentov > 0 || nNenasielUcitelov > 0)
			{
				int u = nacitatUcitelov.Count;
				int z = nacitatZiakov.Count;
				// Any answer other than Yes, including Cancel, leaves the data untouched.
				DialogResult r = MainTools.evberaMessageBox.Show(this, "Niektorým žiakom alebo učiteľom nie je možné prideliť čísla kultúrnych poukazov, pretože neboli nájdení v databáze. Má načítanie prebehnúť pre ostatných " + z + " žiakov a " + u + " učiteľov?", "Zeta Agenda - Otázka", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
				if(r != DialogResult.Yes)
					return;
			}

			if (nacitatUcitelov.Count > 0)
			{
				foreach (int id in nacitatUcitelov.Keys)
				{
					MainDataSet.UcitelRow ucit = m_Form.GetDataSet().Ucitel.FindByUcitelID(id);
					ucit.p_kulturne_poukazy_cisla = (string)nacitatUcitelov[id];
				}

				// Teacher changes are saved in one update after every matched row has been set.
				m_Form.m_DataManag.Update("Ucitel");
			}
			if(nacitatZiakov.Count > 0)
			{
				foreach (int id in nacitatZiakov.Keys)
				{
					// The student row for the current year supplies the Kopia value needed to find
					// the matching StudentExtra row.
					MainDataSet.StudentRow stud = m_Form.m_DataManag.FindStudentFromIDs(id, m_Form.m_CurrentYear);

					MainDataSet.StudentExtraRow extr = m_Form.GetDataSet().StudentExtra.FindByStudentIDYearIDKopia(id, m_Form.m_CurrentYear, stud.Kopia);

					// If the student has no extra row for that year and copy yet, the data manager
					// creates one before the number is stored.
					if(extr == null)
						extr = m_Form.m_DataManag.MakeStudentExtraRow(id, 0);

					extr.p_kulturne_poukazy_cisla = (string)nacitatZiakov[id];
				}

				// Student numbers are saved through the StudentExtra table, not the Student table.
				m_Form.m_DataManag.Update("StudentExtra");
			}
				
			MainTools.evberaMessageBox.Show(this, "Čísla kultúrnych poukazov boli načítané pre " + nacitatUcitelov.Count + " učiteľov a " + nacitatZiakov.Count + " žiakov." +
				"\n\nTeraz môžete tlačiť kultúrne poukazy pomocou tlačidla Tlačiť / Kultúrne poukazy.", 
				"Zeta Agenda - Oznam", 
				MessageBoxButtons.OK, 
				"ok");

			Close();
		}
	}

}
