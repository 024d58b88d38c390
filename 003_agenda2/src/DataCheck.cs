/*
 * Checks and generates school data held in the MainForm's data set: class codes, catalogue
 * numbers, birth-number strings, IČO and PSČ values, the required school address fields, web
 * logins and passwords, card and book numbers, and ISIC numbers read from a CSV file. Most
 * instance methods read through m_Form and report problems either to m_Form.m_UserConsole, when
 * bReportConsole is set, or in message boxes. Generated logins and card numbers are checked
 * against both the student tables and the Ucitel table, so one value is not handed to both. The
 * ISIC part keeps state between calls. ISICotvorSubor loads the list and clears the used-number
 * cache, and each later ISICdajVolneData call assigns the next unused entry in round-robin order,
 * so the file must be opened first.
 */
using System;
using System.Text;
using System.Data;
using System.Collections;
using System.Windows.Forms;
using System.Collections.Generic;

namespace agenda2 {

    public class DataCheck {
        /// <summary>
        /// Return codes of JeRodneCisloKorektne. KontrolujTrieduZiaciRodneCislo treats only
        /// RODNE_CISLO_ZLE as an error.
        /// </summary>
        public const int RODNE_CISLO_ZLE		= 0;
        public const int RODNE_CISLO_MOZE_BYT	= 1;
        public const int RODNE_CISLO_SUPER		= 2;

        public const string NEDOSTATOCNE_HESLO_MSG = "Heslo na prihlasovanie na školské www stránky je nedostatočné. Zvoľte prosím heslo, ktoré nie je uhádnuteľné - aspoň 5 znakov a najlepšie také, ktoré obsahuje aj čísla aj písmená.";
        public const string TAKY_LOGIN_UZ_EXISTUJE = "Zvolené prihlasovacie meno na školské www stránky už má iný používateľ. Zvoľte prosím iné prihlasovacie meno.";

        /// <summary>
        /// Owner form. Data lookups, console reports and m_CurrentYear all go through it, so the
        /// instance methods need it set.
        /// </summary>
        private MainForm m_Form;

        //************* pomocne ****************
        private static Random hesloRandom = new Random();

        //************* ISIC **************
        public static String ICdescriptor = "A6B8C9D7E";
        /// <summary>
        /// Read by MakeRandomICKnihy and JePlatneICKnihy the same way ICdescriptor is read. A digit
        /// character d at a position means that position carries the d-th IČO digit (1-based), and
        /// any other character means a random digit. Both descriptors are public and writable, so
        /// changing one also changes which numbers the matching JePlatne method accepts.
        /// </summary>
        public static String ICdescriptorKnihy = "AFB8C9DE";
        /// <summary>
        /// ISICdata records added by ISICpridajData. The field is null until ISICotvorSubor first
        /// runs, so ISICdajVolneData needs that call first.
        /// </summary>
        private ArrayList m_isic_data;
        /// <summary>
        /// Round-robin index into m_isic_data where the next search for a free number starts. It is
        /// kept between calls and wrapped modulo the list size.
        /// </summary>
        private int m_isic_data_pointer;
        /// <summary>
        /// Cache of ISIC numbers already in use. ISICdajVolneDataDataRow builds it lazily, and it
        /// is reset to null whenever a file is opened.
        /// </summary>
        private Hashtable m_isic_pouzite_cisla;

        public DataCheck(MainForm aForm) {
            m_Form = aForm;
        }

		/// <summary>
		/// A class code must be non-empty, at most five characters long and unique among Trieda
		/// rows. Every check runs, so each problem is reported, and the result is false if any
		/// check fails.
		/// </summary>
		public bool KontrolujTrieduCislo(DataRow rTrieda, bool bReportConsole) {
			bool ret = true;

			if(rTrieda["p_cislo"]==DBNull.Value || rTrieda["p_cislo"].ToString().Trim()=="") {
				ret = false;
				if(bReportConsole) m_Form.m_UserConsole.Add("Trieda "+rTrieda["Meno"]+" nemá zadaný kód triedy.");
			} else if(rTrieda["p_cislo"].ToString().Length>5) {
				ret = false;
				if(bReportConsole) m_Form.m_UserConsole.Add("Kód triedy "+rTrieda["Meno"]+" má viac ako päť znakov.");
			}


			// An empty string is not DBNull, so it still goes through the duplicate scan. A class
			// with a blank code is also matched against other classes whose code is blank or
			// DBNull.
			if(rTrieda["p_cislo"]!=DBNull.Value) {
				string t_cislo = rTrieda["p_cislo"].ToString();

				for(int i = 0; i<m_Form.GetDataSet().Trieda.Count; i++) {
					DataRow row = m_Form.GetDataSet().Trieda[i];

					// The comparison uses ToString, so a DBNull code in another row reads as an
					// empty string. The row being checked is skipped by reference.
					if(row!=rTrieda && row["p_cislo"].ToString()==t_cislo) {
						ret = false;
						if(bReportConsole) m_Form.m_UserConsole.Add("Trieda "+row["Meno"]+" má rovnaký kód ako trieda "+rTrieda["Meno"]+".");
					}
				}
			}

			return ret;
		}

		/// <summary>
		/// Each student kept by FiltrujOdidenehoZiaka needs a catalogue number below 100, and no
		/// number may be used twice. The method returns false when the class has no student rows at
		/// all.
		/// </summary>
		public bool KontrolujTrieduZiaciKatCislo(DataRow rTrieda, bool bReportConsole) {
			int max_kat = 0;
			bool ret = true;
			// Occurrence counts indexed by catalogue number. Values of 500 or more are not
			// counted.
			int [] pouzite = new int[500];
			for(int i=0; i<500; i++) pouzite[i] = 0;

			MainDataSet.StudentRow[] rStudent = (MainDataSet.StudentRow[])m_Form.GetDataSet().Student.Select("TriedaID = "+rTrieda["TriedaID"]);

			// This emptiness test counts every student row of the class, including the ones
			// skipped below by FiltrujOdidenehoZiaka.
			if(rStudent.GetLength(0)==0) {
				ret = false;
				if(bReportConsole) m_Form.m_UserConsole.Add("Trieda "+rTrieda["Meno"]+" nemá žiadnych žiakov.");
			}


			for(int i = 0; i<rStudent.GetLength(0); i++) {
        if(m_Form.FiltrujOdidenehoZiaka(rStudent[i])) {
          continue;
        }

				// A DBNull value converts to an empty string, so a missing number is caught here
				// before the int cast.
				if(rStudent[i]["p_cislo_katalogu"].ToString()=="") {
					ret = false;
					if(bReportConsole) m_Form.m_UserConsole.Add(this.m_Form.m_DataFormat.GetStudentNameFullZiak(rStudent[i])+" - nemá zadané číslo v katalógu triedy.");
				} else {
					int t_kat = (int)rStudent[i]["p_cislo_katalogu"];
					// Numbers of 100 or more are reported here and do not raise max_kat, so the
					// duplicate scan covers only 1..max_kat. Example: numbers 3, 5, 5 and 120 give
					// max_kat 5, one "too high" message for 120 and one duplicate message for 5.
					if(t_kat>=100) {
						ret = false;
						if(bReportConsole) m_Form.m_UserConsole.Add(this.m_Form.m_DataFormat.GetStudentNameFullZiak(rStudent[i])+" - číslo v katalógu triedy je príliš vysoké.");
					} else if(t_kat>max_kat) max_kat = t_kat;

					if(t_kat<500) pouzite[t_kat]++;
				}
			}

			// The scan starts at 1, so duplicates of number 0 are not reported.
			for(int i = 1; i<=max_kat; i++) {
				if(pouzite[i]>1) {
					ret = false;
					if(bReportConsole) m_Form.m_UserConsole.Add("Katalógové číslo "+i+" používa viac žiakov.");
				}
			}

      return ret;
    }

		/// <summary>
		/// Loops until every field whose flag is set differs from its DataDef default and is not
		/// empty. The first pass asks Yes/No/Cancel, and each pass opens m_Form.EditujVseobecne
		/// with the still-missing fields highlighted. Returns false when the user declines or the
		/// dialog does not end with OK, and true once all requested fields pass.
		/// </summary>
		public bool CheckAdresa(IWin32Window parent, bool bIcoSkoly, bool bTelefon, bool bDruhSkoly, bool bEmail, bool bPSC, bool bUlica, bool bMiesto, bool bMenoSkoly, bool bOkres, bool bMenoSkolyKratke, bool bKodSkoly, bool bKODSKO) {
			// Loads the Vseob values so that the GetAskValue reads below see current data.
			m_Form.m_DataManag.FillSimple("Vseob");
			DialogResult ret;
			string ico = m_Form.m_DataManag.GetAskValue("IČO Školy").Trim();
			string telefon = m_Form.m_DataManag.GetAskValue("Telefón").Trim();
			string druhskoly = m_Form.m_DataManag.GetAskValue("Druh školy kód").Trim();
			string email = m_Form.m_DataManag.GetAskValue("E-mail školy").Trim();
			string psc = m_Form.m_DataManag.GetAskValue("PSC").Trim();
			string ulica = m_Form.m_DataManag.GetAskValue("Ulica").Trim();
			string mesto = m_Form.m_DataManag.GetAskValue("Miesto").Trim();
			string menoskoly = m_Form.m_DataManag.GetAskValue("Meno školy").Trim();
			string menoskolykratke = m_Form.m_DataManag.GetAskValue("Meno školy krátke").Trim();
			string okres = m_Form.m_DataManag.GetAskValue("Okres").Trim();
			string kodskoly = m_Form.m_DataManag.GetAskValue("Kód školy").Trim();
			string KODSKO = m_Form.m_DataManag.GetAskValue("KODSKO").Trim();

			string mestop = "";
			// jesvmeste starts true when the stored Miesto already differs from its default. While
			// it is true, the default Miesto value no longer counts as missing.
			bool jesvmeste = mesto != DataDef.GetDefaultVseobValue("Miesto");
			bool firstPass = true;

			// A Druh školy kód value must also pass FilterCombo.ValidateValue against DRUHSK. For
			// Miesto, only an empty value keeps the loop running once jesvmeste is true.
			while(
				(bKodSkoly && (kodskoly == DataDef.GetDefaultVseobValue("Kód školy") || kodskoly == ""))
				|| (bIcoSkoly && (ico == DataDef.GetDefaultVseobValue("IČO Školy") || ico == "")) 
				|| (bTelefon && (telefon == DataDef.GetDefaultVseobValue("Telefón") || telefon == "")) 
				|| (bDruhSkoly && (druhskoly == DataDef.GetDefaultVseobValue("Druh školy kód") || druhskoly == "" || !FilterCombo.ValidateValue("DRUHSK", druhskoly)))  
				|| (bEmail && (email == DataDef.GetDefaultVseobValue("E-mail školy") || email == "")) 
				|| (bPSC && (psc == DataDef.GetDefaultVseobValue("PSC") || psc == "")) 
				|| (bUlica && (ulica == DataDef.GetDefaultVseobValue("Ulica") || ulica == "")) 
				|| (bMiesto && ((!jesvmeste && mesto == DataDef.GetDefaultVseobValue("Miesto")) || mesto == ""))
				|| (bOkres && (okres == DataDef.GetDefaultVseobValue("Okres") || okres == "")) 
				|| (bMenoSkoly && (menoskoly == DataDef.GetDefaultVseobValue("Meno školy") || menoskoly == ""))
				|| (bMenoSkolyKratke && (menoskolykratke == DataDef.GetDefaultVseobValue("Meno školy krátke") || menoskolykratke == ""))
				|| (bKODSKO && (KODSKO == DataDef.GetDefaultVseobValue("KODSKO") || KODSKO == ""))
			) {
				if(firstPass) {
					ret = MainTools.evberaMessageBox.Show(parent, "Nie sú zadané všetky povinné údaje o Vašej škole, bez nich nemôže odoslanie prebehnúť.\nChcete tieto údaje zadať teraz?", "aSc Agenda - Otázka", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
					if(ret!=DialogResult.Yes) return false;
					firstPass = false;
				}
				MainTools.evberaMessageBox.Show(parent, "V nasledujúcom dialógovom okne vyplňte prosím všetky žlté políčka správnymi hodnotami.", "aSc Agenda - Oznam");

				// Each flag marks one field as still missing, and the two literal false arguments
				// are never highlighted. The Miesto flag uses !jesvmeste, so Miesto stays
				// highlighted until the user has confirmed the default town.
				ret = m_Form.EditujVseobecne(parent, 
						bIcoSkoly && (ico == DataDef.GetDefaultVseobValue("IČO Školy") || ico == ""),
						bMenoSkoly && (menoskoly == DataDef.GetDefaultVseobValue("Meno školy") || menoskoly == ""),
						bEmail && (email == DataDef.GetDefaultVseobValue("E-mail školy") || email == ""),
						false,
						bDruhSkoly && (druhskoly == DataDef.GetDefaultVseobValue("Druh školy kód") || druhskoly == "" || !FilterCombo.ValidateValue("DRUHSK", druhskoly)), 
						bTelefon && (telefon == DataDef.GetDefaultVseobValue("Telefón") || telefon == ""),
						bMiesto && (!jesvmeste || mesto == DataDef.GetDefaultVseobValue("Miesto") || mesto == ""),
						bUlica && (ulica == DataDef.GetDefaultVseobValue("Ulica") || ulica == ""),
						bPSC && (psc == DataDef.GetDefaultVseobValue("PSC") || psc == ""),
						bKodSkoly && (kodskoly == DataDef.GetDefaultVseobValue("Kód školy") || kodskoly == ""),
						bOkres && (okres == DataDef.GetDefaultVseobValue("Okres") || okres == ""),
						bMenoSkolyKratke && (menoskolykratke == DataDef.GetDefaultVseobValue("Meno školy krátke") || menoskolykratke == ""),
						bKODSKO && (KODSKO == DataDef.GetDefaultVseobValue("KODSKO") || KODSKO == ""),
						false);

				if(ret!=DialogResult.OK) return false;

				// Values are read again after the dialog, so the loop condition tests what the
				// user just saved.
				ico = m_Form.m_DataManag.GetAskValue("IČO Školy").Trim();
				telefon = m_Form.m_DataManag.GetAskValue("Telefón").Trim();
				druhskoly = m_Form.m_DataManag.GetAskValue("Druh školy kód").Trim();
				email = m_Form.m_DataManag.GetAskValue("E-mail školy").Trim();
				psc = m_Form.m_DataManag.GetAskValue("PSC").Trim();
				ulica = m_Form.m_DataManag.GetAskValue("Ulica").Trim();
				mesto = m_Form.m_DataManag.GetAskValue("Miesto").Trim();
				menoskoly = m_Form.m_DataManag.GetAskValue("Meno školy").Trim();
				okres = m_Form.m_DataManag.GetAskValue("Okres").Trim();
				menoskolykratke = m_Form.m_DataManag.GetAskValue("Meno školy krátke").Trim();
				kodskoly = m_Form.m_DataManag.GetAskValue("Kód školy").Trim();
				KODSKO = m_Form.m_DataManag.GetAskValue("KODSKO").Trim();


				// When Miesto equals its default and has not been confirmed, the user is asked
				// about it. Yes sets jesvmeste and stores the value in mestop, so the loop can end
				// with the default town. No keeps the loop going.
				if(mesto==DataDef.GetDefaultVseobValue("Miesto") && mestop!=mesto && !jesvmeste) {
					if(MainTools.evberaMessageBox.Show(parent, "Ste si naozaj istý, že Vaša škola je v meste "+mesto+" ?", "aSc Agenda - Otázka", MessageBoxButtons.YesNo, MessageBoxIcon.Question)==DialogResult.Yes) {
						jesvmeste=true;
						mestop = mesto;
					} else jesvmeste=false;
				}
			}

			return true;
		}

		/// <summary>
		/// Reads only the first six characters. Characters 1-2 give the year, 3-4 the month (minus
		/// 50 when above 50) and 5-6 the day, so mesiac holds the year and rok the day. Returns
		/// DateTime.MinValue for input shorter than six characters, non-numeric pairs or an
		/// impossible date.
		/// </summary>
		public DateTime RodneCisloNaDatum(string rc) {
			if(rc.Length<6) return DateTime.MinValue;

			string rok_s = rc.Substring(4, 2);
			string mesiac_s = rc.Substring(0, 2);
			string den_s = rc.Substring(2, 2);

			int rok=0, mesiac=0, den=0;

			try {
				rok = int.Parse(rok_s);
				mesiac = int.Parse(mesiac_s);
				den = int.Parse(den_s);

				// Century rule: a two-digit value v becomes 1900+v, or 2000+v when 2000+v is not
				// later than m_CurrentYear+1. Example: v = 10 maps to 2010 once m_CurrentYear is
				// at least 2009.
				mesiac += 1900;
				if(mesiac+100<=m_Form.m_CurrentYear+1) mesiac += 100;
			} catch {
				return DateTime.MinValue;
			}

			// A month above 50 is shifted down by 50, so 55 and 05 both mean month 5.
			if(den>50) den -= 50;

			try {
				return new DateTime(mesiac, den, rok);
			} catch {
				return DateTime.MinValue;
			}			
		}

      /// <summary>
      /// Instance shortcut that passes this form, so the century rule uses m_CurrentYear.
      /// </summary>
      public int JeRodneCisloKorektne(string rc) {
          return JeRodneCisloKorektne(m_Form, rc);
      }

		//http://www.forum.aspfree.sk/forum/archiv/ochrana_osobnych_udajov-t126019-f3.html
		public static int JeRodneCisloKorektne(MainForm m_Form, string rc) {
			rc = rc.Trim();
			// Removes each space and dot one at a time, so '12 34.56/789' becomes '123456/789'.
			while(true) {
				int i = rc.IndexOfAny(new char [] {' ', '.'});
				if(i<0) break;
				rc = rc.Substring(0, i)+rc.Substring(i+1);
			}
			
			if(rc.Length<6) return RODNE_CISLO_ZLE;

			string rok_s = rc.Substring(4, 2);
			string mesiac_s = rc.Substring(0, 2);
			string den_s = rc.Substring(2, 2);

			int rok=0, mesiac=0, den=0, rok2=0, mesiac2=0;

			try {  
				// The year and month pairs must be digits. The leading pair is not digit-checked
				// and relies on int.Parse alone.
				if(!Char.IsDigit(rok_s, 0) || !Char.IsDigit(rok_s, 1)) return RODNE_CISLO_ZLE;

				rok = int.Parse(rok_s);
				mesiac = mesiac2 = int.Parse(mesiac_s);
				if(!Char.IsDigit(den_s, 0) || !Char.IsDigit(den_s, 1)) return RODNE_CISLO_ZLE;

				// rok2 keeps the raw middle pair, possibly above 50, for the checksum, and mesiac2
				// keeps the raw leading pair.
				den = rok2 = int.Parse(den_s);
				mesiac += 1900;

                if (m_Form != null) {
                    if (mesiac + 100 <= m_Form.m_CurrentYear + 1)
                        mesiac += 100;
                } else if (mesiac + 100 <= DateTime.Now.Year)
                    mesiac += 100;
                
			} catch {
				return RODNE_CISLO_ZLE;
			}

			if(den>50) den -= 50;

			// After the shift the month must be 1 to 12. The DateTime constructor then rejects
			// impossible days, such as 31 in a 30-day month.
			if(den<1 || den>12) return RODNE_CISLO_ZLE;
			try { 
				DateTime x = new DateTime(mesiac, den, rok);
			} catch {
				return RODNE_CISLO_ZLE;
			}

			// A bare six-character date with no suffix is graded RODNE_CISLO_ZLE.
			if(rc.Length<7) return RODNE_CISLO_ZLE;

			string koncovka = rc.Substring(6);
			if(koncovka[0]=='/') koncovka = koncovka.Substring(1);

			if(koncovka.Length<3 || koncovka.Length>4) return RODNE_CISLO_ZLE;

			//kontrola
			try {
				// A suffix of 0000 returns RODNE_CISLO_SUPER straight away, before the sum check.
				if(koncovka=="0000") return RODNE_CISLO_SUPER;

				int kon_i = int.Parse(koncovka);
				// kontrola1 sums the 1st, 3rd, 5th, 7th and 9th digits and kontrola2 sums the 2nd,
				// 4th, 6th, 8th and 10th, with the suffix read as four digits. A three-digit
				// suffix abc is read as 0abc. The check passes when the two sums differ by a
				// multiple of 11. Example: 0101011234 gives 0+0+0+1+3=4 and 1+1+1+2+4=9, a
				// difference of 5, so it fails.
				int kontrola1 = rok / 10;
				int kontrola2 = rok % 10;
				kontrola1 += rok2/10;
				kontrola2 += rok2%10;
				kontrola1 += mesiac2/10;
				kontrola2 += mesiac2%10;
				kontrola1 += kon_i/1000;
				kontrola2 += kon_i/100 % 10;
				kontrola1 += kon_i/10 % 10;
				kontrola2 += kon_i % 10;

				// A failed sum still gives RODNE_CISLO_SUPER for a three-digit suffix when the
				// leading pair is at most 53 and above the clock year's last two digits. Every
				// other failure gives RODNE_CISLO_MOZE_BYT, not RODNE_CISLO_ZLE.
				if(Math.Abs(kontrola1-kontrola2)%11!=0) {
					if(koncovka.Length==3 && mesiac2<=53) {
						if(mesiac2>DateTime.Now.Year%100) return RODNE_CISLO_SUPER;
					}
						return RODNE_CISLO_MOZE_BYT;
				}
			} catch {
				return RODNE_CISLO_ZLE;
			}

			return RODNE_CISLO_SUPER;
		}

		/// <summary>
		/// Uses the same date layout and century rule as RodneCisloNaDatum after removing spaces,
		/// dots and commas. pohlavie is 1, or 2 when the middle pair is above 50. pohlavie is set
		/// before the date is built, so an impossible date returns false with datumNarodenia at
		/// MinValue but pohlavie already 1 or 2.
		/// </summary>
		public bool ParseRodneCislo(string rc, out DateTime datumNarodenia, out int pohlavie) {

            string text = rc.Trim().Replace(" ", "").Replace(".", "").Replace(",", "");

			bool error = false;
			pohlavie = 0;
			datumNarodenia = DateTime.MinValue;

			if(text.Length<6) error = true;

			if(!error) {    
				string rok_s = text.Substring(4,2);
				string mesiac_s = text.Substring(0,2);
				string den_s = text.Substring(2,2);

				int rok=0, mesiac=0, den=0;

				try {  
					rok = int.Parse(rok_s);
					mesiac = int.Parse(mesiac_s);
					den = int.Parse(den_s);

					mesiac+=1900;
					if(mesiac+100<=m_Form.m_CurrentYear+1) mesiac += 100;
				} catch {
					error = true;
				}

				if(!error) {
					pohlavie = 1;
					if(den>50) {
						pohlavie = 2;
						den -= 50;
					}

					try {
						datumNarodenia = new DateTime(mesiac, den, rok);
					} catch {
						error = true;
					}
				}
			}
			return !error;
		}

		/// <summary>
		/// Reports each student kept by FiltrujOdidenehoZiaka whose p_rodne_cislo is missing or
		/// graded RODNE_CISLO_ZLE. RODNE_CISLO_MOZE_BYT values pass.
		/// </summary>
		public bool KontrolujTrieduZiaciRodneCislo(DataRow rTrieda, bool bReportConsole) {
			bool ret = true;

			MainDataSet.StudentRow[] rStudent = (MainDataSet.StudentRow[])m_Form.GetDataSet().Student.Select("TriedaID = "+rTrieda["TriedaID"]);
  
			for(int i = 0; i<rStudent.GetLength(0); i++) {
                if(m_Form.FiltrujOdidenehoZiaka(rStudent[i])) {
                    continue;
                }

				object rcO = rStudent[i]["p_rodne_cislo"];

				if(rcO==null || DBNull.Value.Equals(rcO)) {
					ret = false;
					if(bReportConsole) {
						String text = this.m_Form.m_DataFormat.GetStudentNameFullZiak(rStudent[i])+" nemá zadané rodné číslo";
						m_Form.m_UserConsole.Add(text);
					}
				} else {
					// Direct cast, so a non-null column value must be a string.
					string rc = (string) rcO;

                    if (this.JeRodneCisloKorektne(rc) == RODNE_CISLO_ZLE) {
						ret = false;
						if(bReportConsole) {
							String text = this.m_Form.m_DataFormat.GetStudentNameFullZiak(rStudent[i]) + " má nesprávne rodné číslo: " + rcO;
							m_Form.m_UserConsole.Add(text);
						}
					}
				}
			}

			return ret;
		}

		/// <summary>
		/// Accepts exactly nine characters, all digits, so leading zeros must already be present.
		/// focus only controls whether the reason is shown. Example: '12345678' fails on length,
		/// and '12345678A' fails on the character A.
		/// </summary>
		public static bool OverICO(string ico, bool focus) {
			if(ico.Length != 9) {
				if(focus) MessageBox.Show("IČO musí mať 9 cifier. Ak máte kratšie IČO, doplňte nulami zľava. Ak nemáte IČO, použite údaj KODSKO od ÚIPŠ, čiže vaše fiktívne IČO (FIČO) začínajúce cifrou 7.", "aSc Agenda - Oznam");
				return false;
			}

			for(int i=0; i < ico.Length; i++) {
				if(!Char.IsDigit(ico[i])) {
					if(focus) MessageBox.Show("IČO musí obsahovať iba číslice. Vaše zadané IČO obsahuje nepovolený znak '"+ico[i]+"'.", "aSc Agenda - Oznam");

					return false;
				}
			}
         return true;   
		}

		public static bool OverPSC(string psc, bool focus) {
			psc = psc.Trim();	 //neviem, preco som to zacinal pisat, ale dalo by sa, je to vlastne ako OverICO

			// Spaces may appear, but five characters must remain once they are removed, and the
			// trimmed string may be at most six long. So '811 01' passes and '8 1 1 0 1' does not.
			if(psc.Replace(" ", "").Length!=5 || psc.Length>6) {
				if(focus) MainTools.evberaMessageBox.Show("PSČ by malo mať 5 cifier.", "aSc Agenda - Oznam");
				return false;
			}

			for(int i=0; i < psc.Length; i++) {
				if(psc[i]!=' ' && !Char.IsDigit(psc[i])) {
					if(focus) MainTools.evberaMessageBox.Show("PSČ musí obsahovať iba číslice. Vaše zadané PSČ obsahuje nepovolený znak '"+psc[i]+"'.", "aSc Agenda - Oznam");
					return false;
				}
			}

			// Only the first digits 0, 8 and 9 pass. Unlike the checks above, this message is
			// shown whatever focus is.
			if(psc[0]!='0' && psc[0]!='8' && psc[0]!='9') {
				MainTools.evberaMessageBox.Show("PSČ začína nesprávnou číslicou: "+psc[0], "aSc Agenda - Oznam");
				return false;
			}

			return true;
		}

		//meno aj heslo
		public string MakeWWWLoginName(int StudentID) {
			MainDataSet.StudentRow sr = m_Form.m_DataManag.FindStudentFromIDs(StudentID, m_Form.m_CurrentYear);
			MainDataSet.StudentExtraRow er = this.m_Form.GetDataSet().StudentExtra.FindByStudentIDYearIDKopia(sr.StudentID, m_Form.m_CurrentYear, sr.Kopia);

			if(er==null) er = this.m_Form.m_DataManag.MakeStudentExtraRow(sr.StudentID, sr.Kopia);

			return MakeWWWLoginName(sr, er);
		}

		/// <summary>
		/// Joins p_meno and p_priezvisko without spaces, passes the result through
		/// MainTools.Tools.Oddiakritizuj and drops apostrophes. It then appends 1, 2 and so on
		/// until no other student's StudentExtra row and no Ucitel row uses that p_www_login.
		/// Example: if the base is taken, the next candidate is the base followed by 1.
		/// </summary>
		public string MakeWWWLoginName(MainDataSet.StudentRow sr, MainDataSet.StudentExtraRow er) {
			string meno = sr["p_meno"].ToString().Trim().Replace(" ", "") + sr["p_priezvisko"].ToString().Trim().Replace(" ", "");
			string login = MainTools.Tools.Oddiakritizuj(meno).Replace("'", "");
			string current_login = login;

			for(int j = 1; j<100; j++) {
				DataRow[] fs = m_Form.GetDataSet().StudentExtra.Select("p_www_login='"+current_login+"' and StudentID<>"+er.StudentID);

				if(fs==null || fs.Length==0) {
					fs = m_Form.GetDataSet().Ucitel.Select("p_www_login='"+current_login+"'");
					if(fs==null || fs.Length==0) break;
				}

				current_login = login+j;
			}

			return current_login;
		}

		/// <summary>
		/// Teacher version: it excludes this teacher's own row, checks every StudentExtra row, and
		/// doubles quotes inside the filters.
		/// </summary>
		public string MakeWWWLoginName(MainDataSet.UcitelRow ur) {
			string meno = ur["p_meno"].ToString().Trim().Replace(" ", "").Replace("'", "") + ur["p_priezvisko"].ToString().Trim().Replace(" ", "").Replace("'", "");
			string login = MainTools.Tools.Oddiakritizuj(meno);
			string current_login = login;

			for(int j = 1; j<100; j++) {
				DataRow[] fs = m_Form.GetDataSet().Ucitel.Select("p_www_login='"+current_login.Replace("'", "''")+"' and UcitelID<>"+ur.UcitelID);
				if(fs==null || fs.Length==0) {
					fs = m_Form.GetDataSet().StudentExtra.Select("p_www_login='"+current_login.Replace("'", "''")+"'");
					if(fs==null || fs.Length==0) break;
				}

				current_login = login+j;
			}

			return current_login;
		}

		/// <summary>
		/// Ten characters drawn from 33 symbols: the letters a-z without i and o, plus the digits
		/// 1-9. Each character comes from a cryptographic 32-bit value taken modulo 33, and the
		/// result is upper-cased. Example: a value of 100 gives index 1, 'b', returned as 'B'.
		/// </summary>
		public static string MakeWWWLoginHeslo() {
			string digits = "abcdefghjklmnpqrstuvwxyz123456789";
			int passwordLength = 10;
			StringBuilder password = new StringBuilder(passwordLength);
			byte[] buffer = new byte[4];

			using(System.Security.Cryptography.RNGCryptoServiceProvider rng = new System.Security.Cryptography.RNGCryptoServiceProvider()) {
				for(int i = 0; i < passwordLength; i++) {
					rng.GetBytes(buffer);
					int index = (int)(BitConverter.ToUInt32(buffer, 0) % (uint)digits.Length);
					password.Append(digits[index]);
				}
			}

			return password.ToString().ToUpper();
		}

		/// <summary>
		/// Scores a password against the user name, lower-cased and trimmed. An empty password, or
		/// one at distance 0 by MainTools.Tools.StringDistance, scores 0; one- and two-character
		/// passwords score 0.1 and 0.2. Otherwise the score is distance/10, plus 0.1 if it has any
		/// letter and 0.2 if it has any digit, minus (5 - length)/5 below five characters. Example:
		/// 'abc1' at distance 4 scores 0.4+0.1+0.2-0.2 = 0.5.
		/// </summary>
		public static double SkontrolujKvalituHesla(String meno, String heslo) {
			string ameno = meno.ToLower().Trim();
			string aheslo = heslo.ToLower().Trim();
			double ret = 0;

			if(aheslo.Length==0) return 0;

			int len = MainTools.Tools.StringDistance(ameno, aheslo);
			if(len==0) return 0;

			if(aheslo.Length<=1) return 0.1;
			if(aheslo.Length<=2) return 0.2;

			ret = len / 10.0;

			bool bchar = false, bint = false;
			for(int i=0; i<aheslo.Length; i++) {
				if(Char.IsDigit(aheslo, i)) bint = true;
				else if(Char.IsLetter(aheslo, i)) bchar = true;
			}
			if(bchar) ret += 0.1;
			if(bint) ret += 0.2;

			if(aheslo.Length<5) ret -= (5 - aheslo.Length) / 5.0;

			return ret;
		}

		/// <summary>
		/// Returns 'Ucitel' or 'Student' followed by the owner's ID for the first row using the
		/// login, checking teachers first. Returns null when no row uses it.
		/// </summary>
		public string ExistujeTakyLogin(string login) {
			DataRow[] fs = m_Form.GetDataSet().Ucitel.Select("p_www_login='"+login.Replace("'", "''")+"'");
			if(fs!=null && fs.Length>0) return "Ucitel"+fs[0]["UcitelID"];

			fs = m_Form.GetDataSet().StudentExtra.Select("p_www_login='"+login.Replace("'", "''")+"'");
			if(fs!=null && fs.Length>0) return "Student"+fs[0]["StudentID"];

			return null;
		}

		/// <summary>
		/// Builds a number as long as ICdescriptor. Position 0 is always a random digit 1-9. Each
		/// later position copies the IČO digit named by a descriptor digit ('3' copies ico[2]) or
		/// gets a random digit 0-9 for any other character. Returns an empty string unless ico has
		/// nine characters.
		/// </summary>
		private string MakeRandomIC(string ico) {
			if(ico.Length!=9) return "";
    
			string cifry = "0123456789";
			StringBuilder result = new StringBuilder(ICdescriptor.Length);

			result.Append(cifry[hesloRandom.Next(9)+1]);	//prva nemoze byt 0, lebo by cislo bolo zle v XML
			for(int i = 1; i<ICdescriptor.Length; i++) {
				char co = ICdescriptor[i];
				if(Char.IsDigit(co)) result.Append(ico[co-'0'-1]);
				else result.Append(cifry[hesloRandom.Next(10)]);
			}

			string ret = result.ToString();

			return ret;
		}

		/// <summary>
		/// Same construction, driven by ICdescriptorKnihy.
		/// </summary>
		private string MakeRandomICKnihy(string ico) {
			if(ico.Length!=9) return "";
    
			string cifry = "0123456789";
			StringBuilder result = new StringBuilder(ICdescriptorKnihy.Length);

			result.Append(cifry[hesloRandom.Next(9)+1]);	//prva nemoze byt 0, lebo by cislo bolo zle v XML
			for(int i = 1; i<ICdescriptorKnihy.Length; i++) {
				char co = ICdescriptorKnihy[i];
				if(Char.IsDigit(co)) result.Append(ico[co-'0'-1]);
				else result.Append(cifry[hesloRandom.Next(10)]);
			}

			string ret = result.ToString();

			return ret;
		}

		/// <summary>
		/// Tries up to 99 random numbers and returns the first one not used as p_cislo_karty by
		/// another StudentGlobal row or by any Ucitel row. Returns an empty string when the IČO is
		/// not nine characters or every try collides.
		/// </summary>
		public string MakeStudentIC(MainDataSet.StudentGlobalRow gr) {
			string ico = m_Form.m_DataManag.GetAskValue("IČO Školy");

			if(ico.Length!=9) return "";

			for(int j = 1; j<100; j++) {
				string new_ic = MakeRandomIC(ico);

				DataRow[] fs = m_Form.GetDataSet().StudentGlobal.Select("p_cislo_karty='"+new_ic.Replace("'", "''")+"' and StudentID<>"+gr.StudentID);
				if(fs==null || fs.Length==0) {
					fs = m_Form.GetDataSet().Ucitel.Select("p_cislo_karty='"+new_ic.Replace("'", "''")+"'");
					if(fs==null || fs.Length==0) return new_ic;
				}
			}

			return "";
		}

		/// <summary>
		/// Teacher version: it excludes this teacher's own row and checks every StudentGlobal row.
		/// </summary>
		public string MakeUcitelIC(MainDataSet.UcitelRow ur) {
			string ico = m_Form.m_DataManag.GetAskValue("IČO Školy");

			if(ico.Length!=9) return "";

			for(int j = 1; j<100; j++) {              
				string new_ic = MakeRandomIC(ico);

				DataRow[] fs = m_Form.GetDataSet().Ucitel.Select("p_cislo_karty='"+new_ic.Replace("'", "''")+"' and UcitelID<>"+ur.UcitelID);
				if(fs==null || fs.Length==0) {
					fs = m_Form.GetDataSet().StudentGlobal.Select("p_cislo_karty='"+new_ic.Replace("'", "''")+"'");
					if(fs==null || fs.Length==0) return new_ic;
				}
			}

			return "";
		}

		/// <summary>
		/// Same retry scheme for books, checked only against other Kniznica p_ciarovy_kod values.
		/// </summary>
		public string MakeKnihaIC(MainDataSet.KniznicaRow kr) {
			string ico = m_Form.m_DataManag.GetAskValue("IČO Školy");

			if(ico.Length!=9) return "";

			for(int j = 1; j<100; j++) {
				string new_ic = MakeRandomICKnihy(ico);

				DataRow[] fs = m_Form.GetDataSet().Kniznica.Select("p_ciarovy_kod='"+new_ic.Replace("'", "''")+"' and KniznicaID<>"+kr.KniznicaID);
				if(fs==null || fs.Length==0) return new_ic;
			}

			return "";
		}


		//level 0 - nieco je == ""
		//level 1 - len cisla
		//level 2 - spravny ICO + ine cisla
		public bool JePlatneIC(string cislo) {
			if(cislo.Length!=ICdescriptor.Length) return false;

			string ico = m_Form.m_DataManag.GetAskValue("IČO Školy");
			if(ico.Length!=9) return false;

			for(int i=0; i<cislo.Length; i++) if(!Char.IsDigit(cislo, i)) return false;

			for(int i=0; i<ICdescriptor.Length; i++) {
				char co = ICdescriptor[i];

				if(Char.IsDigit(co) && cislo[i]!=ico[co-'0'-1]) return false;
			}
			return true;
		}

		/// <summary>
		/// Same check against ICdescriptorKnihy.
		/// </summary>
		public bool JePlatneICKnihy(string cislo) {
			if(cislo.Length!=ICdescriptorKnihy.Length) return false;

			string ico = m_Form.m_DataManag.GetAskValue("IČO Školy");
			if(ico.Length!=9) return false;

			for(int i=0; i<cislo.Length; i++) if(!Char.IsDigit(cislo, i)) return false;

			for(int i=0; i<ICdescriptorKnihy.Length; i++) {
				char co = ICdescriptorKnihy[i];

				if(Char.IsDigit(co) && cislo[i]!=ico[co-'0'-1]) return false;
			}
			return true;
		}

		#region Cisla pre ISIC
		/// <summary>
		/// Field 0 becomes the number, and fields 1 and 2 the validity dates read by
		/// importBA.ParsujDatum. A line with fewer than three fields or an unreadable date returns
		/// false and adds nothing.
		/// </summary>
		private bool ISICpridajData(string data) {
			data = data.Trim();
			// Each ';;' pair becomes ';' in one pass, so an empty field vanishes and later fields
			// shift left, and ';;;' becomes ';;'.
			string edata = data.Replace(";;", ";");

			string [] pole = edata.Split(';');
			if(pole.Length<3) return false;

			ISICdata id = new ISICdata();

			id.m_cislo = pole[0];

			object odt = importBA.ParsujDatum(pole[1]);
			if(odt==DBNull.Value) return false;
			id.m_plati_od = (DateTime) odt;

			odt = importBA.ParsujDatum(pole[2]);
			if(odt==DBNull.Value) return false;
			id.m_plati_do = (DateTime) odt;

			m_isic_data.Add(id);

			return true;
		}

		/// <summary>
		/// Asks for a CSV file and loads it into a fresh m_isic_data, resetting the pointer and the
		/// used-number cache. A read error is logged and the user may retry, which starts again
		/// with empty data. Returns true only if at least one line was accepted.
		/// </summary>
		public bool ISICotvorSubor() {
			while(true) {
				m_isic_data_pointer = 0;
				this.m_isic_data = new ArrayList();
				this.m_isic_pouzite_cisla = null;  

				try {
					OpenFileDialog ofd = new OpenFileDialog();
					ofd.Title = "Otvorte súbor s číslami ISIC";
					ofd.Filter = "CSV súbor (*.csv)|*.csv";
					// Cancel returns false, with the list already emptied.
					if(ofd.ShowDialog()==DialogResult.Cancel) return false;

                    using(System.IO.StreamReader sr =
                        new System.IO.StreamReader(ofd.OpenFile())) {

                    while (true) {
                        string linka = sr.ReadLine();
                        if (linka == null) break;

						ISICpridajData(linka);
                    }

					sr.Close();
                    }
				} catch(Exception ex) {
					MainTools.Tools.EvidujCrash(ex);
					
					DialogResult ret = MainTools.evberaMessageBox.Show("Chyba pri prístupe k súboru. Skontrolujte, či súbor existuje, máte k nemu prístup a zároveň ho nemáte práve otvorený iným programom.", "aSc Agenda - Chybové hlásenie", MessageBoxButtons.RetryCancel, MessageBoxIcon.Warning);
					// Retry restarts the outer loop. Cancel falls through to break and keeps any
					// lines read before the error.
					if(ret==DialogResult.Retry) continue;
				}

				break;
			} 

			if(m_isic_data.Count>0) return true;

			return false;
		}

        /// <summary>
        /// Typed entry points; both forward to ISICdajVolneDataDataRow.
        /// </summary>
        public bool ISICdajVolneData(MainDataSet.UcitelRow ur) {
            return ISICdajVolneDataDataRow(ur);
        }

        public bool ISICdajVolneData(MainDataSet.StudentExtraRow sr) {
			return ISICdajVolneDataDataRow(sr);
		}

        /// <summary>
        /// Writes the next free number from the loaded file, with its validity dates, into the row
        /// and returns true. Returns false if the row already has a number or every loaded number
        /// is in use. ISICotvorSubor must have run first.
        /// </summary>
        private bool ISICdajVolneDataDataRow(DataRow sr) {
            if(sr["p_isic_cislo"] != DBNull.Value && sr["p_isic_cislo"].ToString().Trim()!="") {
                    return false;
            }

            // The cache is filled once from all StudentExtra and Ucitel rows and then only grows,
            // so numbers assigned in earlier calls stay excluded until another file is opened. A
            // number repeated across different students, or already present when a teacher's
            // number is added, is reported in a message box but still counts as used.
            if(m_isic_pouzite_cisla==null) {
                m_isic_pouzite_cisla = new Hashtable();

                foreach(MainDataSet.StudentExtraRow str in m_Form.GetDataSet().StudentExtra.Rows) {
                    if (!str.Isp_isic_cisloNull()) {
                        if (m_isic_pouzite_cisla.ContainsKey(str.p_isic_cislo)) {
                            if ((int)m_isic_pouzite_cisla[str.p_isic_cislo] != str.StudentID) {
                                MainTools.evberaMessageBox.Show("Číslo '" + str.p_isic_cislo + "' je opakovane použité", 
                                    "aSc Agenda - Chybové hlásenie", MessageBoxIcon.Warning);
                            }
                        } else {
                            m_isic_pouzite_cisla.Add(str.p_isic_cislo, str.StudentID);
                        }
                    }
				}

                foreach (MainDataSet.UcitelRow urr in m_Form.GetDataSet().Ucitel.Rows) {
                    if (!urr.Isp_isic_cisloNull()) {
                        if (m_isic_pouzite_cisla.ContainsKey(urr.p_isic_cislo)) {
                            MainTools.evberaMessageBox.Show("Číslo '" + urr.p_isic_cislo + "' je opakovane použité"
                                ,
                                "aSc Agenda - Chybové hlásenie", MessageBoxIcon.Warning);
                        } else {
                            m_isic_pouzite_cisla.Add(urr.p_isic_cislo, urr.UcitelID);
                        }
                    }
                }
			}

			// Goes at most once around the list, starting at m_isic_data_pointer, and a used entry
			// only advances the pointer. Example: with four entries, pointer 2 and entries 2 and 3
			// in use, entry 0 is assigned and the pointer ends at 1.
			for(int i = 0, num = m_isic_data.Count; i<num; i++) {
				if(m_isic_pouzite_cisla.ContainsKey(((ISICdata) m_isic_data[m_isic_data_pointer]).m_cislo)) {
					m_isic_data_pointer = (m_isic_data_pointer + 1) % num;
				} else {
					ISICdata id = (ISICdata) m_isic_data[m_isic_data_pointer];

					sr["p_isic_cislo"] = id.m_cislo;
					sr["p_isic_plati_od"] = id.m_plati_od;
					sr["p_isic_plati_do"] = id.m_plati_do;

					// Added to the cache so that later calls skip it. The stored value is true
					// rather than an ID.
					m_isic_pouzite_cisla.Add(id.m_cislo, true);
					m_isic_data_pointer = (m_isic_data_pointer + 1) % num;
					return true;
                }
			}

			return false;
		}
		#endregion
				

        /// <summary>
        /// Picks students unless the current view is the Ucitel table.
        /// </summary>
        public System.Collections.Generic.List<DataRow> ISICparseGridOsoby() {
            return ISICparseGridOsoby(m_Form.m_CurrentViewTable != "Ucitel");
        }

        /// <summary>
        /// Returns the grid selection as StudentRow or UcitelRow objects, skipping IDs with no
        /// matching row. When the selection is not keyed by the matching ID column, it falls back
        /// to every student kept by FiltrujOdidenehoZiaka or every teacher kept by FiltrujUcitela.
        /// </summary>
        public System.Collections.Generic.List<DataRow> ISICparseGridOsoby(bool isic) {
            m_Form.m_DataProp.ParseGridSelection(isic?"Student":"Ucitel");

            System.Collections.Generic.List<DataRow> vy = new System.Collections.Generic.List<DataRow>();
            
            if(isic) {
                if(m_Form.m_DataProp.m_SelectedID=="StudentID") {
                    foreach(int kto in m_Form.m_DataProp.m_SelectedIDs) {
                        MainDataSet.StudentRow stu = m_Form.m_DataManag.FindStudentFromIDs(kto, m_Form.m_CurrentYear);
                        if(stu!=null) vy.Add(stu);
                    }
                } else {
                    // Fills the student data before the whole Student table is enumerated.
                    m_Form.m_DataManag.FillStudentWithExtra();

                    foreach(MainDataSet.StudentRow stu in m_Form.GetDataSet().Student) {
                        if(!m_Form.FiltrujOdidenehoZiaka(stu)) {
                            vy.Add(stu);
                        }
                    }
                }
            } else {
                if(m_Form.m_DataProp.m_SelectedID=="UcitelID") {
                    foreach(int kto in m_Form.m_DataProp.m_SelectedIDs) {
                        MainDataSet.UcitelRow stu = m_Form.GetDataSet().Ucitel.FindByUcitelID(kto);
                        if(stu!=null) vy.Add(stu);
                    }
                } else {
                    m_Form.m_DataManag.FillUcitelia();
                    foreach(MainDataSet.UcitelRow stu in m_Form.GetDataSet().Ucitel) {
                        if (!m_Form.FiltrujUcitela(stu)) {
                            vy.Add(stu);
                        }
                    }
                }
            }
           
            return vy;
        }

        /// <summary>
        /// Stops when the IČO prompt returns null. The rows are sent to
        /// frmISICexport.ConnectISICServer only when MainForm.m_povolitIsicCymezaOrg is set.
        /// </summary>
        public void ISICexport(bool isic) {
            string ico = MainTools.Tools.ZadajteICO(m_Form, m_Form);
            if (ico == null) return;
			
                if (MainForm.m_povolitIsicCymezaOrg) {
                    var vy = this.ISICparseGridOsoby(isic);
                    
					frmISICexport.ConnectISICServer(m_Form, "export_isic_itic", vy, true, null);
				}

        }
	}
}
