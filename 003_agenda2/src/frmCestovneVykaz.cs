/*
 * Builds a travel-cost report for pupils by filling an XML template from the numbered-list data
 * files with pupil rows and saving the result as a file chosen by the user. Export checks user
 * rights and shows the dialog modally. The constructor reads the grid selection to decide whether
 * the "marked pupils" option is offered. btnOK_Click gathers either the marked pupils or all
 * non-external pupils, sorts them with CompareStudents, fills the template while the print data
 * set is active, and switches back to the main data set afterwards.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;

using MainTools;

namespace agenda2 {
	/// <summary>
	/// Dialog, ktorý sa používa na exportovanie žiakov do formátu pre výkaz, 
	/// podľa ktorého sa vypláca cestovné na dopravu žiakov ZŠ.
	/// </summary>
	public partial class frmCestovneVykaz : System.Windows.Forms.Form {
        /// <summary>
        /// Main form that supplies the data set, the grid selection, the current year and user
        /// rights to every method here.
        /// </summary>
        private MainForm m_Form;

		/// <summary>
		/// Konštruktor
		/// </summary>
		/// <param name="aForm">formulár správ</param>
		public frmCestovneVykaz(MainForm aForm) {
			m_Form = aForm;
			InitializeComponent();

			//bolo vybrané niečo?
			m_Form.m_DataProp.ParseGridSelection("Student");
			int numOfStud = 0;
			if (m_Form.m_DataProp.m_SelectedID == "StudentID" || m_Form.m_DataProp.m_SelectedID == "StudentID#Kopia") {
				if (m_Form.m_DataProp.m_SelectedIDs != null && 
					m_Form.m_DataProp.m_SelectedIDs.Count > 0) {

					numOfStud = m_Form.m_DataProp.m_SelectedIDs.Count;
					// With exactly one marked pupil the option stays enabled, but the "all pupils"
					// radio remains the default.
					if (numOfStud > 1) checkSelected.Checked = true;
				} else {
					checkSelected.Enabled = false;
				}
			} else {
				checkSelected.Enabled = false;
			}
			// Puts the count into the label, e.g. 3 marked pupils gives "... počet: 3"; when
			// nothing usable is marked, it shows 0.
			checkSelected.Text = checkSelected.Text.Replace("%d", numOfStud.ToString());
		}

		/// <summary>
		/// Exporuj zoznam žiakov do výkazu cestovného
		/// </summary>
		/// <param name="m_Form">formulár správ</param>
		public static void Export(MainForm m_Form) {
			// Either right is enough; without both, a message is shown and no dialog opens.
			if (!m_Form.m_UserRights.HasBasicRight(UserRights.RightTypes.ALL) &&
					!m_Form.m_UserRights.HasBasicRight(UserRights.RightTypes.ODOSIELANIE_STATISTIK)) {
				m_Form.m_UserRights.MessageBoxNoRight(m_Form);
				return;
			}

			frmCestovneVykaz fF = new frmCestovneVykaz(m_Form);
			fF.ShowDialog();
			fF.Dispose();
		}

		/// <summary>
		/// Porovná 2 záznamy žiaka
		/// </summary>
		private int CompareStudents (MainDataSet.StudentRow x, MainDataSet.StudentRow y) {
			// A pupil with a null TriedaID keeps a null class.
			MainDataSet.TriedaRow TrX = null;
			MainDataSet.TriedaRow TrY = null;

			if (!x.IsTriedaIDNull()) TrX = m_Form.GetDataSet().Trieda.FindByTriedaIDYearID(x.TriedaID, x.YearID);
			if (!y.IsTriedaIDNull()) TrY = m_Form.GetDataSet().Trieda.FindByTriedaIDYearID(y.TriedaID, y.YearID);

			//porovnávame triedy
			if (TrX != TrY) {
				// The class key is p_order padded to five digits, or "99999" when it is null,
				// followed by the trimmed lowercase class name. A null class gives "", which sorts
				// first. Example: p_order 3 and name "5.A" give "000035.a".
				String sTrX = TrX == null ? "" : (TrX.Isp_orderNull() ? "99999" : TrX["p_order"].ToString().PadLeft(5, '0')) 
						+ TrX["Meno"].ToString().Trim().ToLower();
				String sTrY = TrY == null ? "" : (TrY.Isp_orderNull() ? "99999" : TrY["p_order"].ToString().PadLeft(5, '0')) 
						+ TrY["Meno"].ToString().Trim().ToLower();
				if (sTrX != sTrY) return sTrX.CompareTo(sTrY);
			}
			//porovnávame podľa priezviska a mena
			String sPriezMenoX = (x["p_priezvisko"].ToString().Trim().ToLower() + " " 
				+ x["p_meno"].ToString().Trim().ToLower()).Trim();
			// Ties within a class are ordered by surname, then first name, both lowercased.
			String sPriezMenoY = (y["p_priezvisko"].ToString().Trim().ToLower() + " " 
				+ y["p_meno"].ToString().Trim().ToLower()).Trim();
			return sPriezMenoX.CompareTo(sPriezMenoY);
		}

		private void btnOK_Click(object sender, System.EventArgs e) {

			//zistime vybrane studenty
			System.Collections.Generic.List<MainDataSet.StudentRow> lStudents = new System.Collections.Generic.List<MainDataSet.StudentRow>();
			if (checkSelected.Checked) {
				// Each selected ID is either an int or a "StudentID#Kopia" string. Rows not found
				// for the current year are skipped.
				foreach (Object o in m_Form.m_DataProp.m_SelectedIDs) {
					int StudentID = 0;
					int iStudentKopiaID = 0;
					if (o is int) {
						StudentID = (int)o;
					} else {
						String[] stud = ((String)o).Split('#');
						StudentID = Tools.StrToInt(stud[0], 0);
						iStudentKopiaID = Tools.StrToInt(stud[1], 0);
					}
					MainDataSet.StudentRow row = m_Form.GetDataSet().Student.FindByStudentIDYearIDKopia(StudentID, m_Form.m_CurrentYear, iStudentKopiaID);
					if (row != null) lStudents.Add(row);
				}
			} else {
				foreach (MainDataSet.StudentRow rowS in m_Form.GetDataSet().Student) {
					// Pupils for which FiltrujOdidenehoZiaka returns true are left out, as are
					// those with bExterny set.
					if (m_Form.FiltrujOdidenehoZiaka(rowS) == true) continue;
					if (rowS.IsbExternyNull() || rowS.bExterny == false) {
						lStudents.Add(rowS);
					}
				}
			}

			if (lStudents.Count < 1) {
				evberaMessageBox.Show(this, "Nezvolili ste si ani jedného žiaka, pre ktorého sa má vytvoriť výkaz.", "evbeRa Agenda - Oznam");
				return;
			}

			//spravíme usporiadanie
			lStudents.Sort(CompareStudents);

			//pripravime sa na export
			m_Form.UsePrintDataSet();
			// The finally block below switches back to the main data set even when template
			// filling throws.
			m_Form.m_DataProp.NewReport();

			String sData = null;
			try {
				String sFS = MainTools.Tools.GetCiselnikyFile("cestovne_priloha1.xml");
				// A null result leaves sData null, and the click then ends without a message.
				byte[] bFileCestovne2 = MainTools.Tools.ReadPFile(sFS, 61);
				if (bFileCestovne2 != null) {
					String sCestovne2 = System.Text.Encoding.UTF8.GetString(bFileCestovne2);
					// The pupil block is the text between the two markers. Text before it is the
					// header, text after it is the footer.
					int iZiakBegin = sCestovne2.IndexOf("{begin_ziak}");
					int iZiakEnd = sCestovne2.IndexOf("{end_ziak}");
					String sZiak = "";
					if (iZiakBegin > 0 && iZiakBegin < iZiakEnd) {
						sZiak = sCestovne2.Substring(iZiakBegin + "{begin_ziak}".Length, iZiakEnd - iZiakBegin - "{begin_ziak}".Length ); 
					}

					// Example with 10 pupils: {nz1} becomes 9 and {nz31} becomes 32. The literal
					// year text in the template is replaced by the current school year.
					String sStart = sCestovne2.Substring(0, iZiakBegin).Replace("{nz1}", (lStudents.Count - 1).ToString()).Replace("{nz31}", (lStudents.Count + 31-9).ToString())
						.Replace("2012/2013", DataManag.FormatYearText(m_Form.m_CurrentYear));
					String sEnd = sCestovne2.Substring(iZiakEnd + "{end_ziak}".Length).Replace("{nz}", lStudents.Count.ToString());
					
					
					System.Text.StringBuilder sZiaci = new System.Text.StringBuilder();
					int cislo = 0;
					foreach (MainDataSet.StudentRow row in lStudents) {
						cislo++;

						String sT = "}";
						// The first pupil fills the "...1}" placeholders inside the header itself.
						// Each later pupil gets its own copy of the block with plain "}"
						// placeholders.
						if (cislo == 1) sT = "1}";

						String sZiakTmp = (cislo == 1 ? sStart : sZiak);
						sZiakTmp = sZiakTmp.Replace("{pc" + sT, cislo.ToString());
						sZiakTmp = sZiakTmp.Replace("{meno_priezvisko" + sT, m_Form.m_DataProp.GetStudentPropertyValue(row, "plne_meno", null));
						sZiakTmp = sZiakTmp.Replace("{rocnik" + sT, m_Form.m_DataProp.GetStudentPropertyValue(row, "rocnik_cislom", null));
						sZiakTmp = sZiakTmp.Replace("{bydlisko" + sT, m_Form.m_DataProp.GetStudentPropertyValue(row, "p_domov_adresa_1riadok", null));
						sZiakTmp = sZiakTmp.Replace("{sposob_dopravy" + sT, m_Form.m_DataProp.GetStudentPropertyValue(row, "p_cestovne->SposobDopravy", null));
						// A decimal comma in the monthly fare is written as a dot.
						sZiakTmp = sZiakTmp.Replace("{cestovne_mesacne" + sT, m_Form.m_DataProp.GetStudentPropertyValue(row, "p_cestovne->CestovneMesacne", null).Replace(',', '.'));

						if (cislo == 1) sStart = sZiakTmp;
						else sZiaci.Append( sZiakTmp );
					}

					sData = sStart + sZiaci.ToString() + sEnd;
				}
			} catch (Exception ex) {
				Tools.EvidujCrash(ex);
				evberaMessageBox.Show(this, "Nepodarilo sa pripraviť údaje na export.", "evbeRa Agenda - Oznam");
				Tools.PosliNamCrashe(m_Form, false, ex);
				return;
			} finally {
				m_Form.UseMainDataSet();
			}

			if (sData == null) return;

			//Ulozime data
			System.Windows.Forms.SaveFileDialog fs = new System.Windows.Forms.SaveFileDialog();
			fs.AddExtension = true;
			String sExt = "xls";
			fs.DefaultExt = sExt;
			fs.Filter = sExt.ToUpper() + " súbor (*." + sExt + ")|*." + sExt;
			fs.FileName = "cestovne_priloha1";
			fs.Title = "Súbor do ktorého sa má exportovať";
			System.Windows.Forms.DialogResult result = fs.ShowDialog(this);
			// If the user cancels the save dialog, the form stays open so the export can be
			// retried.
			if (result == System.Windows.Forms.DialogResult.OK) {
				try {
					Tools.WriteFile(fs.FileName, System.Text.Encoding.UTF8.GetBytes(sData));
				} catch (Exception ex) {
					// A write failure is logged and the form stays open.
					evberaMessageBox.Show(this, "Nepodarilo sa zapísať údaje do súboru " + fs.FileName + ". Pravdepodobne je otvorený v inej aplikácii.",
						"evbeRa Agenda - Oznam");
					Tools.EvidujRunLog(ex.ToString());
					return;
				}
				if (evberaMessageBox.Show(this, "Súbor "+fs.FileName+" sa podarilo pripraviť. Má sa teraz otvoriť na prezretie?",
					"evbeRa Agenda - Otázka", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question) == DialogResult.Yes) {
			
					Tools.OtvoritPoExporte(fs.FileName);
				}
				// The dialog closes only after a successful write.
				Close();
			}

			return;
		}

		private void linkPomoc_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e) {
			Tools.UkazStrankuPomocSkolyOrg(1625);		
		}
	}
}
