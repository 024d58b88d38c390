/*
 * Builds an XML export of student records in one of two layouts chosen by typ, and writes it to a
 * file the user picks. Export may first ask for confirmation, then asks for a target path and
 * loads the student, class and Odbor tables through the data manager while a connection is held.
 * It then adds the root, header and list nodes for the chosen layout. Each non-external Student
 * row is joined to its global, extra and class rows, and fallbacks pick its form, year and Odbor
 * before one child element is added per student. The document is serialized without formatting,
 * UTF-8 encoded and written to the dialog's stream.
 */
namespace agenda2 {
	using System;
	using System.Data;
	using System.Windows.Forms;
	using System.Xml;

    using Janus.Windows.CalendarCombo;
    using DevComponents.DotNetBar;
	using MainTools;

	public class ExportLorbenia
	{
		public const int EXPORT_OSOBY = 1;
		public const int EXPORT_FINANCOVANIE = 2;

		// typy exportu, ako ich volaju polozky menu
		public static class Format
		{
			public const int OSOBYZFO = EXPORT_OSOBY;
			public const int FINANCOVANIE = EXPORT_FINANCOVANIE;
		}

		public ExportLorbenia() {
		}

		public static void Export(MainForm m_Form, int typ) {
			// Runs only when m_povolitLorbeniaExport is off; then any answer other than Yes,
			// including Cancel, ends the export before a dialog is shown.
			if (!MainForm.m_povolitLorbeniaExport && DialogResult.Yes != evberaMessageBox.Show( m_Form , "Používate funkciu, ktorá je zatiaľ určená iba na testovanie. Na spustenie ostrej prevádzky sa ešte očakáva špecifikácia od riešiteľa projektu RIS.\n\nMá sa pokračovať v exportovaní súboru?", "evbeRa Agenda - Otázka" , MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question)) {
				return;
			}

			System.Windows.Forms.SaveFileDialog saveFileDialog = new System.Windows.Forms.SaveFileDialog();

			// Configure save file dialog box
			saveFileDialog.Title = "Vyberte súbor na uloženie údajov";
			saveFileDialog.AddExtension = true;
			saveFileDialog.Filter = "XML súbor (*.xml)|*.xml";
			string defaultFileName = "export.xml";

			if (typ == EXPORT_OSOBY) {
				defaultFileName = "export_osoby.xml";
			} else if (typ == EXPORT_FINANCOVANIE) {
				defaultFileName = "export_financovanie.xml";
			}

			saveFileDialog.FileName = defaultFileName;
			saveFileDialog.DefaultExt = "xml";


			if (saveFileDialog.ShowDialog()==DialogResult.OK) {
				// The value returned here is handed back to SafeCloseConnection in the finally
				// block, so the connection is released even when one of the Fill calls throws.
				Boolean connIsOpen = m_Form.m_DataManag.SafeOpenConnection();

				try {
					m_Form.m_DataManag.FillStudentWithExtra();
					m_Form.m_DataManag.FillTrieda();
					m_Form.m_DataManag.FillSimple("Odbor");
				} finally {
					m_Form.m_DataManag.SafeCloseConnection(connIsOpen);
				}


				string eIco       = m_Form.m_DataManag.GetAskValue("IČO Školy");
				// The same value read for "IČO Školy" is used as the facility code in both
				// layouts.
				string eKodZariad = eIco;

				System.Xml.XmlDocument xmldoc = new System.Xml.XmlDocument();

				// "data" stays the root name only when typ matches neither constant; then no
				// namespace or list node is added, and the loop below stops at once, which leaves
				// an empty root.
				string odpNazovHlavickyNode = "data";
				string odpOsobaNodeName     = null;
				string odpNamespace         = null;

				if (typ == EXPORT_OSOBY) {
					odpNazovHlavickyNode = "hromadny.import.osob";
					odpNamespace = "urn:publicid:-:minedu.sk:ris:rs:zr:hromadny.import.osob";
				} else if (typ == EXPORT_FINANCOVANIE) {
					odpNazovHlavickyNode = "naplnenie.pre.financovanie";
					odpNamespace = "urn:publicid:-:minedu.sk:ris:rs:zr:naplnenie.pre.financovanie";
				}

				XmlNode rootNode = XMLTools.AddSubNode(xmldoc,xmldoc,odpNazovHlavickyNode);

				if (odpNamespace != null) {
					XMLTools.AddAttribute(xmldoc, rootNode, "xmlns", odpNamespace);
				}

				XmlNode odpZoznamOsobNode = null;

				if (typ == EXPORT_OSOBY) {
					XmlNode odpHlavickaNode = XMLTools.AddSubNode(xmldoc,rootNode,"hlavicka");
					XmlNode odpKodSZariadNode         = XMLTools.AddSubNode(xmldoc,odpHlavickaNode,"kod.sasz");
					odpKodSZariadNode.InnerText = eKodZariad;
					odpZoznamOsobNode   = XMLTools.AddSubNode(xmldoc,rootNode,"zoznam.osob");
					odpOsobaNodeName = "osoba";

				} else if (typ == EXPORT_FINANCOVANIE) {
					odpZoznamOsobNode = XMLTools.AddSubNode(xmldoc,rootNode,"zoznam.dat.pre.financovanie");
					odpOsobaNodeName = "data.pre.financovanie";
				}



				// Walks every Student row in the form's data set after the Fill calls above.
				foreach (MainDataSet.StudentRow studentRow in m_Form.GetDataSet().Student)
				{
					if (odpOsobaNodeName == null) {
						break;
					}

					// A null bExterny counts as not external, so only rows explicitly flagged true
					// are skipped.
					if (!studentRow.IsbExternyNull() && studentRow.bExterny) {
						continue;
					}

					// Any of these lookups may return null, and the class row is null whenever
					// TriedaID is null; each later use checks for null first.
					MainDataSet.StudentGlobalRow studentGlobalRow = m_Form.GetDataSet().StudentGlobal.FindByStudentIDKopia(studentRow.StudentID, studentRow.Kopia);
					MainDataSet.StudentExtraRow  studentExtraRow  = m_Form.GetDataSet().StudentExtra.FindByStudentIDYearIDKopia(studentRow.StudentID, studentRow.YearID, studentRow.Kopia);
					MainDataSet.TriedaRow        triedaRow        = (studentRow.IsTriedaIDNull() ? null : m_Form.GetDataSet().Trieda.FindByTriedaIDYearID(studentRow.TriedaID, studentRow.YearID));

					string eForma             = null;
					int    eRocnik            = 0;
					int    eOdborID           = 0;
					MainDataSet.OdborRow odborRow;


					// Form priority is the extra row's p_forma (non-blank after trimming), then
					// the class Forma, then "denná". Lowercasing makes the StringDistance checks
					// below ignore case, so a class Forma of "Externá " becomes "externá".
					if (studentExtraRow != null && !studentExtraRow.Isp_formaNull() && studentExtraRow.p_forma.Trim() != "") {
						eForma = studentExtraRow.p_forma.Trim();
					} else if (triedaRow != null && !triedaRow.IsFormaNull() && triedaRow.Forma != "") {
						eForma = triedaRow.Forma.Trim();
					}
					if (eForma == null) {
						eForma = "denná";
					} else {
						eForma = eForma.ToLower();
					}


					// Year priority is the student's p_rocnik if positive, then the class
					// p_rocnik, then 1. With a null student year and a class year of 3 the result
					// is 3, and with neither it goes through -1 to 1. A class value of 0 is kept,
					// because only negatives are replaced.
					eRocnik = (studentRow.Isp_rocnikNull() ? 0 : studentRow.p_rocnik);

					if (eRocnik <= 0) {
						if (triedaRow != null && !triedaRow.Isp_rocnikNull()) {
							eRocnik = triedaRow.p_rocnik;
						} else {
							eRocnik = -1;
						}
					}

					if (eRocnik < 0) {
						eRocnik = 1;
					}

					eOdborID = 0;

					// A student OdborID of 0 counts as missing, but the class OdborID is taken
					// even when it is 0, in which case no Odbor row is looked up below.
					if (!studentRow.IsOdborIDNull() && studentRow.OdborID != 0) {
						eOdborID = studentRow.OdborID;
					} else if (triedaRow != null && !triedaRow.IsOdborIDNull()) {
						eOdborID = triedaRow.OdborID;
					}

					odborRow =  (eOdborID == 0 ? null : m_Form.GetDataSet().Odbor.FindByOdborID(eOdborID));



					XmlNode odpOsobaNode = XMLTools.AddSubNode(xmldoc,odpZoznamOsobNode,odpOsobaNodeName);

					// The eduid element is always added and left empty in both layouts.
					XMLTools.AddSubNode(xmldoc,odpOsobaNode,"eduid");

					if (typ == EXPORT_OSOBY) {
						XMLTools.AddSubNode(xmldoc,odpOsobaNode,"meno").InnerText    = studentRow["p_meno"].ToString();
						XMLTools.AddSubNode(xmldoc,odpOsobaNode,"priezvisko").InnerText     = studentRow["p_priezvisko"].ToString();
						XMLTools.AddSubNode(xmldoc,odpOsobaNode,"rodne.cislo").InnerText     = studentRow["p_rodne_cislo"].ToString();
					} else if (typ == EXPORT_FINANCOVANIE) {
						XMLTools.AddSubNode(xmldoc,odpOsobaNode,"kod.sasz").InnerText = eKodZariad;
						XMLTools.AddSubNode(xmldoc,odpOsobaNode,"skolsky.rok").InnerText = MainTools.Tools.GetYearString(m_Form.m_CurrentYear);

						Boolean eSocNeznyhoda = false;
						XMLTools.AddSubNode(xmldoc,odpOsobaNode,"socialne.znevyhodnene.prostredie").InnerText = eSocNeznyhoda ? "1" : "0";

						string eStudiumOd;

						// Without a stored study start, the date is built by appending "-09-01" to
						// m_CurrentYear.
						if (studentGlobalRow != null && ! studentGlobalRow.Isp_zaciatok_studiaNull()) {
							eStudiumOd = DataProp.GetDatumPropertyValue(studentGlobalRow.p_zaciatok_studia, "datum_db10");
						} else {
							eStudiumOd = m_Form.m_CurrentYear + "-09-01";
						}

						XMLTools.AddSubNode(xmldoc,odpOsobaNode,"studium.od").InnerText = eStudiumOd;

						Boolean ePripravaNaPovSkolDochProg = false;
						// The flag is set only when the class row's p_typprospech equals 19.
						if (triedaRow != null && !triedaRow.Isp_typprospechNull() && triedaRow.p_typprospech == 19) {
							ePripravaNaPovSkolDochProg = true;
						}
						XMLTools.AddSubNode(xmldoc,odpOsobaNode,"priprava.na.povinnu.skolsku.dochadzku").InnerText = ePripravaNaPovSkolDochProg ? "1" : "0";
						int eDruhStudia = 1; // denné
						XMLTools.AddSubNode(xmldoc,odpOsobaNode,"druh.studia").InnerText = eDruhStudia.ToString();
						Boolean eSustPripPovolanie = true;
						XMLTools.AddSubNode(xmldoc,odpOsobaNode,"sustavna.priprava.na.povolanie").InnerText = eSustPripPovolanie ? "1" : "0";
						XMLTools.AddSubNode(xmldoc,odpOsobaNode,"rocnik").InnerText = eRocnik < 0 ? "" : eRocnik.ToString();
						int eFormaVzdelav = 2; // 2 - normal
						XMLTools.AddSubNode(xmldoc,odpOsobaNode,"sposob.vychovy.a.vzdelavania").InnerText = eFormaVzdelav.ToString();

						int eFormaVzdValue = 1;
						// Values are tried in the order denná, externá, individuálna with a
						// StringDistance of at most 1, so the first close match wins; a form that
						// matches none keeps the default 1.
						if (Tools.StringDistance(eForma , "denná") <= 1) {
							eFormaVzdValue = 1;
						} else if (Tools.StringDistance(eForma , "externá") <= 1) {
							eFormaVzdValue = 2;
						} else if (Tools.StringDistance(eForma , "individuálna") <= 1) {
							eFormaVzdValue = 3;
						}

						XMLTools.AddSubNode(xmldoc,odpOsobaNode,"forma.vzdelavania").InnerText = (eFormaVzdValue <= 0 ? "" : eFormaVzdValue.ToString());

						string eOdbor = "";
						if (odborRow != null && ! odborRow.IsKodNull()) {
							// Spaces and hyphens are stripped from the code. Only a code left with
							// exactly 5 characters gets the stripped p_zameranie_kod appended, so
							// "AB-C DE" becomes "ABCDE" and, with a zameranie of "F", "ABCDEF".
							eOdbor = odborRow.Kod.Trim().Replace(" ", "").Replace("-", "");

							if (eOdbor.Length == 5) {
								string eOdborZameranie = odborRow["p_zameranie_kod"].ToString().Trim().Replace(" ", "").Replace("-", "");

								if (eOdborZameranie != "") {
									eOdbor += eOdborZameranie;
								}
							}
						}

						XmlNode eOdborNode = XMLTools.AddSubNode(xmldoc,odpOsobaNode,"studijny.a.ucebny.odbor");
						eOdborNode.InnerText = eOdbor;

						int eTypTriedy = 1; // bezna trieda
						XMLTools.AddSubNode(xmldoc,odpOsobaNode,"typ.triedy").InnerText = eTypTriedy.ToString();
						int ePracVyucovanie = 99; // na skole
						XMLTools.AddSubNode(xmldoc,odpOsobaNode,"miesto.praktickeho.vyucovania").InnerText = ePracVyucovanie.ToString();
						Boolean eVyucVoVazbe = false;
						XMLTools.AddSubNode(xmldoc,odpOsobaNode,"vyucovanie.vo.vazbe").InnerText = eVyucVoVazbe ? "1" : "0";
						Boolean eUbytovany = false;
						XMLTools.AddSubNode(xmldoc,odpOsobaNode,"ubytovany.na.internate").InnerText = eUbytovany ? "1" : "0";
						int eOddelZdraZariad = 99;
						XMLTools.AddSubNode(xmldoc,odpOsobaNode,"oddelenie.v.zdravotnom.zariadeni").InnerText = eOddelZdraZariad.ToString();
						Boolean eIndivIntegrovany = false;

						// Any positive p_integrovany marks the student as integrated; a null value
						// or a missing extra row gives "0".
						if (studentExtraRow != null && ! studentExtraRow.Isp_integrovanyNull() && studentExtraRow.p_integrovany > 0) {
							eIndivIntegrovany = true;
						}
						XMLTools.AddSubNode(xmldoc,odpOsobaNode,"individualne.integrovany").InnerText = eIndivIntegrovany ? "1" : "0";

						// This element appears only when the extra row exists and
						// p_druh_postihnutia is not null; the value is written trimmed and may be
						// empty.
						if (studentExtraRow != null && ! studentExtraRow.Isp_druh_postihnutiaNull()) {
							string ePovolPostihnutie = studentExtraRow.p_druh_postihnutia.Trim();
							XMLTools.AddSubNode(xmldoc,odpOsobaNode,"povolene.zdravotne.postihnutie").InnerText = ePovolPostihnutie;
						}


					}

				}


				// Formatting.None writes the document with no indentation before it is UTF-8
				// encoded into the bytes written below.
				string xmlExport = XMLTools.XmlDocument2String(xmldoc, System.Xml.Formatting.None);

				byte[] bytes = System.Text.Encoding.UTF8.GetBytes(xmlExport);
				// OpenFile opens the path chosen in the dialog. The finally block closes the
				// stream whether or not the write succeeds, and on failure the dialog is disposed
				// before the exception is rethrown.
				System.IO.Stream fs = saveFileDialog.OpenFile();
				try {
					fs.Write(bytes, 0, bytes.Length);
				} catch {
					saveFileDialog.Dispose();
					throw;
				} finally {
					fs.Close();
				}

				evberaMessageBox.Show( m_Form ,"Súbor " + saveFileDialog.FileName + " bol úspešne vytvorený." , "evbeRa Agenda - Oznam" , MessageBoxButtons.OK);
			}


			// Reached both when the dialog is cancelled and after a successful write.
			saveFileDialog.Dispose();
		}
	}
}
