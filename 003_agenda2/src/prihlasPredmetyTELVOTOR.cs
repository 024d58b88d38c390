/*
 * Validates the local leaving-exam (maturita) data, then sends it to a remote server, or compares
 * it with that server's lists, in one of several modes selected by coSaPosiela.
 * OdosliUdajeTELVOTOR runs the steps in order. It shows a notice and asks for the school code. It
 * then loads the data tables and builds one ZiakMaturita per current-year student with a numeric
 * birth number, collecting validation messages in the form's user console. Next it lets the user
 * pick a school code and enter a password, logs in through the static session in TELVOTORTools,
 * and runs the mode-specific upload or comparison. ziaciZoznamZWebuNovy reads the server's student
 * grid as JSON for the protocol and the comparison. GetSelectValues reads back the options already
 * selected on an existing student's server form, so that a re-upload carries them over.
 */
using System;
using System.Windows.Forms;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Security.Cryptography;
using System.Net;
using System.Net.Security;
using System.IO;
using MainTools;
using System.Threading;

namespace agenda2
{
	/// <summary>
	/// Stateless helper class: all working members are static, and the static fields carry state
	/// between successive calls.
	/// </summary>
	public class prihlasPredmetyTELVOTOR
	{
		/// <summary>
		/// Reset to false at the start of every send; nothing else in this class assigns it.
		/// </summary>
		public static bool m_bShowMainPrehladPredmetov = false;

		/// <summary>
		/// Remembers the school code last chosen in the multi-school picker, so it becomes the
		/// preselected item next time within the same process.
		/// </summary>
		public static string poslednyKodSkoly = null;

		public prihlasPredmetyTELVOTOR()
		{
		}

		/// <summary>
		/// Normalises a birth number into digits only. Slashes, spaces and dots are removed, the
		/// rest is upper-cased, and letters O and L, as typed in place of digits, become 0 and 1.
		/// Example: "12 34.5O/67l" becomes "12345O67l", then "12345O67L", then "123450671". Callers
		/// still check that the result is all digits, because other letters survive.
		/// </summary>
		public static string FixRodneCislo(string rc)
		{
			rc = rc.Replace("/","").Replace(" ","").Replace(".","").Trim();
			rc = rc.ToUpper().Replace('O','0').Replace('L','1');
			return rc;
		}

		/// <summary>
		/// Returns false when the user cancels, lacks rights or the data cannot be prepared, and
		/// true otherwise. In MATURITA_ODBER_VYSLEDKOV_PRIHLASENIE mode it also returns true on
		/// several cancel and error paths, so the caller can go on with the results login without
		/// the comparison.
		/// </summary>
		public static bool OdosliUdajeTELVOTOR(MainForm m_Form, Const.ODOSLAT_STAT coSaPosiela)
		{
			m_bShowMainPrehladPredmetov = false;
			// The rights check comes first, so a user without the right sees neither notices nor
			// prompts.
			if (!m_Form.m_UserRights.HasBasicRight(UserRights.RightTypes.MATURITA_VSETKO))
			{
				m_Form.m_UserRights.MessageBoxNoRight(m_Form);
				return false;
			}
			// Only secondary-school types may send; other types stop here with an explanation.
			if (!m_Form.m_DataManag.SchoolTypeJeStredna())
			{
				evberaMessageBox.Show(m_Form, "Túto štatistiku odosielajú iba gymnáziá a stredné školy. Typ školy sa v programe aScAgenda nastavuje v menu Nastavenie - Typ školy.", "aSc Agenda - Oznam", MessageBoxIcon.Asterisk);
				return false;
			}
			bool bNovyKontakt = true;
			bool bTest = false;

			// urlRoot ends with a slash, and every later request appends a relative path to it.
			string urlRoot = WebSluzby.Adresa("https://maturita.telvotor.sk/");

			if (bNovyKontakt)
				urlRoot = WebSluzby.Adresa("https://maturita.telvotor.sk/");

			if (bTest)
				urlRoot = WebSluzby.Adresa("http://matnew.telvotor.sk/");

			// The notice text depends on the mode. The ODBER mode gets no text, so the
			// confirmation dialog below is skipped for it.
			string sAlert = "";
			if (coSaPosiela == Const.ODOSLAT_STAT.MATURITNE_VYSLEDKY) {
				sAlert += "Údaje o PFIČ " + (m_Form.m_CurrentYear + 1) + " sa odošlú na server " + urlRoot + ".";
				sAlert += "\n\nNajskôr zadajte výsledky PFIČ pre jednotlivých žiakov, potom sa tieto údaje odošlú.";
			} else if (coSaPosiela == Const.ODOSLAT_STAT.MATURITA_SPU_PREDMETY) {
				sAlert += "Údaje o žiakoch prihlásených na maturitnú skúšku sa odošlú na server " + urlRoot + ".";
				sAlert += "\n\nNajskôr zadajte zoznamy žiakov a maturitné predmety, ktoré si konkrétni žiaci vybrali. Potom sa tieto údaje odošlú.";
			} else if (coSaPosiela == Const.ODOSLAT_STAT.MATURITA_ODBER_VYSLEDKOV_PRIHLASENIE) {
				sAlert += "Rodné čísla maturantov v aScAgende sa porovnajú s rodnými číslami v oficiálnych zoznamoch NÚCEM na serveri https://maturita.telvotor.sk/.";
				sAlert += "\n\nTáto operácia má význam, aby sa čím skôr odhalili prípadné nezrovnalosti, a aby ste pri preberaní výsledkov dostali údaje pre všetkých maturantov.";
				sAlert += "\nAk chcete túto operáciu porovnania preskočiť a hneď sa prihlásiť, stlačte Zrušiť.";
			}

			// Upload modes get extra text about checking the data in a browser and about how long
			// the upload can take; the two result-subscription modes do not.
			if (coSaPosiela != Const.ODOSLAT_STAT.MATURITA_ODBER_VYSLEDKOV_PRIHLASENIE &&
			    coSaPosiela != Const.ODOSLAT_STAT.MATURITA_ODBER_VYSLEDKOV_ODBER) {
				if (coSaPosiela == Const.ODOSLAT_STAT.MATURITA_SPU_PREDMETY)
					sAlert += " Následne je potrebné sa na uvedený server prihlásiť priamo hociktorým WWW prehliadačom, skontrolovať údaje a dopísať niektoré všeobecné údaje o škole.";
				else
					sAlert += " Následne si odoslané údaje môžete pozrieť prihlásením sa na uvedený server priamo hociktorým WWW prehliadačom.";
				sAlert += " Odosielanie môžete hocikoľkokrát opakovať, môžete si ho aj vyskúšať už po zadaní niekoľkých žiakov.";
				sAlert += "\n\nUpozornenie: Toto odosielanie môže trvať aj niekoľko minút, v závislosti od počtu žiakov,";
				sAlert += " od rýchlosti Vášho pripojenia na Internet a od vyťaženosti servera.";
			}

			if (sAlert != "")
			{
				DialogResult dlgRes = evberaMessageBox.Show(m_Form, sAlert,"aSc Agenda - Oznam", MessageBoxButtons.OKCancel, MessageBoxIcon.Information);
				// Cancelling the notice in the PRIHLASENIE mode skips only the comparison and
				// returns true; in every other mode it aborts.
				if (dlgRes == DialogResult.Cancel)
				{
					if (coSaPosiela == Const.ODOSLAT_STAT.MATURITA_ODBER_VYSLEDKOV_PRIHLASENIE)
						return true;
					return false;
				}
			}

			string sKodSkoly = "";
			// Repeats until the stored "Kód školy" value is exactly six characters and parses as
			// an integer. Each failure opens the general settings dialog, where the code can be
			// entered; cancelling that dialog aborts the send.
			while(true)
			{
				sKodSkoly = m_Form.m_DataManag.GetAskValue("Kód školy").Trim().Replace(" ","");
				if (sKodSkoly.Length != 6 || Tools.StrToInt(sKodSkoly,-1) == -1)
				{
					evberaMessageBox.Show(m_Form, "Pre odoslanie týchto údajov je potrebné zadať kód Vašej školy","aSc Agenda - Oznam");
					DialogResult dlgRes = m_Form.EditujVseobecne(m_Form,false,false,false,false,false,false,false,false,false,true,false,false,false,false);
					if (dlgRes == DialogResult.Cancel)
						return false;
					continue;
				}
				break;
			}

			// Upload outcome counters. In the results mode they count student-subject records
			// rather than students.
			int nPocetUspesnychZiakov = 0;
			int nPocetNeuspesnychZiakov = 0;
			int nPocetNedostatocnychPredmetov = 0;

			// Once set, this blocks every network step; at the end the console is shown as a
			// failed send. It is set by duplicate birth numbers, by invalid subjects in upload
			// modes and by login failure.
			bool buploadCrash = false;

			// The console collects every validation and upload message for this run, so it is
			// cleared before any checks add to it.
			m_Form.m_UserConsole.Clear();

			// dziaci maps a normalised birth number to the prepared student; sRodnyCislo maps the
			// same key to the display name and class. Server codes are matched against both maps
			// later.
			Dictionary<string,ZiakMaturita> dziaci = new Dictionary<string,ZiakMaturita>();
			Dictionary<string,string> sRodnyCislo = new Dictionary<string,string>();

			try
			{
				m_Form.BeginWaitCursor();
				// SafeOpenConnection returns whether the connection was already open, and
				// SafeCloseConnection gets that value back, so a connection the caller opened
				// stays open.
				bool bWasOpen = m_Form.m_DataManag.SafeOpenConnection();
				m_Form.m_DataManag.FillStudentWithExtra();
				m_Form.m_DataManag.FillTrieda();
				m_Form.m_DataManag.FillMaturita();
				m_Form.m_DataManag.FillMaturitaOpravna();
				m_Form.m_DataManag.FillSimple("MaturitaPredmetStudent");
				m_Form.m_DataManag.FillPredmetAjVyprsane();
				m_Form.m_DataManag.FillSimple("Odbor");
				m_Form.m_DataManag.FillSimple("Skoly");
				m_Form.m_DataManag.FillStudentProperty();
				m_Form.m_DataManag.SafeCloseConnection(bWasOpen);
				// Walks all students and keeps only those of the current year. A row is prepared
				// only if it has a numeric birth number and a maturita row for the current year.
				foreach(MainDataSet.StudentRow studRow in m_Form.GetDataSet().Student)
				{
					if (studRow.YearID != m_Form.m_CurrentYear)
						continue;

					MainDataSet.MaturitaRow maturitaRow = m_Form.m_DataManag.FindMaturitaRow(studRow.StudentID);

					// A missing birth number becomes an empty string and is reported below, but
					// only for students who take the exam this year.
					string rodneCislo = (studRow.Isp_rodne_cisloNull() ? "" : FixRodneCislo(studRow.p_rodne_cislo));
					string studName = m_Form.m_DataFormat.GetStudentNameFullPlusTrieda(studRow);
					if (rodneCislo.Length == 0)
					{
						if (maturitaRow != null && !maturitaRow.IsYearIDNull() && maturitaRow.YearID == m_Form.m_CurrentYear)
							m_Form.m_UserConsole.Add("Maturujúci žiak " + studName + " nemá zadané rodné číslo.");
						continue;
					}

					// Any non-digit left after FixRodneCislo, for example a letter other than O or
					// L, makes the birth number unusable as a server key.
					bool bNumeric = true;
					for ( int i=0; i<rodneCislo.Length; i++ )
						if ( !Char.IsDigit( rodneCislo, i ) )
						{
							bNumeric = false;
							break;
						}

					if (!bNumeric)
					{
						if (maturitaRow != null && !maturitaRow.IsYearIDNull() && maturitaRow.YearID == m_Form.m_CurrentYear)
							m_Form.m_UserConsole.Add("Maturujúci žiak " + studName + " má zadané nečíselné znaky v rodnom čísle.");
						continue;
					}

					// Every student who reaches this point needs a maturita row. Without one the
					// whole run stops and the user is sent to the database check tool.
					if (maturitaRow == null)
					{
						m_Form.EndWaitCursor();
						evberaMessageBox.Show(m_Form,"Chyba v databáze. Spustite prosím funkciu Nástroje/Databáza/Skontroluj databázu.","aSc Agenda - Chybové hlásenie");
						return false;
					}

					// Students whose maturita row belongs to another year are passed over without
					// a message.
					if (!maturitaRow.IsYearIDNull() && maturitaRow.YearID == m_Form.m_CurrentYear)
					{
						// Two current-year examinees with the same birth number cannot be told
						// apart on the server. The second one is skipped and the flag blocks every
						// upload.
						if (sRodnyCislo.ContainsKey(rodneCislo))
						{
							m_Form.m_UserConsole.Add("Rodné číslo: "+rodneCislo+" má viac žiakov: " + sRodnyCislo[rodneCislo]
													+ " a " + studName + ". Nebude možné identifikovať žiaka podľa rodného čísla.");
							buploadCrash = true;
							continue;
						}

						sRodnyCislo.Add( rodneCislo, studName );

						// The school code for each student falls back in order. First comes the
						// code of the school linked in StudentExtra, then the maturita row's own
						// code, which is used only when StudentExtra has no school, and last the
						// general code entered above. A candidate counts only when it is six
						// characters and numeric.
						string maKodSkoly = sKodSkoly;
						MainDataSet.StudentExtraRow studentExtraRadaRow =
							m_Form.GetDataSet().StudentExtra.FindByStudentIDYearIDKopia(studRow.StudentID, studRow.YearID, studRow.Kopia);
						if (studentExtraRadaRow != null && !studentExtraRadaRow.IsSkolaIDNull()) {
							MainDataSet.SkolyRow skolyRow = m_Form.GetDataSet().Skoly.FindBySKOLAID(studentExtraRadaRow.SkolaID);
							if (skolyRow != null && !skolyRow.Isp_kod_skolyNull()) {
								string cajk = skolyRow.p_kod_skoly.Trim().Replace(" ", "");
								if (cajk.Length == 6 && Tools.StrToInt(cajk,-1) != -1) 
									maKodSkoly = cajk;
							}
						} else if (!maturitaRow.Isp_kod_skolyNull()) {
							string cajk = maturitaRow.p_kod_skoly.Trim().Replace(" ", "");
							if (cajk.Length == 6 && Tools.StrToInt(cajk,-1) != -1) 
								maKodSkoly = cajk;
						}

						// MaturitaFullRow wraps the maturita row. GetProp reads the numbered
						// subject, time and level columns from it below.
						MaturitaFullRow zmr = new MaturitaFullRow(m_Form, maturitaRow);

						ZiakMaturita zm = new ZiakMaturita(rodneCislo,zmr,studRow);
						zm.kod_skoly = maKodSkoly;
						// Slovak is the default teaching language; the class's language may
						// replace it below.
						zm.vyucovaci_jazyk = Jazyk.Najdi((int)Jazyk.IdEnum.SLOVENSKY);
						bool bZiakIsPredmetNeplatny = false;

						// More than one maturita row for the student, with one from a year before
						// the current row, marks this as a repeat sitting (opravnyTermin).
						MainDataSet.MaturitaRow[] allMaturity =
							(MainDataSet.MaturitaRow[])m_Form.GetDataSet().Maturita.Select("StudentID="+studRow.StudentID,"YearID asc");
						if (allMaturity.Length >= 2)
							foreach(MainDataSet.MaturitaRow oneMatr in allMaturity)
								if (!oneMatr.IsYearIDNull() && oneMatr.YearID < maturitaRow.YearID)
									zm.opravnyTermin = true;

						// The study year comes from the student row, or from the class when the
						// student has none. It is used only as a fallback length of study.
						int studyyear = studRow.Isp_rocnikNull() ? 0 : studRow.p_rocnik;
						MainDataSet.TriedaRow datasetTrieda = null;
						if (!studRow.IsTriedaIDNull())
						{
							datasetTrieda = m_Form.GetDataSet().Trieda.FindByTriedaIDYearID(studRow.TriedaID, studRow.YearID);
							if (datasetTrieda != null)
							{
								// An eight-year class sets length 8. A study type with a positive
								// Dlzka then overrides it, because it is applied later.
								if (!datasetTrieda.Isp_osemrocnaNull() && datasetTrieda.p_osemrocna != 0)
									zm.dlzka_studia = 8;

								if (!datasetTrieda.Isp_vyucovaci_jazykNull() && datasetTrieda.p_vyucovaci_jazyk != 0)
								{
									Jazyk jazyk = Jazyk.Najdi(datasetTrieda.p_vyucovaci_jazyk);
									if (jazyk != null)
										zm.vyucovaci_jazyk = jazyk;
								}
								if (!datasetTrieda.Isp_druh_studiaNull() && datasetTrieda.p_druh_studia != 0)
								{
									DruhStudia ds = DruhStudia.Najdi(datasetTrieda.p_druh_studia);
									if (ds != null && ds.Dlzka > 0)
										zm.dlzka_studia = ds.Dlzka;
								}

								if (studyyear == 0 && !datasetTrieda.Isp_rocnikNull())
									studyyear = datasetTrieda.p_rocnik;
							}
						}

						// Loads the student's grading type for the year. It later decides whether
						// the teaching-language code sent is the special value "99".
						zm.typProspechu = TypProspechuZiakRok.NacitajPreZiaka(m_Form, studRow.StudentID, studRow.Kopia, studRow.YearID, datasetTrieda);

						// When neither class flag gave a length, a study year from 2 to 8 is used
						// directly, and anything else, including 0, gives 4. Example: study year 5
						// gives 5, and study year 1 gives 4.
						if (zm.dlzka_studia == 0)
							if (studyyear >= 2 && studyyear <= 8)
								zm.dlzka_studia = studyyear;
							else
								zm.dlzka_studia = 4;

						// The form of study is read from StudentExtra first and from the class
						// only when that is empty, then matched by substring: "denn" gives 1, and
						// external or distance spellings give 2. Anything else leaves forma at its
						// initial value. SPU mode reports that value (0) as a missing form.
						string dennost = null; // denna/externa/distancna
						if (studentExtraRadaRow != null && !studentExtraRadaRow.Isp_formaNull())
							dennost = studentExtraRadaRow.p_forma.Trim();
						if (String.IsNullOrEmpty(dennost) && datasetTrieda != null && !datasetTrieda.IsFormaNull())
							dennost = datasetTrieda.Forma.Trim();
						if (dennost != null && dennost.ToLower().Contains("denn"))
							zm.forma = 1; // ZD - denna
						else if (dennost != null && (dennost.ToLower().Contains("ext") || dennost.ToLower().Contains("diaľko") || dennost.ToLower().Contains("dištan") || dennost.ToLower().Contains("distan")))
							zm.forma = 2; // ZZ - externa

						// The field of study comes from the student first and from the class
						// second; 0 means neither is set.
						int odborID = 0;
						if (!studRow.IsOdborIDNull()) odborID = studRow.OdborID;
						else if (datasetTrieda != null && !datasetTrieda.IsOdborIDNull()) odborID = datasetTrieda.OdborID;

						if (odborID != 0)
						{
							MainDataSet.OdborRow odborRow = m_Form.GetDataSet().Odbor.FindByOdborID(odborID);
							if (odborRow != null)
							{
								// The field code and the specialisation code are joined and
								// normalised. A 5-character result is padded with "00" and
								// anything longer than 7 is cut to 7. Example: "12345" becomes
								// "1234500". Other lengths stay as they are and are rejected in
								// SPU mode.
								string odborZameranie = odborRow["Kod"].ToString().Trim() + odborRow["p_zameranie_kod"].ToString().Trim();
								odborZameranie = Odbor.KodNormalizuj(odborZameranie);
								if (odborZameranie.Length == 5)
									odborZameranie = odborZameranie + "00";
								if (odborZameranie.Length > 7)
									odborZameranie = odborZameranie.Substring(0, 7);
								zm.odbor_zameranie_kod = odborZameranie;
							}
						}

						// Form and field of study are required only when registering students for
						// the exam; the results modes do not check them.
						if ( coSaPosiela == Const.ODOSLAT_STAT.MATURITA_SPU_PREDMETY )
						{
							if (zm.forma == 0)
							{
								m_Form.m_UserConsole.Add("Žiak "+sRodnyCislo[rodneCislo]+" nemá zvolenú formu štúdia.");
								bZiakIsPredmetNeplatny = true;
							}

							if (string.IsNullOrEmpty(zm.odbor_zameranie_kod))
							{
								m_Form.m_UserConsole.Add("Žiak "+sRodnyCislo[rodneCislo]+" nemá zvolený študijný odbor.");
								bZiakIsPredmetNeplatny = true;
							}
							else if (zm.odbor_zameranie_kod.Length != 7)
							{
								m_Form.m_UserConsole.Add("Žiak "+sRodnyCislo[rodneCislo]+" má zvolený študijný odbor, ktorý má nesprávny kód: "+zm.odbor_zameranie_kod+".");
								bZiakIsPredmetNeplatny = true;
							}
						}

						// A disability record is copied only when StudentExtra has one. In SPU
						// mode the "VP" and "IND" sub-types are cleared from it before the value
						// is reported to the server.
						if (studentExtraRadaRow != null && !studentExtraRadaRow.Isp_druh_postihnutiaNull()) {
							zm.postihnutie = new DruhPostihnutia(studentExtraRadaRow.p_druh_postihnutia.Trim());
							if ( coSaPosiela == Const.ODOSLAT_STAT.MATURITA_SPU_PREDMETY ) {
								zm.postihnutie.SetPostihnutie(SubDruhPostihnutia.Match("VP"), false);
								zm.postihnutie.SetPostihnutie(SubDruhPostihnutia.Match("IND"), false);
							}
							zm.svvp_forma_cj = maturitaRow["p_svvp_forma_cj"].ToString();
						}

						// Maps each accepted subject name to its participation bit mask, used to
						// detect the same subject entered twice for one student.
						Dictionary<string,int> zPredmetu = new Dictionary<string,int>();
						// Slots 1 to 7 are compulsory subjects with suffixes "1" to "7". Slots 8
						// to 10 are voluntary ones with suffixes "d1" to "d3". The suffix selects
						// the p_maturita_p, p_cas_ and p_uroven_ columns, and slot i is stored at
						// predmetUroven[i-1].
						for (int i=1;i<=10; i++)
						{
							string iStr = (i <= 7) ? "" + i : "d" + (i - 7);

							if (zmr.GetProp("p_maturita_p" + iStr) != System.DBNull.Value)
							{
								int nPredmetID = (int)zmr.GetProp("p_maturita_p" + iStr);
								MainDataSet.PredmetRow predmetRow = m_Form.GetDataSet().Predmet.FindByPredmetID(nPredmetID);
								// A subject ID with no Predmet row invalidates the student. It
								// blocks the upload only in the registration mode, because the
								// results and subscription modes still need the student entry.
								if ( predmetRow == null )
								{
									m_Form.m_UserConsole.Add("Žiak "+sRodnyCislo[rodneCislo]+" má zvolený neexistujúci predmet.");
									bZiakIsPredmetNeplatny = true;
									if (coSaPosiela != Const.ODOSLAT_STAT.MATURITA_ODBER_VYSLEDKOV_PRIHLASENIE &&
									    coSaPosiela != Const.ODOSLAT_STAT.MATURITA_ODBER_VYSLEDKOV_ODBER &&
									    coSaPosiela != Const.ODOSLAT_STAT.MATURITNE_VYSLEDKY)
										buploadCrash = true;
									continue;
								}

								// Takes the repair-exam row for this subject with the highest
								// poradie, or null when there is none. Later steps use it to
								// decide whether a subject from another year still counts.
								MainDataSet.MaturitaOpravnaRow[] tdss = (MainDataSet.MaturitaOpravnaRow[])m_Form.GetDataSet().MaturitaOpravna.Select(
									"StudentID="+studRow.StudentID + " and PredmetID=" + predmetRow.PredmetID, "poradie desc");
								MainDataSet.MaturitaOpravnaRow oprRow = tdss != null && tdss.Length > 0 ? tdss[0] : null;
								
								string predmetMeno = predmetRow["p_meno"].ToString();
								// The stored name is converted by PredmetTransform using the
								// subject's maturita type. This converted name is the one checked,
								// counted for duplicates and sent.
								predmetMeno = Predmet.PredmetTransform(predmetMeno, predmetRow["p_maturita_typ"]);

								if ( !Predmet.JePredmetMaturitny(predmetMeno) )
								{
									m_Form.m_UserConsole.Add("Žiak "+sRodnyCislo[rodneCislo]+" má maturovať z predmetu, ktorý nie je maturitný: "+predmetMeno);
									bZiakIsPredmetNeplatny = true;
									if (coSaPosiela != Const.ODOSLAT_STAT.MATURITA_ODBER_VYSLEDKOV_PRIHLASENIE &&
									    coSaPosiela != Const.ODOSLAT_STAT.MATURITA_ODBER_VYSLEDKOV_ODBER &&
									    coSaPosiela != Const.ODOSLAT_STAT.MATURITNE_VYSLEDKY)
										buploadCrash = true;
									continue;
								}

								// Without a repair row, a subject whose exam date is not in the
								// year after the current school year is dropped by setting the
								// name to null. Example: with m_CurrentYear Y, only a date in year
								// Y+1 passes. A subject without a date always passes.
								if (zmr.GetProp("p_cas_" + iStr) != System.DBNull.Value)
								{
									DateTime maturitaCasZaPredmetIStr = (DateTime)zmr.GetProp("p_cas_" + iStr);
									if (oprRow == null)
										if ( maturitaCasZaPredmetIStr.Year <= m_Form.m_CurrentYear || maturitaCasZaPredmetIStr.Year > m_Form.m_CurrentYear + 1 )
											predmetMeno = null; // tento maturitny predmet netreba ani nacitavat, nie je v tomto roku
								}
								if ( predmetMeno != null )
								{
									bool bNeplatnaUcast = false;
									// Looks up the per-subject settings row by subject, student,
									// voluntary flag (1 for the "d" slots) and the maturita row's
									// Opakovanie value. It supplies the non-participation,
									// substitute and PFIC flags.
									MainDataSet.MaturitaPredmetStudentRow deciderRow = m_Form.GetDataSet().MaturitaPredmetStudent.FindByPredmetIDStudentIDDobrovolnyOpakovanie(
										nPredmetID, studRow.StudentID, iStr.StartsWith("d") ? 1 : 0, maturitaRow.Opakovanie);

									// ucast is a two-bit mask that starts at 3. A valid PFEC flag
									// ANDs it with 2 and a valid PFIC flag ANDs it with 1.
									// Example: PFEC only gives 2, PFIC only gives 1, neither gives
									// 3, and both give 0, which is then rejected as invalid
									// participation.
									int ucast = 3;
									if ( coSaPosiela == Const.ODOSLAT_STAT.MATURITA_SPU_PREDMETY )
									{
										bool pfec_valid = false;
										bool pfic_valid = false;

										if (oprRow != null)
										{
											// When the repair row already holds any result text
											// (grade, percentile or written part), both flags are
											// set, so the subject is skipped in registration mode.
											// Otherwise the repair row's own non-participation
											// flags decide.
											string ms = oprRow["p_maturita_z"].ToString().Trim() +
												oprRow["p_percentil"].ToString().Trim() + oprRow["p_pisomna"].ToString().Trim();
											if (ms != "")
											{
												pfic_valid = true;
												pfec_valid = true;
											}
											else
											{
												if (!oprRow.Isp_neucast_pfecNull() && oprRow.p_neucast_pfec > 0)
													pfec_valid = true;
												if (!oprRow.Isp_neucast_pficNull() && oprRow.p_neucast_pfic > 0)
													pfic_valid = true;
											}
										}
										else if (deciderRow != null)
										{
											if (!deciderRow.Isp_neucast_pfecNull() && deciderRow.p_neucast_pfec > 0)
												pfec_valid = true;
											if (!deciderRow.Isp_neucast_pficNull() && deciderRow.p_neucast_pfic > 0)
												pfic_valid = true;
										}

										if (pfec_valid)
											ucast &= 2;
										if (pfic_valid)
											ucast &= 1;

										// A subject with both parts excused has nothing left to
										// register, so it is skipped without an error.
										if (pfic_valid)
										{
											if (pfec_valid)
											{
												bNeplatnaUcast = true;
											}
										}


										if (!bNeplatnaUcast)
										{
											// A subject that maps to server index 0 cannot be
											// registered and is skipped silently.
											if (Predmet.PrihlasenieSVSBBindex(predmetMeno) == 0)
												bNeplatnaUcast = true;
										}
									}

									if (!bNeplatnaUcast)
									{
										// Any repair row found for an accepted subject also marks
										// the student as a repeat sitting.
										if (oprRow != null)
											zm.opravnyTermin = true;

										if (zPredmetu.ContainsKey(predmetMeno))
										{
											if (coSaPosiela == Const.ODOSLAT_STAT.MATURITA_SPU_PREDMETY)
											{
												// In registration mode a second entry of the same
												// subject is an error only when the masks overlap.
												// Example: a stored mask 2 and a new mask 1 give 2&1
												// = 0, so no error; the masks merge to 3. The second
												// slot is never stored in predmetUroven, because the
												// loop continues.
												if ((zPredmetu[predmetMeno] & ucast) > 0)
												{
													m_Form.m_UserConsole.Add("Žiak "+sRodnyCislo[rodneCislo]+" má predmet "+predmetMeno+" zadaný viac krát.");
													bZiakIsPredmetNeplatny = true;
													buploadCrash = true;
												}
												zPredmetu[predmetMeno] |= ucast;
												continue;
											}
											else
											{
												// Outside registration mode every repeat is
												// reported. Processing still goes on, so the later
												// slot can overwrite the subject's level entry.
												m_Form.m_UserConsole.Add("Žiak "+sRodnyCislo[rodneCislo]+" má predmet "+predmetMeno+" zadaný viac krát.");
												bZiakIsPredmetNeplatny = true;
												if (coSaPosiela != Const.ODOSLAT_STAT.MATURITA_ODBER_VYSLEDKOV_PRIHLASENIE &&
												    coSaPosiela != Const.ODOSLAT_STAT.MATURITA_ODBER_VYSLEDKOV_ODBER &&
												    coSaPosiela != Const.ODOSLAT_STAT.MATURITNE_VYSLEDKY)
													buploadCrash = true;
											}
										}
										else
											zPredmetu.Add(predmetMeno, ucast);

										// The level is read from the slot's p_uroven_ column,
										// converted to a string, and checked against what the
										// subject allows in the current year. An empty string
										// means no level was chosen.
										string maPredmetUroven = DataDef.UrovenString(zmr.GetProp("p_uroven_" + iStr).ToString(), 1, m_Form.m_CurrentYear);
										if (! Predmet.MaPredmetUroven(predmetMeno, maPredmetUroven, m_Form.m_CurrentYear) )
										{
											if (coSaPosiela != Const.ODOSLAT_STAT.MATURITA_ODBER_VYSLEDKOV_PRIHLASENIE &&
											    coSaPosiela != Const.ODOSLAT_STAT.MATURITA_ODBER_VYSLEDKOV_ODBER &&
											    coSaPosiela != Const.ODOSLAT_STAT.MATURITNE_VYSLEDKY)
												buploadCrash = true;
											bZiakIsPredmetNeplatny = true;
											if (maPredmetUroven == "")
												m_Form.m_UserConsole.Add("Žiak "+sRodnyCislo[rodneCislo]+" nemá zvolenú úroveň predmetu: "+predmetMeno);
											else
												m_Form.m_UserConsole.Add("Žiak "+sRodnyCislo[rodneCislo]+" má zvolenú nesprávnu úroveň \""+maPredmetUroven+"\" z predmetu: "+predmetMeno);
										}
										else if ( m_Form.m_CurrentYear <= 2007 || Predmet.PrihlasujeSaDoTELVOTOR(predmetMeno) )
										{
											// Reached only with a valid level, and only when the
											// year is at or before the hard-coded cut-off or the
											// subject registers with this server.
											Predmet predmet = null;
											if (predmetMeno != null)
												predmet = Predmet.NajdiPredmet(predmetMeno);
											// A second foreign language is not stored when the
											// student already has one, except in the results mode,
											// where every subject must match server records.
											if (predmet == null || !(
												Predmet.JeTypPredmetuCudziJazyk(predmet.TypPredmetu) && zm.UzMaCudziJazyk() && coSaPosiela != Const.ODOSLAT_STAT.MATURITNE_VYSLEDKY
											))
											{
												PredmetUroven pu = new PredmetUroven();
												pu.predmet = predmetMeno;
												pu.uroven = maPredmetUroven;
												pu.dobrovolny = (iStr.StartsWith("d"));
												// The substitute flag set here is used in the
												// results mode to send participation "9" for a
												// foreign language.
												if (deciderRow != null && !deciderRow.Isp_nahradaNull() && deciderRow.p_nahrada > 0)
													pu.nahrada = true;
												// A subject with its own teaching language, other
												// than the special equal-status value, uses that
												// language; otherwise it takes the student's.
												if (!predmetRow.Isp_vyucovaci_jazykNull() && predmetRow.p_vyucovaci_jazyk != 0
													&& predmetRow.p_vyucovaci_jazyk != (int)Jazyk.IdEnum.SLOVENSKY_A_DOM_JAZYK_ROVNOCENNY)
													pu.vyucovaci_jazyk = Jazyk.Najdi(predmetRow.p_vyucovaci_jazyk);
												else if (zm != null) // | if there is no specific 'vyucovaci_jazyk' for the 'predmet',
												{                    // +-> use the same 'vyucovaci_jazyk' as for student
													pu.vyucovaci_jazyk = zm.vyucovaci_jazyk;
												}

												// The language version is "0" unless the subject is
												// a foreign language or of type 2. Those get the
												// teaching language's server code, or "1" when no
												// language is set.
												string cudziJazyk_telvotor_mutacia = "0";
												if (predmetMeno != null && predmet != null)
												{
													if (Predmet.JeTypPredmetuCudziJazyk(predmet.TypPredmetu) || predmet.TypPredmetu == 2)
													{
														cudziJazyk_telvotor_mutacia = pu.vyucovaci_jazyk == null ? "1" : pu.vyucovaci_jazyk.GetSVSBBkod();
														if (cudziJazyk_telvotor_mutacia == "3" && m_Form.m_CurrentYear >= 2011)   // maďarská verzia od 2011 zrušená
															cudziJazyk_telvotor_mutacia = "1";
													}
												}
												pu.telvotor_mutacia = cudziJazyk_telvotor_mutacia;

												// Storing by slot index keeps the subject order of
												// the source columns; slots that were skipped stay
												// null and are ignored when uploading.
												zm.predmetUroven[i-1] = pu;
												// pficUcast false marks the PFIC part as not taken.
												// In the results mode it makes vykonal_ms "0".
												if (deciderRow != null && !deciderRow.Isp_neucast_pficNull() && deciderRow.p_neucast_pfic != 0)
														pu.pficUcast = false;
											}
										}
									}
								}
							}
						}
						// The results and subscription modes keep every prepared student, even
						// invalid ones, because they only need to match server codes. Registration
						// mode keeps only valid students who have at least one subject.
						if ( coSaPosiela == Const.ODOSLAT_STAT.MATURITA_ODBER_VYSLEDKOV_PRIHLASENIE ||
						     coSaPosiela == Const.ODOSLAT_STAT.MATURITA_ODBER_VYSLEDKOV_ODBER || 
						     coSaPosiela == Const.ODOSLAT_STAT.MATURITNE_VYSLEDKY)
							dziaci.Add(rodneCislo,zm);
						else if (!bZiakIsPredmetNeplatny)
						{
							if (zm.PocetPredmetov == 0)
								m_Form.m_UserConsole.Add("Žiak "+sRodnyCislo[rodneCislo]+" nemá zadaný žiaden predmet na prihlásenie.");
							else if (!zm.UsporiadajPredmety(m_Form.m_CurrentYear))
							{
								// When UsporiadajPredmety returns false, the student is kept but
								// counted, and the user later confirms whether such students are
								// sent.
								dziaci.Add(rodneCislo,zm);
								++nPocetNedostatocnychPredmetov;
								m_Form.m_UserConsole.Add("Žiak "+sRodnyCislo[rodneCislo]+" nemá dostatočný počet predmetov (4).");
							}
							else
								dziaci.Add(rodneCislo,zm);
						}
					}
				}
			}
			catch( Exception exc )
			{
				// Any exception while preparing data is logged and offered for crash reporting,
				// and the send stops.
				Tools.EvidujCrash(exc,"hodnoty pre maturita telvotor upload");
				m_Form.EndWaitCursor();
				evberaMessageBox.Show("Informácie na odoslanie sa nepodarilo pripraviť. Kontaktujte prosím aSc: podpora@helpdesk.example.",
					"aSc Agenda - Chybové hlásenie", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				Tools.PosliNamCrashe(m_Form, false, null);
				return false;
			}
			finally
			{
				// Ends the wait cursor even after the early returns inside the try block.
				m_Form.EndWaitCursor();
			}

			// Counts prepared students per school code. Despite the names okresy and ciKraje, the
			// keys are school codes.
			Dictionary<string,int> okresy = new Dictionary<string,int>();
			foreach(ZiakMaturita zm in dziaci.Values)
			{
				if (zm.kod_skoly == null)
					continue;
				if ( !okresy.ContainsKey(zm.kod_skoly) )
					okresy.Add(zm.kod_skoly, 1);
				else
					okresy[zm.kod_skoly] = okresy[zm.kod_skoly] + 1;
			}

			List<string> keysOkresy = new List<string>();
			foreach(string okresKod in okresy.Keys)
				keysOkresy.Add(okresKod);

			// The general school code is always offered, with a count of 0 when no student belongs
			// to it.
			if (!keysOkresy.Contains(sKodSkoly))
			{
				okresy.Add(sKodSkoly, 0);
				keysOkresy.Add(sKodSkoly);
			}

			// Sorting makes the picker list school codes in ascending order.
			keysOkresy.Sort();
			List<MainTools.ComboItem> ciKraje = new List<MainTools.ComboItem>();
			foreach(string kod in keysOkresy)
				ciKraje.Add(new MainTools.ComboItem(kod, kod + " počet študentov: " + okresy[kod]));

			int pocetZiakovPostihnutie = 0;

			// Only the registration mode shows the summary dialog. Its disability count later adds
			// a reminder to fill in the special forms.
			if ( coSaPosiela != Const.ODOSLAT_STAT.MATURITA_ODBER_VYSLEDKOV_PRIHLASENIE &&
			     coSaPosiela != Const.ODOSLAT_STAT.MATURITA_ODBER_VYSLEDKOV_ODBER && 
			     coSaPosiela != Const.ODOSLAT_STAT.MATURITNE_VYSLEDKY)
			{
				frmMaturitaRTDialog dlg = new frmMaturitaRTDialog(m_Form, coSaPosiela);
				dlg.PripravInfotextMaturitnePredmety(dziaci, ciKraje);
				DialogResult dlgres = dlg.ShowDialog();
				pocetZiakovPostihnutie = dlg.m_pocetZiakovPostihnutie;
				dlg.Dispose();
				if (dlgres == DialogResult.Cancel)
					return false;
			}

			// Stops when validation left no student to work with, whatever the mode.
			if (dziaci.Count == 0)
			{
				evberaMessageBox.Show(m_Form, "Na odosielanie neboli pripravené žiadne informácie. Nemožno preto pokračovať.","aSc Agenda - Oznam");
				return false;
			}

			// Students with fewer than four subjects go out only after an explicit Yes; No and
			// Cancel both abort.
			if ( coSaPosiela == Const.ODOSLAT_STAT.MATURITA_SPU_PREDMETY && nPocetNedostatocnychPredmetov > 0 )
			{
				DialogResult dlgres = evberaMessageBox.Show(m_Form, "Niektorí žiaci majú nastavených málo predmetov (menej ako 4). " +
						"Počet týchto žiakov: " + nPocetNedostatocnychPredmetov +
						"\n\nOdosielať žiakov s menej predmetmi má zmysel, ak ide o pomaturitné alebo večerné štúdium, a pod." +
						"\n(Ak ide o normálnych žiakov s predmetmi TČOZ a PČOZ, treba im tieto predmety priradiť.)" +
						"\n\nMá odosielanie pokračovať aj s týmito žiakmi, ktorí majú menej ako 4 predmety?","aSc Agenda - Otázka",
						 MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
				if (dlgres == DialogResult.Cancel)
					return false;
				if (dlgres != DialogResult.Yes)
					return false;
			}

			string sKodSkoly2 = sKodSkoly;
			// With several school codes the user picks one and only that school's students are
			// sent; with a single code it is used directly.
			if (okresy.Count > 1)
			{
				InputComboBox ii = new InputComboBox("Vyberte školu pre odoslanie údajov");

				if (ii.Edit("Zo zoznamu vyberte kód školy, pre ktorú chcete odoslať údaje:", ciKraje, poslednyKodSkoly) != DialogResult.OK)
					return false;

				sKodSkoly2 = ((ComboItem)ii.m_Input).m_Data;
			}
			poslednyKodSkoly = sKodSkoly2;

			// Registration for a school with no eligible students stops here; the other modes go
			// on, because server-side lists may still exist.
			if (!okresy.ContainsKey(sKodSkoly2) || okresy[sKodSkoly2] == 0)
			{
				if ( coSaPosiela == Const.ODOSLAT_STAT.MATURITA_SPU_PREDMETY )
				{
					evberaMessageBox.Show(m_Form, "V škole s kódom " + sKodSkoly2 + " nemáte žiadnych žiakov, ktorí by sa dali prihlásiť na maturitu.","aSc Agenda - Oznam");
					return false;
				}
			}
			// The subscription mode needs only the prepared students and the chosen code, so it
			// returns before the password prompt and any network access.
			if (coSaPosiela == Const.ODOSLAT_STAT.MATURITA_ODBER_VYSLEDKOV_ODBER)
				return true;

			// Kód školy je naplnený a známy, preto možno použiť password pre konkrétnu školu
			string telvotorHeslo = m_Form.m_DataManag.GetDBSetting("telvotor_heslo" + sKodSkoly2);
			// A saved password is looked up under a key for this school first and under the
			// generic key second. It is decoded with the paired DataManag helpers and prefilled in
			// the password box.
			if (telvotorHeslo != "")
			{
				telvotorHeslo = DataManag.StringOdkoduj( DataManag.StringWebOdkoduj( telvotorHeslo ), 5 );
			}
			else
			{
				telvotorHeslo = m_Form.m_DataManag.GetDBSetting("telvotor_heslo");
				if (telvotorHeslo != "")
				{
					telvotorHeslo = DataManag.StringOdkoduj( DataManag.StringWebOdkoduj( telvotorHeslo ), 5 );
				}
			}

			InputBox idialog = new InputBox("Zadajte heslo");
			idialog.SetPassword();
			DialogResult drw = idialog.Edit(m_Form, "Zadajte heslo pre prístup na "+urlRoot, telvotorHeslo);
			if (drw != DialogResult.OK)
			{
				// Cancelling the password skips the comparison in PRIHLASENIE mode and returns
				// true; in other modes it aborts.
				if (coSaPosiela == Const.ODOSLAT_STAT.MATURITA_ODBER_VYSLEDKOV_PRIHLASENIE)
					return true;
				return false;
			}

			telvotorHeslo = idialog.m_Input;
			idialog.Dispose();

			// The entered password is encoded with the inverse helpers and saved under the
			// school-specific key, so the next run prefills it.
			string telvotorHesloZakodovane = DataManag.StringZakoduj( telvotorHeslo, 5 );

			m_Form.m_DataManag.SetDBSetting("telvotor_heslo" + sKodSkoly2, DataManag.StringWebZakoduj(telvotorHesloZakodovane, false));

			// When validation already set the failure flag, no request is made; the console is
			// shown as a failed send at the end.
			if (!buploadCrash)
			{
				if (coSaPosiela == Const.ODOSLAT_STAT.MATURITA_ODBER_VYSLEDKOV_PRIHLASENIE ||
				    coSaPosiela == Const.ODOSLAT_STAT.MATURITA_ODBER_VYSLEDKOV_ODBER)
					m_Form.m_UserConsole.Clear();

				// The validation callback is process-wide, so the previous one is saved here and
				// restored in finally.
				RemoteCertificateValidationCallback original = ServicePointManager.ServerCertificateValidationCallback;

				try
				{
					ServicePointManager.ServerCertificateValidationCallback = new RemoteCertificateValidationCallback(Tools.ValidateServerCertificate);
					Tools.SetupProxy();

					// The static session state of TELVOTORTools is reset, so no cookie or redirect
					// carries over from an earlier run.
					TELVOTORTools.telvotor_location = null;
					TELVOTORTools.telvotor_cookie = null;
					TELVOTORTools.telvotor_allow_redirect = false;
					ArrayList fields = new ArrayList();

					if (!buploadCrash)
					{
						// Up to three login attempts. A retry happens only when the login seems to
						// succeed but the follow-up probe returns an almost empty page.
						int nPokusOPrihlasenie = 0;
						bool bLogin = true;
						while(!buploadCrash && bLogin && nPokusOPrihlasenie <3)
						{
							++nPokusOPrihlasenie;
							bLogin = false;

							string surl = urlRoot;
							if (bNovyKontakt)
							{
								// The login form posts the school code as the user name, the
								// password and the submit button value.
								fields.Add(new object[]{ sKodSkoly2, "uzivatel",
									TELVOTORTools.STRING, null});
								fields.Add(new object[]{ telvotorHeslo, "heslo",
									TELVOTORTools.STRING, null});
								fields.Add(new object[]{ "Prihlásiť sa", "btnPrihlasit",
									TELVOTORTools.STRING, null});
							}
							else
							{
								fields.Add(new object[]{ sKodSkoly2, "username",
									TELVOTORTools.STRING, null});
								fields.Add(new object[]{ telvotorHeslo, "user_password",
									TELVOTORTools.STRING, null});
								fields.Add(new object[]{ "", "redirect",
									TELVOTORTools.STRING, null});
								fields.Add(new object[]{ "", "mode",
									TELVOTORTools.STRING, null});
								fields.Add(new object[]{ "", "f",
									TELVOTORTools.STRING, null});
								fields.Add(new object[]{ "", "t",
									TELVOTORTools.STRING, null});
								fields.Add(new object[]{ "login", "op",
									TELVOTORTools.STRING, null});

								surl += "modules.php?name=Your_Account";
							}

							// UploadDataSimple returns the response body. It also updates
							// TELVOTORTools.telvotor_location, which is used below to judge
							// whether the login worked.
							byte[] html = TELVOTORTools.UploadDataSimple(surl, fields);
							string step1 = null;
							if (bNovyKontakt)
								step1 = System.Text.Encoding.UTF8.GetString(html);
							else
								step1 = TELVOTORTools.slovenskyEncoding.GetString(html);

							// When the response asks for an extra confirmation step, that path is
							// requested too before the session is checked.
							if (step1.IndexOf("uvodna_stranka/pokracovat/") > 0)
							{
								html = TELVOTORTools.UploadDataSimple(surl + "uvodna_stranka/pokracovat/", null);
								step1 = System.Text.Encoding.UTF8.GetString(html);
							}

							// No redirect location, or the redirect back to the login stop page,
							// means the credentials were rejected. That sets the failure flag and
							// ends the loop.
							if (TELVOTORTools.telvotor_location == null || TELVOTORTools.telvotor_location == "modules.php?name=Your_Account&stop=1")
							{
								buploadCrash = true;
								m_Form.m_UserConsole.Add("Nepodarilo sa prihlásiť na " + urlRoot + " s kódom školy " + sKodSkoly2 + " a Vašim heslom", UserConsole.Styl.TROCHU_ZVYRAZNIT);
							}

							if (!buploadCrash)
							{
								if (bNovyKontakt)
								{
									// The redirect location after login is kept, so a later
									// attempt can stop retrying when the session already points at
									// the school area.
									string old1502 = TELVOTORTools.telvotor_location;

									try
									{
										if (coSaPosiela != Const.ODOSLAT_STAT.MATURITNE_VYSLEDKY)
										{
											// Probes the session with a student-check request;
											// this is skipped in the results mode. An empty reply
											// leads to a fetch of the student list, and a list of
											// 100 characters or fewer counts as not logged in.
											string provokujUrl = urlRoot + "skola/kontrola_ziaka/0101011020";
											html = TELVOTORTools.UploadDataSimple(provokujUrl, null);
											if (html.Length == 0)
											{
												string provokujUrl2 = urlRoot + "skola/ziaciZoznam";
												html = TELVOTORTools.UploadDataSimple(provokujUrl2, null);
												step1 = System.Text.Encoding.UTF8.GetString(html);
												if (step1.Length <= 100)
												{
													bLogin = true;
													// The retry is cancelled from the second attempt on
													// when the redirect already ended in "skola", so an
													// empty school list is not mistaken for a failed
													// login forever.
													if (old1502 != null && old1502.EndsWith("skola") && nPokusOPrihlasenie >= 2)
														bLogin = false;
												}
											}
										}
									}
									catch (Exception ex)
									{
										// Errors during the probe are only logged, so a failing
										// probe neither aborts nor retries the login.
										Tools.EvidujRunLog(ex.ToString());
									}
								}
							}
						}

						if (!buploadCrash)
						{
							// When the last attempt still asked for a retry, the login counts as
							// failed.
							if (bLogin)
							{
								buploadCrash = true;
								m_Form.m_UserConsole.Add("Nepodarilo sa prihlásiť na " + urlRoot + " s kódom školy " + sKodSkoly2 + " a Vašim heslom");
							}
						}
					}

					// Registration upload. Only students whose school code equals the chosen code
					// are sent, one request per student, with the form shown as progress.
					if ( coSaPosiela == Const.ODOSLAT_STAT.MATURITA_SPU_PREDMETY && m_Form.m_CurrentYear > 2007 && !buploadCrash )
					{
						byte[] cote = null;
						string dvTmp = null;
						bool bCheckIfWeCouldEdit = true;
						bool bDebugMode = false;
						ArrayList keys = new ArrayList();
						foreach(string rc in dziaci.Keys)
						{
							ZiakMaturita zm = dziaci[rc];
							if (zm.kod_skoly != sKodSkoly2)
								continue;
							keys.Add(rc);
						}
						if (keys.Count > 0)
						{
							// The progress window is stored on the form, so the outer catch can
							// close it if a request throws.
							m_Form.mainProgress = new progress();
							m_Form.mainProgress.Show();
							m_Form.mainProgress.SetMax(keys.Count);

							foreach(string rc in keys)
							{
								m_Form.mainProgress.MoveNext();

								ZiakMaturita zm = dziaci[rc];
								Dictionary<string,string> angiSelect = null;

								// The check request tells whether the server already has this
								// birth number. A reply containing "už je prihlásený" starts the
								// update path.
								string urli = urlRoot + "skola/kontrola_ziaka/" + rc;
								bool bJustCheckExisting = false;
								bool bNovyZiak = true;
								cote = TELVOTORTools.UploadDataSimple(urli, null);
								dvTmp = System.Text.Encoding.UTF8.GetString(cote);
								if (bDebugMode)
								{
									Console.WriteLine(urli + " vrátilo: " + dvTmp + ".");
								}
								if (dvTmp != "0" && dvTmp.Contains("už je prihlásený"))
								{
									string urli2 = urlRoot + "skola/ziakOprava/" + rc;
									cote = TELVOTORTools.UploadDataSimple(urli2, null);
									dvTmp = System.Text.Encoding.UTF8.GetString(cote);

									// The selected accommodation options are read from the
									// existing record before it is deleted, so the new upload
									// keeps them.
									angiSelect = GetSelectValues(dvTmp);

									bool bEditOnly = false;
									if (bCheckIfWeCouldEdit)
									{
										// Deleting and re-adding is how an existing record gets
										// updated. A reply of "OK" or any HTML table row counts as
										// success. Any other reply leaves the record alone and
										// only reports it, with the reply as a count when it is
										// numeric.
										string urlDelete = urlRoot + "skola/vymazat_ziakov";
										ArrayList fieldsDelete = new ArrayList();
										fieldsDelete.Add(new object[]{ rc, "kody_ziakov", TELVOTORTools.STRING, null});
										cote = TELVOTORTools.UploadDataSimple(urlDelete, fieldsDelete);
										dvTmp = System.Text.Encoding.UTF8.GetString(cote);
										if (bDebugMode)
										{
											Console.WriteLine(urlDelete + " pre " + rc + " vrátilo: " + dvTmp + ".");
										}
										if (dvTmp == "OK")
											bEditOnly = true;
										else if (dvTmp.IndexOf("<tr") >= 0)
											bEditOnly = true;
									}

									if (bEditOnly)
									{
										bJustCheckExisting = false;
										bNovyZiak = false;
									}
									else
									{
										bJustCheckExisting = true;
										string crashMessage = "Údaje žiaka už boli dávnejšie zapísané: " + (sRodnyCislo.ContainsKey(rc) ? sRodnyCislo[rc] : "N/A");
										if (Tools.StrToInt(dvTmp,-1) != -1)
											crashMessage += ", počet údajov: " + dvTmp;
										m_Form.m_UserConsole.Add(crashMessage);
									}
								}

								if (!bJustCheckExisting)
								{
									string url = urlRoot + "skola/zapis_ziakov";

									string ziaci = rc;
									string vyucovaci_jazyk = "1";
									string zdravotne_znevyhodnenia = "0";
									string skupina_zz = "0";
									string dlzka_studia = zm.dlzka_studia.ToString();
									string predmetyTELVOTOR = "";
									string urovneTELVOTOR = "";
									string mutacieTELVOTOR = "";
									// The disability type is the value from GetSVSBBhodnota; the
									// group is sent only when that value is non-zero, and both
									// default to "0".
									int typ_zz = 0;

									if (zm.postihnutie != null) {
										typ_zz = zm.postihnutie.GetSVSBBhodnota();
										if (typ_zz != 0) {
											int tmp_skup_zz = zm.postihnutie.Skupina;
											skupina_zz = tmp_skup_zz.ToString();
										}
									}
									zdravotne_znevyhodnenia = typ_zz.ToString();

									// Bilingual languages and language IDs 3 to 8 are sent as
									// "99"; other languages send their own server code. The
									// grading-type check below can force "99" as well.
									if (zm.vyucovaci_jazyk != null) {
										if (zm.vyucovaci_jazyk.JeDvojjazycny || (zm.vyucovaci_jazyk.ID >= 3 && zm.vyucovaci_jazyk.ID <= 8))
											vyucovaci_jazyk = "99";
										else
											vyucovaci_jazyk = zm.vyucovaci_jazyk.GetSVSBBkod();
									}
									if (zm.typProspechu != null && zm.typProspechu.GetTypProspechu(2) == (int)Const.TypProspechu.TyjSeucnymsVychBezKomp)
										vyucovaci_jazyk = "99";

									// Builds three parallel pipe-separated lists: subject index,
									// level and language version. Levels B1 and B2 (or their web
									// spellings) send 2 and 1, and anything else sends 0. Example:
									// subjects 3 and 7 with levels B1 and none give "3|7" and
									// "2|0".
									for (int i = 0; i < zm.predmetUroven.Length; ++i)
									{
										PredmetUroven pu = zm.predmetUroven[i];
										if (pu == null)
											continue;
										Predmet predmet = Predmet.NajdiPredmet(pu.predmet);
										int predmetTELVOTOR = Predmet.PrihlasenieSVSBBindex(pu.predmet);
										string uroven = pu.uroven;
										int pouroven = 0;
										if (uroven == "B1" || uroven == WebConst.Uroven_B1Web)
											pouroven = 2;
										else if (uroven == "B2" || uroven == WebConst.Uroven_B2Web)
											pouroven = 1;
										string cudziJazyk_telvotor_mutacia = pu.telvotor_mutacia;

										// The separator is added only before the second and later
										// entries, so the lists have no leading pipe.
										if (predmetyTELVOTOR != "")
										{
											predmetyTELVOTOR += "|";
											urovneTELVOTOR += "|";
											mutacieTELVOTOR += "|";
										}
										predmetyTELVOTOR += predmetTELVOTOR.ToString();
										urovneTELVOTOR += pouroven.ToString();
										mutacieTELVOTOR += cudziJazyk_telvotor_mutacia;
									}

									// A repeat sitting sends term "2", otherwise "1". Mathematics
									// sends "2" when MatematikaDobrovolna reports it voluntary.
									string termin = zm.opravnyTermin ? "2" : "1";
									string forma = zm.forma.ToString();
									string mat_volitelna = zm.MatematikaDobrovolna() ? "2" : "1";
									string odbor_zameranie_kod = zm.odbor_zameranie_kod;

									ArrayList fieldsU = new ArrayList();
									fieldsU.Add(new object[]{ ziaci, "ziaci",
												TELVOTORTools.STRING, null});
									fieldsU.Add(new object[]{ termin, "termin",	// opravny termin
												TELVOTORTools.STRING, null});
									fieldsU.Add(new object[]{ vyucovaci_jazyk, "vyucovaci_jazyk",
												TELVOTORTools.STRING, null});
									fieldsU.Add(new object[]{ zdravotne_znevyhodnenia, "zdravotne_znevyhodnenia",
												TELVOTORTools.STRING, null});
									fieldsU.Add(new object[]{ skupina_zz, "skupina_zz",
												TELVOTORTools.STRING, null});
									fieldsU.Add(new object[]{ dlzka_studia, "dlzka_studia",
												TELVOTORTools.STRING, null});
									fieldsU.Add(new object[]{ forma, "forma_studia",	// dennost
												TELVOTORTools.STRING, null});
									fieldsU.Add(new object[]{ odbor_zameranie_kod, "studijny_odbor",	// studijny odbor
												TELVOTORTools.STRING, null});
									fieldsU.Add(new object[]{ mat_volitelna, "matematika",
												TELVOTORTools.STRING, null});

									// These option fields repeat the values selected on the
									// server's existing form, or "0" for a new student, so an
									// update does not reset them.
									string[] tet = new string[]{"velkost_pisma",
										"riadkovanie", "test_na_cd", "b_pismo", "cj_bez_pocuvania", "nahrada_cj"
									};
									for (int i=0; i < tet.Length; ++i)
									{
										string bVal = angiSelect != null && angiSelect.ContainsKey(tet[i]) ? angiSelect[tet[i]] : "0";
										fieldsU.Add(new object[]{ bVal, tet[i],
											TELVOTORTools.STRING, null});
									}

									fieldsU.Add(new object[]{ predmetyTELVOTOR, "predmety",
												TELVOTORTools.STRING, null});				
									fieldsU.Add(new object[]{ urovneTELVOTOR, "urovne",
												TELVOTORTools.STRING, null});				
									fieldsU.Add(new object[]{ mutacieTELVOTOR, "mutacie",
												TELVOTORTools.STRING, null});

									// A failed request counts as an unsuccessful student and moves
									// on to the next one, without aborting the batch.
									try
									{
										cote = TELVOTORTools.UploadDataSimple(url, fieldsU);
										dvTmp = System.Text.Encoding.UTF8.GetString(cote);

										if (bDebugMode)
										{
											Console.WriteLine(url + " pre " + rc + " vrátilo: " + dvTmp + ".");
										}
									}
									catch( Exception exc )
									{
										m_Form.m_UserConsole.Add("Chyba. Nepodarilo sa pridať žiaka do zoznamu na serveri: " + (sRodnyCislo.ContainsKey(rc) ? sRodnyCislo[rc] : "N/A")
																 + ", chybové hlásenie: " + exc.Message);
										++nPocetNeuspesnychZiakov;
										Tools.EvidujRunLog(exc.ToString());
										continue;
									}

									// An empty reply means success; any text is shown as the
									// server's error message.
									if (dvTmp == "")
									{
										++nPocetUspesnychZiakov;
										if (bNovyZiak)
											m_Form.m_UserConsole.Add("OK. Podarilo sa pridať žiaka do zoznamu na serveri: " + (sRodnyCislo.ContainsKey(rc) ? sRodnyCislo[rc] : "N/A"));
										else
											m_Form.m_UserConsole.Add("OK. Podarilo sa aktualizovať údaje žiaka na serveri: " + (sRodnyCislo.ContainsKey(rc) ? sRodnyCislo[rc] : "N/A"));
									}
									else
									{
										m_Form.m_UserConsole.Add("Chyba. Nepodarilo sa pridať žiaka do zoznamu na serveri: " + (sRodnyCislo.ContainsKey(rc) ? sRodnyCislo[rc] : "N/A")
																 + ", chybové hlásenie: " + dvTmp);
										++nPocetNeuspesnychZiakov;
									}
								}
							}
							if (m_Form.mainProgress != null)
								m_Form.mainProgress.Close();
							m_Form.m_UserConsole.Add("---------------------------------------------------------------");
							if (nPocetUspesnychZiakov > 0)
								m_Form.m_UserConsole.Add("Podarilo sa zapísať údaje pre " + nPocetUspesnychZiakov +
														 " žiakov.", UserConsole.Styl.TROCHU_ZVYRAZNIT);
							if (nPocetNeuspesnychZiakov > 0)
								m_Form.m_UserConsole.Add("Nepodarilo sa zapísať údaje pre " + nPocetNeuspesnychZiakov +
														 " žiakov.", UserConsole.Styl.TROCHU_ZVYRAZNIT);
							if (nPocetUspesnychZiakov == 0 && nPocetNeuspesnychZiakov == 0)
								m_Form.m_UserConsole.Add("Na odosielanie nebol pripravený ani jeden údaj.", UserConsole.Styl.TROCHU_ZVYRAZNIT);
							// The console is shown only when it has messages. A fully successful
							// run adds reminders, including a disability-form note when the
							// summary dialog counted such students. The console is cleared
							// afterwards, so the final display step does not show it again.
							if (m_Form.m_UserConsole.Count() > 0)
							{
								if (nPocetNeuspesnychZiakov == 0 && nPocetUspesnychZiakov > 0)
								{
									m_Form.m_UserConsole.Add("Prihlásením na stránku " + urlRoot + " sa môžete presvedčiť o prijatých údajoch.", UserConsole.Styl.VELMI_ZVYRAZNIT);
									m_Form.m_UserConsole.Add("Na tejto stránke treba aj skontrolovať a doplniť údaje o škole.", UserConsole.Styl.TROCHU_ZVYRAZNIT);
									m_Form.m_UserConsole.Add("Obzvlášť dbajte o to, aby boli správne vyplnené kolónky Email a Koordinátor.", UserConsole.Styl.VELMI_ZVYRAZNIT);
									if (pocetZiakovPostihnutie > 0)
									{
										m_Form.m_UserConsole.Add("V zozname maturantov máte žiakov so zdravotným znevýhodnením.", UserConsole.Styl.TROCHU_ZVYRAZNIT);
										m_Form.m_UserConsole.Add("Pre každého žiaka so zdravotným znevýhodnením nezabudnite prosím ešte vyplniť špeciálny formulár na stránke: " + urlRoot, UserConsole.Styl.VELMI_ZVYRAZNIT);
									}
									m_Form.m_UserConsole.ShowModally("Zavrieť", false, "Odoslanie údajov sa podarilo");
								}
								else
									m_Form.m_UserConsole.ShowAndSaveDialog("Prehľad odoslaní");
								m_Form.m_UserConsole.Clear();
							}

							// The send is recorded only when at least one student was written.
							if (nPocetUspesnychZiakov > 0)
								ZberInfo.SaveOdoslanie(m_Form, Const.ODOSLAT_STAT.MATURITA_SPU_PREDMETY);

							// After a clean login, the server's own student list and school data
							// are assembled into an HTML protocol and shown together with the
							// server's PDF.
							if (!buploadCrash)
							{
								string tmpFilename = Tools.GetTempFilename("html");
								string pdfFilename = Tools.GetTempFilename("pdf");
								// A null list means the grid request or the JSON parsing failed,
								// and only the protocol is skipped.
								List<Dictionary<string,string>> ak1 = ziaciZoznamZWebuNovy(urlRoot);
								if (ak1 == null)
								{
									evberaMessageBox.Show(m_Form, "Nepodarilo sa prečítať zoznam žiakov zo serveru " + urlRoot + ", aby sa dal prezrieť protokol na kontrolu.","aSc Agenda - Oznam");
								}
								else
								{
									StringBuilder strBuilder = new StringBuilder();
									try
									{
										string urlSkolaUdaje = urlRoot + "skola/skolaUdaje";
										Tools.EvidujRunLog("Idem čítať: " + urlSkolaUdaje);
										byte[] hsu = TELVOTORTools.UploadDataSimple(urlSkolaUdaje, null);
										if (hsu != null)
										{
											string vkod = System.Text.Encoding.UTF8.GetString(hsu);
											// School data is scraped from the divSkolaUdaje
											// section: up to 50 div blocks, each taken up to its
											// closing tag.
											int countKar = vkod.IndexOf(" id='divSkolaUdaje'");
											vkod = vkod.Substring(countKar);
											countKar = 0;
											for (int i=0; i < 50; ++i)
											{
												countKar = vkod.IndexOf("<div", countKar);
												if (countKar < 0)
													break;
												int countKar2 = vkod.IndexOf("</div>", countKar);
												if (countKar2 < 0)
													break;
												string repre = vkod.Substring(countKar, countKar2 - countKar);
												countKar = countKar2;

												// hladaj label
												int countKar3 = repre.IndexOf("</label>");
												// Only blocks with a label become rows; the label
												// text runs from the end of the opening label tag to
												// "</label>".
												if (countKar3 >= 0)
												{
													int nBeginCut1 = repre.IndexOf("<label");
													nBeginCut1 = repre.IndexOf(">", nBeginCut1);
													string qmenoHodn = repre.Substring(nBeginCut1 + 1, countKar3 - nBeginCut1 - 1);
													// Stops at the first field whose label contains
													// "heslo", so the password field and everything
													// after it stay out of the protocol.
													if (qmenoHodn.Contains("heslo"))
														break;

													string qhodnota = null;
													string hledaj1 = "value=\"";
													// Text inputs use their value attribute, found only
													// when the block has no option list; select boxes
													// use the text of the selected option.
													int nPosHodnota = repre.IndexOf(hledaj1);
													if (nPosHodnota > 0 && !repre.Contains("<option"))
													{
														int nPosUvodzovky = repre.IndexOf("\"", nPosHodnota + hledaj1.Length);
														qhodnota = repre.Substring(nPosHodnota + hledaj1.Length, nPosUvodzovky - nPosHodnota - hledaj1.Length);
													}
													else
													{
														nPosHodnota = repre.IndexOf("selected");
														if (nPosHodnota > 0)
														{
															nPosHodnota = repre.IndexOf(">", nPosHodnota);
															int nPosUvodzovky = repre.IndexOf("</option>", nPosHodnota+1);
															if (nPosUvodzovky > 0)
															{
																qhodnota = repre.Substring(nPosHodnota + 1, nPosUvodzovky - nPosHodnota - 1);
															}
														}
													}

													if (qhodnota != null)
													{
														strBuilder.Append("<tr><td>");
														strBuilder.Append(qmenoHodn.Trim().Trim(':').Trim());
														strBuilder.Append("</td><td>");
														strBuilder.Append(qhodnota);
														strBuilder.Append("</td></tr>");
													}
												}
											}
										}
									}
									catch(Exception exc)
									{
										Tools.EvidujRunLog(exc.ToString());
									}

									// Gathers one entry per student and subject from the server
									// list: teaching language, foreign language with its level,
									// mathematics and SJSL. Empty and "-" values are ignored.
									Hashtable scitaj = new Hashtable();
									ArrayList poradu = new ArrayList();
									List<string[]> azidZbitka = new List<string[]>();
									foreach(Dictionary<string,string> dc2 in ak1)
									{
										if (dc2["vj"] != "" && dc2["vj"] != "-")
											azidZbitka.Add(new string[]{dc2["vj"]});
										if (dc2["cj"] != "" && dc2["cj"] != "-")
											azidZbitka.Add(new string[]{dc2["cj"], dc2["cj_uroven"]});
										if (dc2["mat"] != "" && dc2["mat"] != "-")
											azidZbitka.Add(new string[]{dc2["mat"]});
										if (dc2["sjsl"] != "" && dc2["sjsl"] != "-")
											azidZbitka.Add(new string[]{dc2["sjsl"]});
									}

									foreach(string[] def in azidZbitka)
									{
										string zKey = def[0];
										string zKey2 = def.Length > 1 ? def[1] : "";
										string zKey3 = def.Length > 2 ? def[2] : "";
										// Counts students per subject and level under a key
										// "subject#level#". poradu keeps the order of first
										// appearance. Example: two students with subject X at
										// level Y give the key "X#Y#" with count 2.
										string key = zKey + "#" + zKey2 + "#" + zKey3;
										if (scitaj.ContainsKey(key))
											scitaj[key] = (int)scitaj[key] + 1;
										else
										{
											scitaj.Add(key,1);
											poradu.Add(new string[]{zKey, zKey2, zKey3});
										}
									}

									StringBuilder strBuilder2 = new StringBuilder();
									strBuilder2.Append("<html>");
									strBuilder2.Append("<head>");
									strBuilder2.Append("<meta http-equiv=\"Content-Type\" content=\"text/html; charset=utf-8\">");
									strBuilder2.Append("<style type='text/css'>");
									strBuilder2.Append("body {font-family: Verdana; font-size: x-small;} td {font-size: x-small;}");
									strBuilder2.Append("</style>");
									strBuilder2.Append("</head>");
									strBuilder2.Append("<body>");
									strBuilder2.Append("<h2>Kód školy: " + sKodSkoly2 + "</h2>");
									strBuilder2.Append("<h3>Prihlásení žiaci, ich predmety, úrovne</h3>");
									// Grey columns come from local data; the others come straight
									// from the server response.
									strBuilder2.Append("<font color='#808080'>Poznámka: Údaje zobrazené šedou farbou sú z Vašej aScAgendy, ostatné sú načítané zo servera " + urlRoot + "</font>");
									strBuilder2.Append("<table border=1 cellspacing=0>");
									strBuilder2.Append("<tr><th><font color='#808080'>Poradie</font></th>");
									strBuilder2.Append("<th><font color='#808080'>Meno</font></th><th>Kód žiaka</th>");
									strBuilder2.Append("<th>Vyučovací jazyk</th><th>Cudzí jazyk</th><th>Úroveň CJ</th><th>Matematika</th><th>SJSL</th>");
									strBuilder2.Append("<th>Zdravotné znevýhodnenia</th></tr>");
									int countZiakov = 0;
									foreach(Dictionary<string,string> dc2 in ak1)
									{
										string zid = dc2["id"];

										strBuilder2.Append("<tr>");

										countZiakov++;
										strBuilder2.Append("<td align='right' valign='middle'>");
										strBuilder2.Append("<font color='#808080'>" + countZiakov + ".</font></td>");
										strBuilder2.Append("<td valign='middle'>");
										// The name appears only when the server code matches a
										// local birth number; otherwise the cell stays empty.
										if (sRodnyCislo.ContainsKey(zid))
											strBuilder2.Append("<font color='#808080'>" + sRodnyCislo[zid].ToString() + "</font>");
										strBuilder2.Append("</td>");

										strBuilder2.Append("<td valign='middle'>");
										strBuilder2.Append(zid);
										strBuilder2.Append("</td>");

										strBuilder2.Append("<td align='center'>" + dc2["vj"] + "</td>");
										strBuilder2.Append("<td align='center'>" + dc2["cj"] + "</td>");
										strBuilder2.Append("<td align='center'>" + dc2["cj_uroven"] + "</td>");
										strBuilder2.Append("<td align='center'>" + dc2["mat"] + "</td>");
										strBuilder2.Append("<td align='center'>" + dc2["sjsl"] + "</td>");
										strBuilder2.Append("<td align='center'>" + dc2["zdrav"] + "</td>");

										strBuilder2.Append("</tr>");
									}
									strBuilder2.Append("</table>");
									strBuilder2.Append("<h3>Sumár počtu žiakov za daný predmet, úroveň</h3>");
									strBuilder2.Append("<table border=1 cellspacing=0>");
									strBuilder2.Append("<tr><th>Predmet</th><th>Úroveň</th><th>Počet žiakov</th></tr>");
									foreach(string[] keyP in poradu)
									{
										string keyPred = keyP[0];
										string keyUrov = keyP[1];
										string keyMut = keyP[2];
										string key = keyPred + "#" + keyUrov + "#" + keyMut;
										strBuilder2.Append("<tr>");
										strBuilder2.Append("<td>" + keyPred + "</td>");
										strBuilder2.Append("<td>" + (keyUrov == "" ? "&nbsp;" : keyUrov) + "</td>");
										strBuilder2.Append("<td align='right'>" + scitaj[key] + "</td>");
										strBuilder2.Append("</tr>");
									}
									strBuilder2.Append("</table>");

									// The school-data section appears only when the scrape
									// produced at least one row.
									if (strBuilder.Length > 0)
									{
										strBuilder2.Append("<h3>Údaje o škole</h3>");
										strBuilder2.Append("<h4>Ak hociktorý z týchto údajov nie je aktuálny alebo pravdivý, môžete ho napraviť na www stránke ŠVS BB.</h4>");
										strBuilder2.Append("<table border=1 cellspacing=0>");
										strBuilder2.Append(strBuilder.ToString());
										strBuilder2.Append("</table>");
									}
									strBuilder2.Append("</body></html>");
									
									// The HTML is written as UTF-8, matching the charset declared
									// in its meta tag.
									Tools.WriteFile(tmpFilename, Encoding.UTF8.GetBytes(strBuilder2.ToString()));

									// The PDF is made in two requests: one posts grid parameters
									// to create it, and the next fetches the bytes that are
									// written to the temporary file.
									string urlVytvorPDF = urlRoot + "skola/ziaciZoznam/vytvorPDF";
									string urlUlozPDF = urlRoot + "skola/ziaciZoznam/ulozPDF";
									ArrayList fieldsPDF = new ArrayList();
									fieldsPDF.Add(new object[]{ "false", "_search",
												TELVOTORTools.STRING, null});
									fieldsPDF.Add(new object[]{ "1381155041160", "nd",
												TELVOTORTools.STRING, null});
									fieldsPDF.Add(new object[]{ "20", "rows",
												TELVOTORTools.STRING, null});
									fieldsPDF.Add(new object[]{ "1", "page",
												TELVOTORTools.STRING, null});
									fieldsPDF.Add(new object[]{ "kod_ziaka", "sidx",
												TELVOTORTools.STRING, null});
									fieldsPDF.Add(new object[]{ "asc", "sord",
												TELVOTORTools.STRING, null});
									Tools.EvidujRunLog("Idem čítať: " + urlVytvorPDF);
									cote = TELVOTORTools.UploadDataSimple(urlVytvorPDF, fieldsPDF, System.Text.Encoding.UTF8);
									Tools.EvidujRunLog("Idem čítať: " + urlUlozPDF);
									cote = TELVOTORTools.UploadDataSimple(urlUlozPDF, null);
									Tools.WriteFile(pdfFilename, cote);

									// The print dialog gets both files. Both temporary files are
									// deleted after it closes.
									PrintTELVOTOR printDlg = new PrintTELVOTOR(false);
									printDlg.InitDataFile(tmpFilename);
									printDlg.InitPDF("Ak máte prehliadač PDF súborov (Adobe Reader, resp. Adobe Acrobat), otvorí sa Vám oficiálny protokol pochádzajúci zo servera " + urlRoot + "\n\nMá sa pokračovať?", pdfFilename);
									printDlg.ShowDialog(m_Form);
									printDlg.Dispose();
									try
									{
										File.Delete(tmpFilename);
										File.Delete(pdfFilename);
									}
									catch
									{
									}
								}
							}
						}
					}

					// Results mode. It downloads the server's PFIČ records, compares each one with
					// the local scores and posts only the records that differ.
					if (coSaPosiela == Const.ODOSLAT_STAT.MATURITNE_VYSLEDKY && m_Form.m_CurrentYear >= 2008 )
					{
						ArrayList pfecDataAsArrays = new ArrayList();
						if (!buploadCrash) {
							Hashtable dPredmety = new Hashtable();
							// Pass 1 reads the teaching-language grid and pass 2 the
							// foreign-language grid. Both are requested with up to 10000 rows.
							for (int dIid = 1; dIid <= 2; ++dIid) {
								string dSurl = urlRoot;
								if (dIid == 1)
									dSurl += "skola/pfic/nacitajDataVJ?nd=1&_search=false&rows=10000&page=0&sidx=kod_ziaka&sord=asc";
								else if (dIid == 2)
									dSurl += "skola/pfic/nacitajDataCJ?nd=1&_search=false&rows=10000&page=0&sidx=kod_ziaka&sord=asc";
								byte[] dHtml = TELVOTORTools.UploadDataSimple(dSurl, null);
								string res = System.Text.Encoding.UTF8.GetString(dHtml);

								// The response is scanned as text, not parsed as JSON. Each record
								// is an "id" value followed by a "cell" array up to the next ']'.
								// The cells are split on commas, and records with fewer than five
								// cells are dropped.
								int dPos = 0;
								string cellB = "\"id\":\"";
								int cellBL = cellB.Length;
								string cellR = "cell\":[\"";
								int cellRL = cellR.Length;
								while(true)
								{
									dPos = res.IndexOf(cellB,dPos);
									if (dPos < 0) break;
									int dAus = res.IndexOf('\"',dPos+cellBL);
									if (dAus < 0) break;
									string rowid = res.Substring(dPos+cellBL, dAus-dPos-cellBL);

									dPos = res.IndexOf(cellR, dAus);
									if (dPos < 0) break;
									dAus = res.IndexOf(']', dPos+cellRL);
									if (dAus < 0) break;
									string cells = res.Substring(dPos+cellRL, dAus-dPos-cellRL);
									string[] cellsSplit = cells.Split(',');
									if (cellsSplit.Length >= 5)
									{
										// Each record is stored as "rowid,cells", so index 0 of a
										// later split is the row id, followed by the cells.
										pfecDataAsArrays.Add(rowid + "," + cells);
										string dKod = cellsSplit[0].Trim('"');
										// dPredmety collects distinct student codes; its count is
										// reported as the number of students.
										if (!dPredmety.ContainsKey(dKod))
											dPredmety.Add(dKod, 0);
										dPos = dAus;
									}
								}
							}

							m_Form.m_UserConsole.Add("Kód školy: " + sKodSkoly2);

							// No records at all is treated as a failure, because no result could
							// be sent.
							if (pfecDataAsArrays.Count == 0)
							{
								buploadCrash = true;
								m_Form.m_UserConsole.Add("Nepodarilo sa prevziať zoznam žiakov zo serveru " + urlRoot);
							}
							else
							{
								m_Form.m_UserConsole.Add("Prevzali ste " + pfecDataAsArrays.Count + " záznamov (žiak-predmet) pre " + dPredmety.Count + " žiakov (rodných čísel).");
							}
						}

						if (!buploadCrash)
						{
							int t2Len = 0;
							int c2xLen = 0;
							m_Form.mainProgress = new progress();
							m_Form.mainProgress.Show();
							m_Form.mainProgress.SetMax(pfecDataAsArrays.Count);							

							Hashtable kraso = new Hashtable();
							foreach(string dData in pfecDataAsArrays)
							{
								m_Form.mainProgress.MoveNext();

								// Split positions: 0 is the row id, 1 the student code, 2 the
								// subject abbreviation, and 3 and 4 the participation and level
								// columns. Later indexes hold the scores compared below.
								string[] pfecDataSplit = dData.Split(',');
								int pfecDataIndex = Tools.StrToInt(pfecDataSplit[0].Trim('"'));
								string pfecDataKod = pfecDataSplit[1].Trim('"');
								string pfecDataPredmet = pfecDataSplit[2].Trim('"');
								string pfecDataMS = pfecDataSplit[3].Trim('"');
								string pfecDataPFEC = pfecDataSplit[4].Trim('"');

								// When the participation column holds a level (B1 or B2), the two
								// columns are swapped, so the code below reads participation and
								// level from fixed variables.
								if (pfecDataMS.ToLower() == "b1" || pfecDataMS.ToLower() == "b2") {
									string tmp1 = pfecDataMS;
									pfecDataMS = pfecDataPFEC;
									pfecDataPFEC = tmp1;
								}
								// Server participation maps to "0" for "nie", "9" for text ending
								// in " ms", and "1" otherwise. It takes part in the
								// unchanged-record check.
								string pfecDataVykonal = "1";
								if (pfecDataMS.ToLower() == "nie")
									pfecDataVykonal = "0";
								else if (pfecDataMS.ToLower().EndsWith(" ms"))
									pfecDataVykonal = "9";

								// Server levels map B1 to "2" and B2 to "1", the same mapping the
								// registration upload uses.
								string pfecDataESUVUroven = "";
								if (pfecDataPFEC.ToUpper() == "B1")
									pfecDataESUVUroven = "2";
								else if (pfecDataPFEC.ToUpper() == "B2")
									pfecDataESUVUroven = "1";

								// Server codes are matched against local birth numbers. A
								// 9-character code that matches only with a trailing '0' is
								// extended. Example: code "123456789" matches a local
								// "1234567890".
								if (!sRodnyCislo.ContainsKey(pfecDataKod))
								{
									if (pfecDataKod.Length == 9 && sRodnyCislo.ContainsKey(pfecDataKod + '0'))
									{
										pfecDataKod = pfecDataKod + '0';
									}
									else
									{
										++nPocetNeuspesnychZiakov;
										m_Form.m_UserConsole.Add("V databáze programu sa nenašiel študent s rodným číslom: " + pfecDataKod);
										continue;
									}
								}

								// A known birth number without a prepared student means the local
								// exam year does not match the server; the record is skipped and
								// counted as a failure.
								if (!dziaci.ContainsKey(pfecDataKod))
								{
									++nPocetNeuspesnychZiakov;
									m_Form.m_UserConsole.Add("Študent: " + (sRodnyCislo.ContainsKey(pfecDataKod) ? sRodnyCislo[pfecDataKod] : "N/A") + " podľa programu nematuruje tento rok, opravte prosím rok maturity tohto študenta.");
									continue;
								}

								ZiakMaturita zm_parent = dziaci[pfecDataKod];
								MainDataSet.MaturitaRow matu = zm_parent.mr;

								// A p_porucha value of "1" sends the vpu20 flag. For
								// teaching-language subjects it also sends "-1" for external form
								// and spelling.
								int porucha = matu["p_porucha"].ToString() == "1" ? 1 : 0;
								if (!kraso.ContainsKey(pfecDataPredmet))
									kraso[pfecDataPredmet] = 0;
								kraso[pfecDataPredmet] = ((int)kraso[pfecDataPredmet]) + 1;

								string surl = urlRoot;
								string jazyk = "0";
								string cudziJazyk2 = "";
								// Maps the server's subject abbreviation to the numeric predmet
								// field and to the local subject name. Unknown abbreviations leave
								// jazyk "0" and are reported as unsupported.
								switch ( pfecDataPredmet )
								{
								case "SJL":
									jazyk = "1";
									cudziJazyk2 = "slovenský jazyk a literatúra";
									break;
								case "SJSL":
									jazyk = "2";
									cudziJazyk2 = "slovenský jazyk a slovenská literatúra";
									break;
								case "MJL":
									jazyk = "3";
									cudziJazyk2 = "maďarský jazyk a literatúra";
									break;
								case "UJL":
									jazyk = "4";
									cudziJazyk2 = "ukrajinský jazyk a literatúra";
									break;
								case "AJ":
									jazyk = "6";
									cudziJazyk2 = "anglický jazyk";
									break;
								case "NJ":
									jazyk = "7";
									cudziJazyk2 = "nemecký jazyk";
									break;
								case "RJ":
									jazyk = "8";
									cudziJazyk2 = "ruský jazyk";
									break;
								case "FJ":
									jazyk = "9";
									cudziJazyk2 = "francúzsky jazyk";
									break;
								case "TJ":
									jazyk = "10";
									cudziJazyk2 = "taliansky jazyk";
									break;
								case "SPJ":
									jazyk = "11";
									cudziJazyk2 = "španielsky jazyk";
									break;
								default:
									break;
								}

								if (jazyk == "0")
								{
									m_Form.m_UserConsole.Add("Predmet " + pfecDataPredmet + " nie je zatiaľ programom aScAgenda podporovaný. Údaje pre žiaka " + (sRodnyCislo.ContainsKey(pfecDataKod) ? sRodnyCislo[pfecDataKod] : "N/A") + " neboli zapísané na server.");
									++nPocetNeuspesnychZiakov;
									continue;
								}

								string gradeNovaVykonal = "1";
								ArrayList fieldsU = new ArrayList();
								fieldsU.Add(new object[]{ pfecDataKod, "kod_ziaka",
											TELVOTORTools.STRING, null});
								fieldsU.Add(new object[]{ jazyk, "predmet",
											TELVOTORTools.STRING, null});

								// The local subject entry supplies the PFIC flag, the substitute
								// flag and the level. When the student has no such local subject,
								// the defaults stay.
								PredmetUroven predmetNaCene = zm_parent.GetPredmet(cudziJazyk2);
								if (predmetNaCene != null && !predmetNaCene.pficUcast)
									gradeNovaVykonal = "0";

								// Teaching-language subjects send essay scores from
								// MaturitaJazykHodnotenie to ulozDataVJ. Foreign languages send
								// four partial scores to ulozDataCJ.
								if (cudziJazyk2 == "slovenský jazyk a literatúra" ||
									cudziJazyk2 == "slovenský jazyk a slovenská literatúra" ||
									cudziJazyk2 == "maďarský jazyk a literatúra" ||
									cudziJazyk2 == "ukrajinský jazyk a literatúra")
								{
									fieldsU.Add(new object[]{ gradeNovaVykonal, "vykonal_ms",
												TELVOTORTools.STRING, null});
									fieldsU.Add(new object[]{ porucha.ToString(), "vpu20",
												TELVOTORTools.STRING, null});
									surl += "skola/pfic/ulozDataVJ";

									Predmet nastr = Predmet.NajdiPredmet(cudziJazyk2);
									MaturitaJazykHodnotenie ois = new MaturitaJazykHodnotenie(matu,nastr.TypPredmetu);
									string cislo_temy = ois.CisloTemy;
									// A student who took part but has no topic number has no
									// usable essay result; the record is skipped and counted as a
									// failure.
									if (gradeNovaVykonal == "1")
										if (cislo_temy == "" || cislo_temy == null)
										{
											m_Form.m_UserConsole.Add("Študent " + (sRodnyCislo.ContainsKey(pfecDataKod) ? sRodnyCislo[pfecDataKod] : "N/A") + " nemá zadané údaje z predmetu: " + pfecDataPredmet + ". Nemožno ich odoslať.");
											++nPocetNeuspesnychZiakov;
											continue;
										}
									string vo_forma = porucha == 1 ? "-1" : ois.VonkajsiaForma;
									string obsah = ois.Obsah;
									string kompozicia = ois.Kompozicia;
									string jazyk_eseuv = ois.Jazyk;
									string pravopis = porucha == 1 ? "-1" : ois.Pravopis;
									string styl = ois.Styl;
									string celkovy_dojem = ois.CelkovyDojem;
									string spolu1 = ois.CelkoveHodnotenie(true);
									string spolu2 = ois.CelkoveHodnotenie(false);

									// Chooses the Slovak plural for the point total: "1 bod", 2 to
									// 4 "body", and every other value "bodov". Example: "3" gives
									// "3 body", and "12" gives "12 bodov".
									string spolu = spolu1 + " bodov";
									if (spolu1 == "1")
										spolu = "1 bod";
									else if (Tools.StrToInt(spolu1) >= 2 && Tools.StrToInt(spolu1) <= 4)
										spolu = spolu1 + " body";

									// The percentage text has spaces and '%' removed and commas
									// turned into dots before parsing. A value that cannot be
									// parsed becomes 0. It is then formatted by Tools.DoubleToStr
									// with its comma changed to a dot and " %" appended.
									string uspesnost = Tools.DoubleToStr(Tools.StrToDouble(spolu2.Replace("%","").Replace(" ","").Replace(',','.'),
										0), 2, 2).Replace(',','.') + " %";
									// For a student who did not take part, every score becomes
									// "-1" and the total becomes the non-participation text, so
									// the server record is overwritten in one consistent form.
									if (gradeNovaVykonal == "0")
									{
										cislo_temy = "-1";
										vo_forma = "-1";
										obsah = "-1";
										kompozicia = "-1";
										jazyk_eseuv = "-1";
										pravopis = "-1";
										styl = "-1";
										celkovy_dojem = "-1";
										spolu = "Nezúčastnil sa MS";
										uspesnost = "";
									}
									fieldsU.Add(new object[]{ cislo_temy, "cislo_temy",
												TELVOTORTools.STRING, null});
									fieldsU.Add(new object[]{ vo_forma, "vo_forma",
												TELVOTORTools.STRING, null});
									fieldsU.Add(new object[]{ obsah, "obsah",
												TELVOTORTools.STRING, null});
									fieldsU.Add(new object[]{ kompozicia, "kompozicia",
												TELVOTORTools.STRING, null});
									fieldsU.Add(new object[]{ jazyk_eseuv, "jazyk",
												TELVOTORTools.STRING, null});
									fieldsU.Add(new object[]{ pravopis, "pravopis",
												TELVOTORTools.STRING, null});
									fieldsU.Add(new object[]{ styl, "styl",
												TELVOTORTools.STRING, null});
									fieldsU.Add(new object[]{ celkovy_dojem, "celkovy_dojem",
												TELVOTORTools.STRING, null});
									fieldsU.Add(new object[]{ spolu, "spolu",
												TELVOTORTools.STRING, null});
									fieldsU.Add(new object[]{ uspesnost, "uspesnost",
												TELVOTORTools.STRING, null});
								}
								else if (cudziJazyk2 == "nemecký jazyk" ||
										 cudziJazyk2 == "anglický jazyk" ||
										 cudziJazyk2 == "francúzsky jazyk" ||
										 cudziJazyk2 == "taliansky jazyk" ||
										 cudziJazyk2 == "španielsky jazyk" ||
										 cudziJazyk2 == "ruský jazyk"				)
								{
									// The local level maps B1 to "2" and B2 to "1". It replaces
									// the server level whenever it is set, and the server level is
									// kept only when the local one is empty.
									string uroven = predmetNaCene == null || predmetNaCene.uroven == null ? "" : predmetNaCene.uroven.ToUpper().Trim();
									if (uroven.ToUpper() == "B1")
										uroven = "2";
									else if (uroven.ToUpper() == "B2")
										uroven = "1";

									if (uroven != "" || pfecDataESUVUroven == "")
										pfecDataESUVUroven = uroven;

									fieldsU.Add(new object[]{ pfecDataESUVUroven, "uroven",
												TELVOTORTools.STRING, null});
									surl += "skola/pfic/ulozDataCJ";

									// Each foreign language has its own maturita column holding
									// the partial scores separated by semicolons.
									string dpredmetb = "";
									if (cudziJazyk2 == "nemecký jazyk")
										dpredmetb = "p_nem";
									else if (cudziJazyk2 == "anglický jazyk")
										dpredmetb = "p_ang";
									else if (cudziJazyk2 == "francúzsky jazyk")
										dpredmetb = "p_fra";
									else if (cudziJazyk2 == "taliansky jazyk")
										dpredmetb = "p_tal";
									else if (cudziJazyk2 == "španielsky jazyk")
										dpredmetb = "p_spa";
									else if (cudziJazyk2 == "ruský jazyk")
										dpredmetb = "p_rus";

									// A local substitute flag sends participation "9" instead of
									// "0" or "1".
									if (predmetNaCene != null && predmetNaCene.nahrada)
									{
										gradeNovaVykonal = "9";
									}
									fieldsU.Add(new object[]{ gradeNovaVykonal, "vykonal_ms",
												TELVOTORTools.STRING, null});
									string[] cis = matu[dpredmetb].ToString().Trim().Split(';');
									// A substitute or non-participating student with fewer than
									// four stored scores gets four "-1" placeholders, so such a
									// record can still be sent.
									if (gradeNovaVykonal == "9" || gradeNovaVykonal == "0")
									{
										if (cis.Length < 4)
											cis = new string[]{"-1", "-1", "-1", "-1"};
									}
									if (cis.Length < 4)
									{
										m_Form.m_UserConsole.Add("Študent " + (sRodnyCislo.ContainsKey(pfecDataKod) ? sRodnyCislo[pfecDataKod] : "N/A") + " nemá zadané údaje z predmetu " + cudziJazyk2 + ". Nemožno ich odoslať.");
										++nPocetNeuspesnychZiakov;
										continue;
									}
									// The total is the sum of all parts, and a part that cannot be
									// parsed adds whatever Tools.StrToInt returns. The percentage
									// is five times the total. Example: "3;4;5;2" sums to 14,
									// which gives "14 bodov" and 70.
									int spolu_ = 0;
									for (int i2=0; i2 < cis.Length; ++i2)
										spolu_ = spolu_ + Tools.StrToInt(cis[i2]);

									string spolu = spolu_ + " bodov";
									if (spolu_ == 1)
										spolu = spolu_ + " bod";
									else if (spolu_ >= 2 && spolu_ <= 4)
										spolu = spolu_ + " body";

									string uspesnost = Tools.DoubleToStr(5 * spolu_, 2, 2).Replace(',','.') + " %";									
									// With a total of 0 or less, substitute and non-participating
									// students get a status text and an empty percentage instead
									// of points.
									if (spolu_ <= 0 && gradeNovaVykonal == "9")
									{
										spolu = "Náhrada MS";
										uspesnost = "";
									}
									else if (spolu_ <= 0 && gradeNovaVykonal == "0")
									{
										spolu = "Nezúčastnil sa MS";
										uspesnost = "";
									}
									fieldsU.Add(new object[]{ cis[0], "obsah",
												TELVOTORTools.STRING, null});
									fieldsU.Add(new object[]{ cis[1], "clenenie",
												TELVOTORTools.STRING, null});
									fieldsU.Add(new object[]{ cis[2], "gramatika",
												TELVOTORTools.STRING, null});
									fieldsU.Add(new object[]{ cis[3], "slovna_zasoba",
												TELVOTORTools.STRING, null});
									fieldsU.Add(new object[]{ spolu, "spolu",
												TELVOTORTools.STRING, null});
									fieldsU.Add(new object[]{ uspesnost, "uspesnost",
												TELVOTORTools.STRING, null});
								}

								// The server row id and "edit" go last. The comparison below skips
								// exactly these two entries.
								fieldsU.Add(new object[]{ pfecDataIndex.ToString(), "id",
											TELVOTORTools.STRING, null});														
								fieldsU.Add(new object[]{ "edit", "oper",
											TELVOTORTools.STRING, null});

								if (fieldsU.Count <= 2)
								{
									m_Form.m_UserConsole.Add("Predmet " + cudziJazyk2 + " nie je zatiaľ programom aScAgenda podporovaný. Údaje pre žiaka " + (sRodnyCislo.ContainsKey(pfecDataKod) ? sRodnyCislo[pfecDataKod] : "N/A") + " neboli zapísané na server.");
									++nPocetNeuspesnychZiakov;
									continue;
								}

								string resultUploadPFIC = "";
								StringBuilder sbc1 = new StringBuilder();
								StringBuilder sbc2 = new StringBuilder();
								// The server scores start at split index 6. The local values start
								// at field index 4, after the code, subject and two status fields,
								// and stop before id and oper. Both lists are trimmed of '%' and
								// spaces, lower-cased and joined with pipes.
								for (int i3=6; i3 < pfecDataSplit.Length; ++i3)
								{
									sbc1.Append(pfecDataSplit[i3].Trim('"').Trim('%').Trim(' ').ToLower());
									sbc1.Append("|");
								}
								for (int i3=4; i3 < fieldsU.Count-2; ++i3)
								{
									sbc2.Append(((object[])fieldsU[i3])[0].ToString().Trim('%').Trim(' ').ToLower());
									sbc2.Append("|");
								}
								string had1 = sbc1.ToString();
								string had2 = sbc2.ToString();
								// Local "-1" placeholders are turned into empty pipe pairs, so
								// they can equal the empty cells the server returns.
								had2 = had2.Replace("|-1|", "||");
								// A record is left unchanged when the joined scores are equal, or
								// when the server shows non-participation or a substitute that
								// matches the local participation value.
								if (had1 == had2 || (pfecDataVykonal != "1" && pfecDataVykonal == gradeNovaVykonal))
								{
									t2Len++;
									m_Form.m_UserConsole.Add("OK. Údaje pre žiaka " + (sRodnyCislo.ContainsKey(pfecDataKod) ? sRodnyCislo[pfecDataKod] : "N/A") + " a predmet " + cudziJazyk2 + " sú už zapísané, nie je potrebná zmena.");
								}
								else
								{
									try {
										byte[] builder = TELVOTORTools.UploadDataSimple(surl, fieldsU, System.Text.Encoding.UTF8);
										resultUploadPFIC = System.Text.Encoding.UTF8.GetString(builder);
										Console.WriteLine("OK: " + pfecDataKod);
									} catch (Exception exc) {
										c2xLen++;
										Tools.EvidujRunLog(exc.ToString());
										Console.WriteLine("FAIL: " + pfecDataKod);
									}

									// Only a reply of exactly "1" counts as written. Other replies
									// are shown, cut to 200 characters. A thrown request leaves
									// the reply empty, so it counts here as a failure too.
									if (resultUploadPFIC == "1")
									{
										nPocetUspesnychZiakov++;
										m_Form.m_UserConsole.Add("OK. Údaje pre žiaka " + (sRodnyCislo.ContainsKey(pfecDataKod) ? sRodnyCislo[pfecDataKod] : "N/A") + " a predmet " + cudziJazyk2 + " sa úspešne podarilo zapísať na server.");
									}
									else
									{
										nPocetNeuspesnychZiakov++;
										m_Form.m_UserConsole.Add("Chyba. Údaje pre žiaka " + (sRodnyCislo.ContainsKey(pfecDataKod) ? sRodnyCislo[pfecDataKod] : "N/A") + " a predmet " + cudziJazyk2 + " sa nepodarilo zapísať na server: " + (resultUploadPFIC.Length > 200 ? resultUploadPFIC.Substring(0,200) : resultUploadPFIC));
									}
								}										
								// Spaces out consecutive write requests to the server by 100 ms.
								Thread.Sleep(100);								
							}
							if (m_Form.mainProgress != null)
								m_Form.mainProgress.Close();
							m_Form.m_UserConsole.Add("---------------------------------------------------------------");
							if (t2Len > 0)
								m_Form.m_UserConsole.Add("Nebolo treba zmeniť údaje pre " + t2Len + " záznamov (žiak-predmet).");
							if (nPocetUspesnychZiakov > 0)
								m_Form.m_UserConsole.Add("Podarilo sa zapísať údaje pre " + nPocetUspesnychZiakov + " záznamov (žiak-predmet).");
							if (nPocetNeuspesnychZiakov > 0)
							{
								if (c2xLen > 0)
									m_Form.m_UserConsole.Add("Nepodarilo sa zapísať údaje pre " + c2xLen + " záznamov (žiak-predmet).");
								if (nPocetNeuspesnychZiakov - c2xLen > 0)
									m_Form.m_UserConsole.Add("Nedostatky v zadaných údajoch: " + (nPocetNeuspesnychZiakov - c2xLen) + " záznamov (žiak-predmet).");
							}
							// The stored success rate is the percentage of unchanged or written
							// records, with 50 when there were none. Example: 3 unchanged, 5
							// written and 2 failed give 100*8/10 = 80.
							int pdVal = nPocetUspesnychZiakov == 0 && t2Len == 0 && nPocetNeuspesnychZiakov == 0
								? 50
								: (
									100*(t2Len+nPocetUspesnychZiakov) / (t2Len+nPocetUspesnychZiakov+nPocetNeuspesnychZiakov)
								);
							ZberInfo.SaveOdoslanie(m_Form, Const.ODOSLAT_STAT.MATURITNE_VYSLEDKY, pdVal);
						}
					}

 					// Subscription check mode. It compares the server's student list with the
 					// local examinees and returns before the generic logout further down.
 					if ( coSaPosiela == Const.ODOSLAT_STAT.MATURITA_ODBER_VYSLEDKOV_PRIHLASENIE )
					{
						if (!buploadCrash)
						{
							List<Dictionary<string,string>> xak1 = ziaciZoznamZWebuNovy(urlRoot);
							if (xak1 == null)
							{
								evberaMessageBox.Show(m_Form, "Nepodarilo sa prečítať zoznam žiakov zo serveru " + urlRoot,"aSc Agenda - Oznam");
							}
							else
							{
								Hashtable xostNa1502 = new Hashtable();
								int nAsc9999 = 0;
								int nRoot11111 = 0;
								foreach(Dictionary<string,string> ak2 in xak1)
								{
									string xid = ak2["id"];
									// Duplicate server rows are counted once. The table also
									// records which local students the server lists.
									if (xostNa1502.ContainsKey(xid))
										continue;
									xostNa1502.Add(xid,1);
									// Each server code must be a local birth number, belong to a
									// prepared examinee and carry the chosen school code. Each
									// failed condition counts as one mismatch.
									if (sRodnyCislo.ContainsKey(xid))
									{
										if (!dziaci.ContainsKey(xid))
										{
											m_Form.m_UserConsole.Add("Chyba. V oficiálnych zoznamoch (na serveri) je uvedený žiak s kódom " + xid + " (" + sRodnyCislo[xid] + "), avšak v školskom zozname (v programe aScAgenda) nie je evidovaný ako maturant.");
											++nAsc9999;
											continue;
										}
										ZiakMaturita zdetti = dziaci[xid];
										if (zdetti.kod_skoly != sKodSkoly2)
										{
											m_Form.m_UserConsole.Add("Chyba. V oficiálnych zoznamoch (na serveri) je uvedený žiak s kódom " + xid + " (" + sRodnyCislo[xid] + ") v škole " + sKodSkoly2 + ", avšak v školskom zozname (v programe aScAgenda) je evidovaný v škole " + zdetti.kod_skoly + ".");
											++nAsc9999;
											continue;
										}
										++nRoot11111;
									}
									else
									{
										m_Form.m_UserConsole.Add("Chyba. V oficiálnych zoznamoch (na serveri) je uvedený žiak s kódom " + xid + ", avšak v školskom zozname (v programe aScAgenda) nie je evidovaný.");
										++nAsc9999;
									}
								}

								// Local examinees of the chosen school that the server does not
								// list are also mismatches, except students the form filters out
								// as departed.
								foreach(string xdti in sRodnyCislo.Keys)
								{
									if (xostNa1502.ContainsKey(xdti))
										continue;

									if (!dziaci.ContainsKey(xdti))
										continue;

									ZiakMaturita zdetti = dziaci[xdti];
									if (zdetti.kod_skoly != sKodSkoly2)
										continue;
									if (m_Form.FiltrujOdidenehoZiaka(zdetti.sr))
										continue;

									m_Form.m_UserConsole.Add("Chyba. V oficiálnych zoznamoch (na serveri) nie je uvedený žiak s kódom " + xdti + " (" + sRodnyCislo[xdti] + ") pre školu " + sKodSkoly2 + ", avšak v školskom zozname (v programe aScAgenda) je zaevidovaný ako maturant.");
									++nAsc9999;
								}
								
								// Logs out before showing results, because the session is not used
								// again in this mode.
								if (!buploadCrash)
									TELVOTORTools.UploadDataSimple(urlRoot + "skola/odhlasenie", null);

								if (m_Form.m_UserConsole.Count() > 0)
								{
									m_Form.m_UserConsole.Add("---------------------------------------------------------------");

									if (nRoot11111 > 0)
										m_Form.m_UserConsole.Add("Počet maturantov zaevidovaných správne (zhodne) na serveri aj v programe aScAgenda: " + nRoot11111);
									if (nAsc9999 > 0) {
										m_Form.m_UserConsole.Add("Počet nezrovnalostí (nezaevidovaných maturantov, prípadne preklepov alebo chýb v rodných číslach): " + nAsc9999);
										m_Form.m_UserConsole.Add("Vo vlastnom záujme odporúčame všetky nezrovnalosti vyriešiť ešte pred prihlásením sa na odber výsledkov EČ MS.");
									}

									m_Form.m_UserConsole.ShowAndSaveDialog("Zoznam hlásení");
									// Returns false when no student matches. When some mismatch,
									// the user must confirm with Yes to continue; the default
									// button is No.
									if (nRoot11111 == 0)
										return false;

									if (nAsc9999 > 0) {
										DialogResult resDialog = evberaMessageBox.Show(m_Form, "Chcete napriek nezrovnalostiam pokračovať v prihlásení sa na odber výsledkov?",
																  "aSc Agenda - Otázka", MessageBoxButtons.YesNoCancel,
																  MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
										if (resDialog != DialogResult.Yes)
											return false;
									}
								}
							}
						}
						// A failed login or missing list does not block the subscription outright,
						// but continuing needs an explicit Yes.
						if (buploadCrash) {
							DialogResult resDialog = evberaMessageBox.Show(m_Form, "Na server " + urlRoot + " sa za účelom skontrolovania rodných čísiel nepodarilo prihlásiť.\n\n" +
													  "Chcete napriek tomu pokračovať v prihlásení sa na odber výsledkov?",
													  "aSc Agenda - Otázka", MessageBoxButtons.YesNoCancel,
													  MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
							if (resDialog != DialogResult.Yes)
								return false;
						}

						return true;
					}

					// The upload modes log out here; failed runs skip it.
					if (!buploadCrash)
						TELVOTORTools.UploadDataSimple(urlRoot + "skola/odhlasenie", null);
				}
				catch(Exception exc)
				{
					// Network errors end here. The progress window is closed and the failure is
					// logged. The PRIHLASENIE mode still returns true, so the results login can go
					// on without the comparison.
					if (m_Form.mainProgress != null)
						m_Form.mainProgress.Close();
					Tools.EvidujCrash(exc,"upload na telvotor");
					m_Form.EndWaitCursor();
					if (coSaPosiela == Const.ODOSLAT_STAT.MATURITA_ODBER_VYSLEDKOV_PRIHLASENIE)
					{
						evberaMessageBox.Show(m_Form, "Nepodarilo sa skontaktovať so serverom "+urlRoot+". Skontrolujte prosím Vaše pripojenie na Internet a skúste " +
								"znovu.\n\nTaktiež je možné, že momentálne nefunguje server "+urlRoot+". V takom prípade však prihlasovanie na odber výsledkov môže pokračovať.",
								"aSc Agenda - Chybové hlásenie", MessageBoxButtons.OK, MessageBoxIcon.Warning);
						return true;
					}
					evberaMessageBox.Show(m_Form,"Informácie sa nepodarilo odoslať. Skontrolujte prosím Vaše pripojenie na Internet a skúste znovu.\n\n"+
						"Taktiež je možné, že momentálne nefunguje server "+urlRoot+".",
						"aSc Agenda - Chybové hlásenie", MessageBoxButtons.OK, MessageBoxIcon.Warning);
					Tools.PosliNamCrashe(m_Form, false, exc);
					return false;
				}
				finally
				{
					// Restores the process-wide certificate callback even when an early return or
					// an exception leaves the try block.
					ServicePointManager.ServerCertificateValidationCallback = original;
					m_Form.EndWaitCursor();
				}
			}

			// Final summary for the upload modes; the PRIHLASENIE mode shows its own dialogs. A
			// failure flag shows the console as a failed send and returns false.
			if (m_Form.m_UserConsole.Count() > 0 && coSaPosiela != Const.ODOSLAT_STAT.MATURITA_ODBER_VYSLEDKOV_PRIHLASENIE)
			{
				if ( buploadCrash )
				{
					m_Form.m_UserConsole.ShowModally("Zavrieť", false, "Odoslanie údajov sa nepodarilo");
					return false;
				}
				else
				{
					if (nPocetNeuspesnychZiakov == 0 && nPocetUspesnychZiakov > 0)
					{
						m_Form.m_UserConsole.Add("Prihlásením na stránku "+urlRoot+" sa môžete presvedčiť o prijatých údajoch.");
						m_Form.m_UserConsole.ShowModally("Zavrieť", false, "Odoslanie údajov sa podarilo");
					}
					else
						m_Form.m_UserConsole.ShowAndSaveDialog("Prehľad odoslaní");
				}
			}
			return true;
		}

		/// <summary>
		/// Reads the server's student grid for the current session and returns one dictionary per
		/// row with fixed keys. It returns null when the request gives no bytes or the JSON cannot
		/// be read.
		/// </summary>
		public static List<Dictionary<string,string>> ziaciZoznamZWebuNovy(string urlRoot)
		{
			// Requests up to 5000 rows sorted by student code, so larger schools would get only
			// the first page.
			string urlZiaci = urlRoot + "skola/ziaciZoznam/gridData?_search=false&rows=5000&page=1&sidx=kod_ziaka&sord=asc";
			Tools.EvidujRunLog("Idem čítať: " + urlZiaci);
			byte[] hsu = TELVOTORTools.UploadDataSimple(urlZiaci, null);
			if (hsu == null) {
				Tools.EvidujRunLog("Prečítané z " + urlZiaci + " : null");
				return null;
			}

			string vkod = System.Text.Encoding.UTF8.GetString(hsu);

			try
			{
				// fastJSON decodes the reply into dictionaries and ArrayLists. Each row's "cell"
				// array is read by position: 0 code, 1 teaching language, 2 foreign language, 3
				// its level, 4 mathematics, 5 SJSL, 6 health disadvantage, 7 term. A row with
				// fewer cells throws and makes the whole result null.
				Dictionary<string,object> parser = fastJSON.JsonParser.JsonDecode(vkod) as Dictionary<string,object>;
				ArrayList darr = parser["rows"] as ArrayList;
				List<Dictionary<string,string>> maparr = new List<Dictionary<string,string>>();
				foreach(Dictionary<string,object> dict1 in darr)
				{
					string id = (string)dict1["id"];
					ArrayList subarr = dict1["cell"] as ArrayList;

					Dictionary<string,string> dsType = new Dictionary<string,string>();
					dsType["id"] = (string)subarr[0];
					dsType["vj"] = (string)subarr[1];
					dsType["cj"] = (string)subarr[2];
					dsType["cj_uroven"] = (string)subarr[3];
					dsType["mat"] = (string)subarr[4];
					dsType["sjsl"] = (string)subarr[5];
					dsType["zdrav"] = (string)subarr[6];
					dsType["termin"] = (string)subarr[7];
					maparr.Add(dsType);
				}
				return maparr;
			}
			catch (Exception exc)
			{
				Tools.EvidujRunLog(urlRoot + " parse failed:\r\n" + exc.ToString());
			}
			// Reached only after a parse exception, which has already been logged.
			return null;
		}

		/// <summary>
		/// Extracts the selected option value of every select element whose id is in single quotes,
		/// keyed by that id. Example: "&lt;select id='a'&gt;&lt;option value='0'&gt;&lt;option
		/// value='1' selected&gt;&lt;/select&gt;" gives a → "1". Selects with no selected option
		/// are left out.
		/// </summary>
		public static Dictionary<string,string> GetSelectValues(string html)
		{
			Dictionary<string,string> selectie = new Dictionary<string,string>();

			string workpHtml = html;
			string startWord = "<select id='";
			int countKar = workpHtml.IndexOf(startWord);
			while (countKar >= 0)
			{
				int countKarEnd = workpHtml.IndexOf("</select>", countKar);
				// Stops when no closing tag follows the current select, so a truncated page ends
				// the scan instead of throwing.
				if ( countKar < 0 || countKarEnd < 1 || countKarEnd <= countKar )
					break;
				string repre = workpHtml.Substring(countKar, countKarEnd - countKar);
				repre = repre.Substring(startWord.Length);
				// The id runs up to the first single quote after the start marker; an empty id
				// skips the element.
				int scountKar = repre.IndexOf("'");

				if (scountKar > 0)
				{
					string id = repre.Substring(0, scountKar);

					// hladaj najprv <options value='sd' selected'
					int scountKar2 = -1;
					// Scans every option tag in the element. When more than one option is marked
					// selected, the later one overwrites the earlier value.
					while (true)
					{
						scountKar2 = repre.IndexOf("<option value='", scountKar2 + 1);
						if (scountKar2 < 0)
							break;
						int countKar3 = repre.IndexOf(">",scountKar2);
						if (countKar3 < 0)
							break;

						string repre2 = repre.Substring(scountKar2, countKar3 - scountKar2);
						if (repre2.Contains("selected"))
						{
							repre2 = repre2.Substring("<option value='".Length);
							countKar3 = repre2.IndexOf("'");
							if (countKar3 > 0)
							{
								string oValue = repre2.Substring(0,countKar3);

								selectie[id] = oValue;
							}
						}
					}
				}

				// The next search starts just past the closing tag of the element just read.
				countKar = workpHtml.IndexOf(startWord, countKarEnd + 5);
			}

			return selectie;
		}
	}
}
