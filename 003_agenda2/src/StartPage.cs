/*
 * Builds the start panel: a name-day table for each calendar day, lists of students and teachers
 * with a name day or birthday on a given date, upcoming events, and an RTF summary of database
 * counts. Show is the entry point. It loads the needed tables through the form's data manager and
 * writes the summary through FillStavDatabazy. It then recreates the ExplorerBar groups by key and
 * fills them with FillMeniny, FillNarodeniny and FillUdalosti, whose group keys must match the
 * ones Show creates. The people lookups all read rows from m_Form.GetDataSet(), so they find
 * nothing until those tables are filled. When the data manager reports school type "8", the
 * name-day, birthday and student sections are left out and a ZriadSkola count is shown instead.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using DevComponents.DotNetBar.Metro;

using Janus.Windows.ExplorerBar;


namespace agenda2
{
	/// <summary>
	/// One instance per main form. It reads every record through m_Form and keeps only the name-day
	/// table, its lazily built lookup, the m_bPrazdna flag and the static counters.
	/// </summary>
	public class StartPage
	{
        /// <summary>
        /// The start panel's ExplorerBar, captured once in the constructor. Every group and item on
        /// the page is added to it.
        /// </summary>
        private ExplorerBar m_Bar;
		private MainForm m_Form;
		/// <summary>
		/// Shared random source for the "Vedeli ste" facts: it picks which fact to show, which
		/// student and which month.
		/// </summary>
		public Random m_rand;

        /// <summary>
        /// Set by FillStavDatabazy: true when no regular or external students were counted, or, for
        /// school type "8", when there are no ZriadSkola rows.
        /// </summary>
        public bool m_bPrazdna;  // je v startpage málo alebo skoro žiadne údaje

		/// <summary>
		/// Static, so the last values computed by FillStavDatabazy can be read without a StartPage
		/// instance; they are recomputed on every Show.
		/// </summary>
		public static int pocetZiakov;
		public static int pocetTried;
		public static int pocetZamestnancov;

        /// <summary>
        /// Lazy lookup from a single given name to its KrstneMeno, built by InitMena from sMenoSK;
        /// it stays null until a name lookup first needs it.
        /// </summary>
        private Dictionary<string, KrstneMeno> m_menaSK;

        /// <summary>
        /// Pohlavie odhadnute z krstneho mena (rovnake cisla ako p_pohlavie).
        /// </summary>
        public enum Pohlavie
        {
            /// <summary>
            /// Zero is also the fallback GetPohlaviePodlaMena returns for a name that is not in the
            /// table.
            /// </summary>
            NEZNAME = 0,
            MUZ = 1,
            ZENA = 2
        }

		// meniny zoradene podla mesiacov

		public string[][] sMenoSK={
			new string[] {"Nový rok",
						  "Alexandra Karina",
						  "Daniela",
						  "Drahoslav",
						  "Andrea",
						  "Antónia",
						  "Bohuslava",
						  "Severín",
						  "Alexej",
						  "Dáša",
						  "Malvína",
						  "Ernest",
						  "Rastislav",
						  "Radovan",
						  "Dobroslav",
						  "Kristína",
						  "Nataša",
						  "Bohdana",
						  "Drahomíra Mário Sára",
						  "Dalibor",
						  "Vincent",
						  "Zora",
						  "Miloš",
						  "Timotej",
						  "Gejza",
						  "Tamara",
						  "Bohuš",
						  "Alfonz",
						  "Gašpar",
						  "Ema",
						  "Emil"},
			new string[] {"Tatiana",
						  "Erik Erika",
						  "Blažej",
						  "Veronika",
						  "Agáta",
						  "Dorota",
						  "Vanda",
						  "Zoja",
						  "Zdenko",
						  "Gabriela",
						  "Dezider",
						  "Perla",
						  "Arpád",
						  "Valentín",
						  "Pravoslav",
						  "Ida",
						  "Miloslava",
						  "Jaromír",
						  "Vlasta",
						  "Lívia",
						  "Eleonóra",
						  "Etela",
						  "Roman Romana",
						  "Matej",
						  "Frederik Frederika",
						  "Viktor",
						  "Alexander",
						  "Zlatica",
						  "Radomir Radomír"},
			new string[] {"Albín",
						  "Anežka",
						  "Bohumil Bohumila",
						  "Kazimír",
						  "Fridrich",
						  "Radoslav",
						  "Tomáš",
						  "Alan Alana",
						  "Františka",
						  "Branislav Bruno",
						  "Angela Angelika",
						  "Gregor",
						  "Vlastimil",
						  "Matilda",
						  "Svetlana",
						  "Boleslav",
						  "Ľubica",
						  "Eduard",
						  "Jozef",
						  "Víťazoslav",
						  "Blahoslav",
						  "Beňadik",
						  "Adrián",
						  "Gabriel",
						  "Marián",
						  "Emanuel",
						  "Alena",
						  "Soňa",
						  "Miroslav",
						  "Vieroslava",
						  "Benjamín"},
			new string[] {"Hugo",
						  "Zita",
						  "Richard",
						  "Izidor",
						  "Miroslava",
						  "Irena",
						  "Zoltán",
						  "Albert",
						  "Milena",
						  "Igor",
						  "Július",
						  "Estera",
						  "Aleš",
						  "Justína",
						  "Fedor",
						  "Dana Danica",
						  "Rudolf",
						  "Valér",
						  "Jela",
						  "Marcel",
						  "Ervín",
						  "Slavomír",
						  "Vojtech",
						  "Juraj",
						  "Marek",
						  "Jaroslava",
						  "Jaroslav",
						  "Jarmila",
						  "Lea",
						  "Anastázia"},
			new string[] {"Sviatok práce",
						  "Žigmund",
						  "Galina",
						  "Florián",
						  "Lesana Lesia",
						  "Hermína",
						  "Monika",
						  "Ingrid Ingrida",
						  "Roland",
						  "Viktória",
						  "Blažena",
						  "Pankrác",
						  "Servác",
						  "Bonifác",
						  "Žofia Sofia",
						  "Svetozár",
						  "Gizela",
						  "Viola",
						  "Gertrúda",
						  "Bernard",
						  "Zina",
						  "Júlia Juliána",
						  "Želmíra",
						  "Ela",
						  "Urban",
						  "Dušan",
						  "Iveta",
						  "Viliam",
						  "Vilma",
						  "Ferdinand",
						  "Petronela Petrana"},
			new string[] {"Žaneta",
						  "Xénia",
						  "Karolína",
						  "Lenka",
						  "Laura",
						  "Norbert",
						  "Róbert",
						  "Medard",
						  "Stanislava",
						  "Margaréta Gréta",
						  "Dobroslava",
						  "Zlatko",
						  "Anton",
						  "Vasil",
						  "Vít",
						  "Blanka",
						  "Adolf",
						  "Vratislav",
						  "Alfréd",
						  "Valéria",
						  "Alojz",
						  "Paulína",
						  "Sidónia",
						  "Ján",
						  "Tadeáš",
						  "Adriána Adriana",
						  "Ladislav Ladislava",
						  "Beáta",
						  "Peter Pavol Petra",
						  "Melánia"},
			new string[] {"Diana",
						  "Berta",
						  "Miloslav",
						  "Prokop",
						  "Cyril Metod",
						  "Patrícia Patrik",
						  "Oliver",
						  "Ivan",
						  "Lujza",
						  "Amália",
						  "Milota",
						  "Nina",
						  "Margita",
						  "Kamil",
						  "Henrich",
						  "Drahomír",
						  "Bohuslav",
						  "Kamila",
						  "Dušana",
						  "Iľja Eliáš",
						  "Daniel",
						  "Magdaléna",
						  "Oľga",
						  "Vladimír",
						  "Jakub",
						  "Anna Hana",
						  "Božena",
						  "Krištof",
						  "Marta",
						  "Libuša",
						  "Ignác"},
			new string[] {"Božidara",
						  "Gustáv",
						  "Jerguš",
						  "Dominik Dominika",
						  "Hortenzia",
						  "Jozefína",
						  "Štefánia",
						  "Oskár",
						  "Ľubomíra",
						  "Vavrinec",
						  "Zuzana",
						  "Darina",
						  "Ľubomír",
						  "Mojmír",
						  "Marcela",
						  "Leonard",
						  "Milica",
						  "Elena Helena",
						  "Lýdia",
						  "Anabela",
						  "Jana",
						  "Tichomír",
						  "Filip",
						  "Bartolomej",
						  "Ľudovít",
						  "Samuel",
						  "Silvia",
						  "Augustín",
						  "Nikola",
						  "Ružena",
						  "Nora"},
			new string[] {"Drahoslava",
						  "Linda",
						  "Belo",
						  "Rozália",
						  "Regína",
						  "Alica",
						  "Marianna",
						  "Miriama",
						  "Martina",
						  "Oleg",
						  "Bystrík",
						  "Mária",
						  "Ctibor",
						  "Ľudomil",
						  "Jolana",
						  "Ľudmila",
						  "Olympia",
						  "Eugénia",
						  "Konštantín",
						  "Ľuboslav Ľuboslava",
						  "Matúš",
						  "Móric",
						  "Zdenka",
						  "Ľuboš Ľubor",
						  "Vladislav",
						  "Edita",
						  "Cyprián",
						  "Václav",
						  "Michal Michaela",
						  "Jarolím"},
			new string[] {"Arnold",
						  "Levoslav",
						  "Stela",
						  "František",
						  "Viera",
						  "Natália",
						  "Eliška",
						  "Brigita",
						  "Dionýz",
						  "Slavomíra",
						  "Valentína",
						  "Maximilián",
						  "Koloman",
						  "Boris",
						  "Terézia",
						  "Vladimíra",
						  "Hedviga",
						  "Lukáš",
						  "Kristián",
						  "Vendelín",
						  "Uršuľa",
						  "Sergej",
						  "Alojzia",
						  "Kvetoslava",
						  "Aurel",
						  "Demeter",
						  "Sabína",
						  "Kevin Dobromila",
						  "Klára",
						  "Šimon Simona",
						  "Aurélia"},
			new string[] {"Denisa",
						  "Pamiatka zosnulých",
						  "Hubert",
						  "Karol",
						  "Imrich",
						  "Renáta",
						  "René",
						  "Bohumír",
						  "Teodor",
						  "Tibor",
						  "Martin Maroš",
						  "Svätopluk",
						  "Stanislav",
						  "Irma",
						  "Leopold",
						  "Agnesa",
						  "Klaudia",
						  "Eugen",
						  "Alžbeta",
						  "Félix",
						  "Elvíra",
						  "Cecília",
						  "Klement",
						  "Emília",
						  "Katarína",
						  "Kornel",
						  "Milan",
						  "Henrieta",
						  "Vratko",
						  "Ondrej Andrej"},
			new string[] {"Edmund",
						  "Bibiána",
						  "Oldrich",
						  "Barbora",
						  "Oto",
						  "Mikuláš",
						  "Ambróz",
						  "Marína",
						  "Izabela",
						  "Radúz",
						  "Hilda",
						  "Otília",
						  "Lucia",
						  "Branislava Bronislava",
						  "Ivica",
						  "Albína",
						  "Kornélia",
						  "Sláva",
						  "Judita",
						  "Dagmar Dagmara",
						  "Bohdan",
						  "Adela",
						  "Nadežda",
						  "Adam Eva",
						  "1.sviatok vianočný",
						  "Štefan",
						  "Filoména",
						  "Ivana Ivona",
						  "Milada",
						  "Dávid",
						  "Silvester"}
		};
		// konec zatvorka sMenoSK


		public StartPage(MainForm aForm)
		{
			// The bar is taken from the form's start panel here, so m_controlPanelStart must
			// already exist when StartPage is constructed.
			m_Form=aForm;
			m_Bar=m_Form.m_controlPanelStart.StartPanelBar;
			m_rand=new Random();
        }

		/// <summary>
		/// Month and day select the entry directly, and the year is ignored. For example, 14
		/// February reads sMenoSK[1][13], which is "Valentín". The February row has 29 entries, so
		/// 29 February has its own entry.
		/// </summary>
		public string GetMeniny(DateTime dt)
		{
			return sMenoSK[dt.Month-1][dt.Day-1];
		}

        /// <summary>
        /// Builds m_menaSK once; later calls return at once because the dictionary is no longer
        /// null. Every space-separated word of every entry becomes a key, so "Erik Erika" on 2
        /// February yields two keys that both point to month 2, day 2.
        /// </summary>
        private void InitMena()
        {
            if (m_menaSK!=null) return;
            m_menaSK=new Dictionary<string,KrstneMeno>();
            for (int i=0;i<12;i++)
            {
                for (int j = 0; j < sMenoSK[i].Length; j++)
                {
                    string sMeno=sMenoSK[i][j];
                    string[] mena=sMeno.Split(' ');
                    foreach (string s in mena)
                    {
                        KrstneMeno km=new KrstneMeno(s); 
                        // i and j are zero-based array positions, hence the +1 to store the
                        // calendar month and day.
                        km.m_den=j + 1;
                        km.m_mesiac=i + 1;
                        m_menaSK.Add(km.m_meno, km);
                        // Each name is stored under its own form and, when that differs, also in
                        // lowercase, because callers look names up after ToLower. Dictionary.Add
                        // throws on a key already present, so each word, counting its lowercase
                        // copy, may occur in the table only once.
                        if (km.m_meno!=km.m_meno.ToLower())
                            m_menaSK.Add(km.m_meno.ToLower(), km);
                    }
                }
            }
            
        }

        /// <summary>
        /// Looks up the whole lowercased argument without splitting or trimming it, so a two-word
        /// name finds nothing and returns 0, the same number as Pohlavie.NEZNAME. A found name
        /// returns whatever its KrstneMeno stored in m_pohlavie.
        /// </summary>
        public int GetPohlaviePodlaMena(string meno)
        {
            InitMena();
            string aMeno=meno.ToLower();
            if (m_menaSK.ContainsKey(aMeno))
                return m_menaSK[aMeno].m_pohlavie;
            return 0;
        }

        /// <summary>
        /// Unlike GetPohlaviePodlaMena, the argument is trimmed and split into words, and the first
        /// word with a stored month and day wins. The year 2004 is a leap year, so a name on 29
        /// February such as "Radomír" still gives a valid DateTime. DateTime.MinValue means that no
        /// word matched.
        /// </summary>
        public DateTime KedyMaMeniny(string meno)
        {
            InitMena();
            string aMeno=meno.ToLower().Trim();
            string[] mena=aMeno.Split(' ');
            foreach (string s in mena)
            {
                string m=s.Trim();
                if (m_menaSK.ContainsKey(m))
                {
                    KrstneMeno km=m_menaSK[m];
                    if (km.m_mesiac!=0 && km.m_den!=0)
                        return new DateTime(2004,km.m_mesiac,km.m_den);
                }
            }
            return DateTime.MinValue;
        }

		/// <summary>
		/// Compares each word of the day's entry, lowercased, with each active student's
		/// lowercased, trimmed first name; a first name with spaces matches if any of its words
		/// does. hzoznam, keyed by StudentID, keeps a student from being added twice when several
		/// of the day's words match.
		/// </summary>
		public ArrayList GetMeninyStudentov(DateTime day)
		{
			string dm=GetMeniny(day).ToLower();
			string[] vMeniny=dm.Split(' ');

			ArrayList zoznam=new ArrayList();
			Hashtable hzoznam=new Hashtable();
            int icount, i;
            icount = m_Form.GetDataSet().Student.Count;
			for (i=0;i<icount;i++)
			{
				MainDataSet.StudentRow sr=m_Form.GetDataSet().Student[i];
				// Rows without p_meno, and students for whom FiltrujOdidenehoZiaka returns true,
				// are skipped.
				if (!sr.Isp_menoNull() && !m_Form.FiltrujOdidenehoZiaka(sr))
				{
					for (int j = 0; j < vMeniny.Length; j++)
					{
						string menoZiaka=sr.p_meno.ToLower().Trim();
						// The break below leaves only the loop over the student's own words. The
						// outer loop then moves on to the day's next word, where the hzoznam check
						// stops a second add.
						if (menoZiaka.IndexOf(' ') >= 0) 
						{
							string[] detiMena=menoZiaka.Split(' ');
							for (int k = 0; k < detiMena.Length; k++)
							{
								
								if (vMeniny[j] == detiMena[k])
								{
									if (hzoznam.ContainsKey(sr.StudentID))
										break;
									zoznam.Add(sr);
									hzoznam.Add(sr.StudentID,true);
									break;
								}
							}
						}
						else if (vMeniny[j] == menoZiaka)
						{
							// For a one-word name, the break after a match ends the search through
							// the day's words for this student.
							if (!hzoznam.ContainsKey(sr.StudentID))
							{
								zoznam.Add(sr);
								hzoznam.Add(sr.StudentID,true);
								break;
							}
						}						
					}				
				}
			} // konec for

			return zoznam;
		}

		/// <summary>
		/// Uses the same word-by-word matching as GetMeninyStudentov, applied to teachers who pass
		/// FiltrujUcitela and have a p_meno; no ID set is kept here.
		/// </summary>
		public ArrayList GetMeninyUcitelov(DateTime day)
		{
			string dm=GetMeniny(day).ToLower();
			string[] vMeniny=dm.Split(' ');

			ArrayList zoznam=new ArrayList();
            int icount, i;
            icount = m_Form.GetDataSet().Ucitel.Count;
            for (i = 0; i < icount; i++)
			{
				MainDataSet.UcitelRow ucr=m_Form.GetDataSet().Ucitel[i];
				if (!m_Form.FiltrujUcitela(ucr))
				{
					if (!ucr.Isp_menoNull())
					{
						for (int j = 0; j < vMeniny.Length; j++)
						{
							string menoUcitela=ucr.p_meno.ToLower().Trim();
							if (menoUcitela.IndexOf(' ') >= 0) 
							{
								string[] detiMena=menoUcitela.Split(' ');
								for (int k = 0; k < detiMena.Length; k++)
								{									
									if (vMeniny[j] == detiMena[k])
									{
										zoznam.Add(ucr);
										break;									
									}
								}
							}
							else
								if (vMeniny[j] == menoUcitela)
									zoznam.Add(ucr);
						}				
					}
				}
			} // konec for

			return zoznam;
		}


        /// <summary>
        /// Compares the month and day of p_datumNarodenia with day and ignores the year, so someone
        /// born on 29 February matches only when day is 29 February. Students filtered out by
        /// FiltrujOdidenehoZiaka are skipped, and hzoznam lists each StudentID once.
        /// </summary>
        public ArrayList GetNarodeninyStudentov(DateTime day)
		{
			ArrayList zoznam=new ArrayList();
            Hashtable hzoznam = new Hashtable();
            int icount, i;
            icount = m_Form.GetDataSet().Student.Count;
            for (i = 0; i < icount; i++)
			{
				MainDataSet.StudentRow sr=m_Form.GetDataSet().Student[i];
				if (!sr.Isp_datumNarodeniaNull())
				{
					if (m_Form.FiltrujOdidenehoZiaka(sr)) 
						continue;
					DateTime dtDatumNarodenia=sr.p_datumNarodenia;
					if (dtDatumNarodenia.Month == day.Month && dtDatumNarodenia.Day == day.Day)
					{
                        if (!hzoznam.ContainsKey(sr.StudentID))
                        {
                            zoznam.Add(sr);
                            hzoznam.Add(sr.StudentID, true);
                        }
					}
				}
			} // konec for

			return zoznam;
		}


        /// <summary>
        /// Teachers who pass FiltrujUcitela and whose p_narodeny_datum has the same month and day
        /// as day are listed only if the current user is that teacher, or holds read rights for at
        /// least one of UCITELIA_UDAJE, KVALIFIKACIA or REGISTER_UCITELOV.
        /// </summary>
        public ArrayList GetNarodeninyUcitelov(DateTime day)
		{
			ArrayList zoznam=new ArrayList();
            int icount, i;
            icount = m_Form.GetDataSet().Ucitel.Count;
            for (i = 0; i < icount; i++)
			{
				MainDataSet.UcitelRow sr=m_Form.GetDataSet().Ucitel[i];
				if (!m_Form.FiltrujUcitela(sr))
				{
					if (!sr.Isp_narodeny_datumNull())
					{
						DateTime dtDatumNarodenia=sr.p_narodeny_datum;
						if (dtDatumNarodenia.Month == day.Month && dtDatumNarodenia.Day == day.Day)
						{
							bool bJeMoznostZobrazit=false;
							if (sr.UcitelID == m_Form.m_UserRights.GetUserID())
							{
								bJeMoznostZobrazit=true;
							}
							else
							{
								// These rights do not depend on the row, so a user without any of
								// them can see only their own birthday here.
								if (m_Form.m_UserRights.HasBasicRightRead(UserRights.RightTypes.UCITELIA_UDAJE)
									|| m_Form.m_UserRights.HasBasicRightRead(UserRights.RightTypes.KVALIFIKACIA)
									|| m_Form.m_UserRights.HasBasicRightRead(UserRights.RightTypes.REGISTER_UCITELOV)
									)
									bJeMoznostZobrazit=true;
							}
							if (bJeMoznostZobrazit) zoznam.Add(sr);
						}
					}
				}
			} // konec for

			return zoznam;
		}


		/// <summary>
		/// Renders a mixed list: StudentRow entries as the full name plus the class suffix from
		/// TriedaStudenta, and UcitelRow entries as the name with titles; any other object is
		/// skipped. The delimiter goes only between rendered items, so a one-item list has none and
		/// an empty list gives "".
		/// </summary>
		public string GetStringList(ArrayList zoznam,string delimiter)
		{
			string s="";			
			for (int i=0;i<zoznam.Count;i++)
			{
				if (zoznam[i] is MainDataSet.StudentRow)
				{
					MainDataSet.StudentRow sr=(MainDataSet.StudentRow)zoznam[i];
					if (s.Length > 0) s+=delimiter;
					s += m_Form.m_DataFormat.GetStudentNameFull(sr,true)+TriedaStudenta(sr);
				}
				else if (zoznam[i] is MainDataSet.UcitelRow)
				{
					MainDataSet.UcitelRow ucr=(MainDataSet.UcitelRow)zoznam[i];
					if (s.Length > 0) s+=delimiter;
					s += m_Form.m_DataFormat.GetUcitelNameTitulyFull(ucr);
				}
			}
			
			return s;
		}

		/// <summary>
		/// With vratitAjNic true an empty result stays "", so callers can detect that no student
		/// has a name day; otherwise a fixed sentence replaces it.
		/// </summary>
		public string GetMeninyStudentovStr(DateTime day,string delimiter,bool vratitAjNic)
		{
			string s=GetStringList(GetMeninyStudentov(day),delimiter);
			if (s == "" && !vratitAjNic)
				s="V tento deň nemá žiadny študent meniny.";

			return s;
		}

		/// <summary>
		/// Applies the same empty-result rule as GetMeninyStudentovStr, here to birthdays.
		/// </summary>
		public string GetNarodeninyStudentovStr(DateTime day,string delimiter,bool vratitAjNic)
		{
			string s=GetStringList(GetNarodeninyStudentov(day),delimiter);
			if (s == "" && !vratitAjNic)
				s="V tento deň nemá žiadny študent narodeniny.";
			return s;
		}

		/// <summary>
		/// Looks up the student's class for m_CurrentYear in the non-print dataset and returns it
		/// in parentheses, using p_skratka and falling back to Meno when the abbreviation is empty.
		/// An abbreviation of "3.B" gives " (3.B)". The result is "" when the student has no class,
		/// the class is not found for that year, or both texts are empty.
		/// </summary>
		public string TriedaStudenta(MainDataSet.StudentRow sr)
		{
			string sTrieda="";
			if (!sr.IsTriedaIDNull())
			{
				DataRow trr=m_Form.GetNonPrintDataSet().Trieda.FindByTriedaIDYearID(sr.TriedaID,m_Form.m_CurrentYear);
				if (trr!=null)
				{
					string skratka=trr["p_skratka"].ToString();
					if (skratka=="") skratka=trr["Meno"].ToString();
					if (skratka!="")
						sTrieda+= " ("+skratka+  ")";
				}
			}
			return sTrieda;
		}


		/// <summary>
		/// Adds name-day items for one day to the group with key strGroup. With bClear false, items
		/// are appended after earlier ones, which is how Show puts three days into MeninyNext.
		/// pocetMenin counts only this call's items, so each day without matches gets its own
		/// struck-out placeholder showing the date and that day's names.
		/// </summary>
		public void FillMeniny(string strGroup,DateTime day, bool bClear)
		{
			int pocetMenin=0;
			string meniny=GetMeniny(day);
			if (bClear) 
            {
                // Items are removed one at a time from the end before the final Clear; either step
                // leaves the group empty.
                while (m_Bar.Groups[strGroup].Items.Count > 0)
                {
                    m_Bar.Groups[strGroup].Items.RemoveAt(m_Bar.Groups[strGroup].Items.Count-1);
                }
                m_Bar.Groups[strGroup].Items.Clear();
            }
			ArrayList zoznamStud=null;
			// Teachers are listed before students, and only when this preference, loaded by
			// DataFormat.InitPreferencie in Show, is set.
			if (DataFormat.pref_uvodny_pohlad_meniny_ucitelov)
			{
				zoznamStud=GetMeninyUcitelov(day);

				for (int i=0;i<zoznamStud.Count;i++)
				{
					ExplorerBarItem aItem=new ExplorerBarItem();
					MainDataSet.UcitelRow ucr=(MainDataSet.UcitelRow) zoznamStud[i];
					aItem.Text=MainTools.Tools.GetDateDenMesiac(day)+" - "+m_Form.m_DataFormat.GetUcitelNameTitulyFull(ucr);
					// Tag carries the row's ID so item handlers can find the record. Teacher items
					// also get their own background tint.
					aItem.Tag=ucr["UcitelID"];

                    aItem.StateStyles.FormatStyle.BackColor = Color.FromArgb(233, 238, 252);

                    aItem.Icon=m_Form.GetImage("Darcek");

					m_Bar.Groups[strGroup].Items.Add(aItem);
					pocetMenin++;
				}
			}

			zoznamStud=GetMeninyStudentov(day);

			for (int i=0;i<zoznamStud.Count;i++)
			{
				ExplorerBarItem aItem=new ExplorerBarItem();
				MainDataSet.StudentRow sr=(MainDataSet.StudentRow) zoznamStud[i];
				string menoZiaka=MainTools.Tools.GetDateDenMesiac(day)+" - "+
					m_Form.m_DataFormat.GetStudentNameFull(sr,true);
				aItem.Text=menoZiaka+TriedaStudenta(sr);
				aItem.Tag=sr["StudentID"];
				aItem.Icon=m_Form.GetImage("Darcek");

				m_Bar.Groups[strGroup].Items.Add(aItem);
				pocetMenin++;
			}

			if (pocetMenin == 0)
			{
				ExplorerBarItem aItem=new ExplorerBarItem();
				aItem.Text=MainTools.Tools.GetDateDenMesiac(day)+" - "+meniny;
				aItem.StateStyles.FormatStyle.FontStrikeout=Janus.Windows.ExplorerBar.TriState.True;
				// -1 in Tag marks an item that stands for no record; FillUdalosti uses the same
				// value.
				aItem.Tag=-1;
				aItem.Icon=m_Form.GetImage("Darcek");

				m_Bar.Groups[strGroup].Items.Add(aItem);
			}

		}

		/// <summary>
		/// Uses the same layout as FillMeniny, for birthdays and with the "Torta" icon; the
		/// placeholder for a day with nobody shows only the date. Clearing here calls Items.Clear
		/// directly.
		/// </summary>
		public void FillNarodeniny(string strGroup,DateTime day,bool bClear)
		{
			DateTime t=day;
            int pocetNarodenin = 0;
			if (bClear) m_Bar.Groups[strGroup].Items.Clear();

			ArrayList zoznamStud=null;
			if (DataFormat.pref_uvodny_pohlad_narodeniny_ucitelov)
			{
				zoznamStud=GetNarodeninyUcitelov(t);
				int nRec=zoznamStud.Count;
				// Teachers add to the same counter as students, so the placeholder appears only
				// when neither list has anyone.
				pocetNarodenin += nRec;
				for (int i=0;i<nRec;i++)
				{
					MainDataSet.UcitelRow ucr=(MainDataSet.UcitelRow) zoznamStud[i];
					ExplorerBarItem aItem=new ExplorerBarItem();
					aItem.Text=MainTools.Tools.GetDateDenMesiac(day)+" - "+
						   m_Form.m_DataFormat.GetUcitelNameTitulyFull(ucr);
					aItem.Tag=ucr["UcitelID"];

                    aItem.StateStyles.FormatStyle.BackColor = Color.FromArgb(233, 238, 252);
					aItem.Icon=m_Form.GetImage("Torta");

					m_Bar.Groups[strGroup].Items.Add(aItem);
				}
			}

			zoznamStud=GetNarodeninyStudentov(t);
			int pocet=zoznamStud.Count;
            pocetNarodenin += pocet;
			for (int i=0;i<pocet;i++)
			{
				MainDataSet.StudentRow sr=(MainDataSet.StudentRow) zoznamStud[i];

				ExplorerBarItem aItem=new ExplorerBarItem();
				aItem.Text=MainTools.Tools.GetDateDenMesiac(day)+" - "+
					   m_Form.m_DataFormat.GetStudentNameFull(sr,true)+
					   TriedaStudenta(sr);
				aItem.Tag=sr["StudentID"];
				aItem.Icon=m_Form.GetImage("Torta");

				m_Bar.Groups[strGroup].Items.Add(aItem);
			}

            if (pocetNarodenin == 0)
			{
				ExplorerBarItem aItem=new ExplorerBarItem();
				aItem.Text=MainTools.Tools.GetDateDenMesiac(day);
				aItem.Tag=-1;
				aItem.StateStyles.FormatStyle.FontStrikeout=Janus.Windows.ExplorerBar.TriState.True;
				aItem.Icon=m_Form.GetImage("Torta");
				m_Bar.Groups[strGroup].Items.Add(aItem);
				pocetNarodenin++;
			}
		}


        /// <summary>
        /// Random.Next(1, 3) excludes its upper bound, so cislo is 1 or 2. With an empty Student
        /// table the name fact is skipped, because GetVedeliStePocetZiakovMena would then index row
        /// 0 of an empty table.
        /// </summary>
        public string GetVedeliSte()
        {
            int cislo = m_rand.Next(1, 3);
            if (m_Form.GetDataSet().Student.Count <= 0)
                cislo = 2;
            switch (cislo)
            {
                case 1: return GetVedeliStePocetZiakovMena();
                case 2: return GetVedeliStePocetNarodeniVMesiaci();
            }
            return "";
	    }


        /// <summary>
        /// Order matters. Preferences and tables are loaded first because FillStavDatabazy and the
        /// fill methods read them, and the group keys created below must exist before the fill
        /// calls use them.
        /// </summary>
        public void Show()
		{
            // The value returned here is handed back to SafeCloseConnection, so the connection is
            // left in the state it was found.
            bool bClosed = m_Form.m_DataManag.SafeOpenConnection();

            DataFormat.InitPreferencie(m_Form);

            m_Form.m_DataManag.Fill("Udalosti");
            // School type "8" switches the page to the ZriadSkola layout, where events, schools
            // and the basic information block are the only parts loaded and shown.
            bool bPalmSum1Gym = m_Form.m_DataManag.GetSchoolType() == "8";

            if (!bPalmSum1Gym)
            {
                m_Form.m_DataManag.FillStudentWithExtra();
                m_Form.m_DataManag.FillTrieda();
                m_Form.m_DataManag.FillUcitelia();
                m_Form.m_DataManag.FillSimple("Titul");
                m_Form.m_DataManag.FillPrimackyVysledok();
                m_Form.m_DataManag.FillSimple("Skoly");
                m_Form.m_DataManag.FillSimple("Firma");
            }
            
            // FixTituly runs for both school types; in the non-"8" case it runs after the Titul
            // table has been filled.
            m_Form.m_DataDef.FixTituly();
            
            if (bPalmSum1Gym)
                m_Form.m_DataManag.FillZriadSkola();
			m_Form.m_DataManag.SafeCloseConnection(bClosed);

			// Runs after the connection is closed, because it opens its own for the previous-year
			// counts.
			FillStavDatabazy();

			m_Bar.Columns=3;

			// Groups are cleared and recreated on every Show, so items from an earlier Show are
			// dropped before the page is refilled.
			m_Bar.Groups.Clear();

            if (m_Bar.Groups.Count <= 0)
			{
                if (!bPalmSum1Gym)
                {
                    ExplorerBarGroup aGr = new ExplorerBarGroup();
                    aGr.Key = "Narodeniny";
                    aGr.Text = "Narodeniny";
                    m_Bar.Groups.Add(aGr);

                    aGr = new ExplorerBarGroup();
                    aGr.Key = "Meniny";
                    // The Meniny header shows today's entry from sMenoSK even when no student or
                    // teacher matches it.
                    aGr.Text = "Meniny " + GetMeniny(DateTime.Now);
                    m_Bar.Groups.Add(aGr);

                }
                {
                    // Terminy is created for every school type because FillUdalosti always writes
                    // into it.
                    ExplorerBarGroup aGr = new ExplorerBarGroup();
                    aGr.Key = "Terminy";
                    aGr.Text = "Termíny";
                    m_Bar.Groups.Add(aGr);
                }
                if (!bPalmSum1Gym)
                {
                    ExplorerBarGroup aGr = new ExplorerBarGroup();
                    aGr.Key = "NarodeninyNext";
                    aGr.Text = "Narodeniny nasledujúce";
                    m_Bar.Groups.Add(aGr);

                    aGr = new ExplorerBarGroup();
                    aGr.Key = "MeninyNext";
                    aGr.Text = "Meniny nasledujúce";
                    m_Bar.Groups.Add(aGr);
                }
			}
            if (!bPalmSum1Gym)
            {
                // The first call for each group clears it and the two after it append, so
                // MeninyNext and NarodeninyNext list days +1 to +3 in order.
                FillMeniny("Meniny", DateTime.Now, true);
                FillMeniny("MeninyNext", DateTime.Now.AddDays(1), true);
                FillMeniny("MeninyNext", DateTime.Now.AddDays(2), false);
                FillMeniny("MeninyNext", DateTime.Now.AddDays(3), false);

                FillNarodeniny("Narodeniny", DateTime.Now, true);
                FillNarodeniny("NarodeninyNext", DateTime.Now.AddDays(1), true);
                FillNarodeniny("NarodeninyNext", DateTime.Now.AddDays(2), false);
                FillNarodeniny("NarodeninyNext", DateTime.Now.AddDays(3), false);
            }

            // Events are appended to Terminy without clearing; the group Clear above keeps them
            // from piling up across calls to Show.
            FillUdalosti();
            Color clrBackground = Color.FromArgb(255, 255, 255);
			
            m_Form.m_controlPanelStart.panelStart.BackColor = clrBackground;
			m_Bar.BackColor=clrBackground;
            m_Form.m_controlPanelStart.linkAgenda.BackColor = clrBackground;

			m_Form.m_controlPanelStart.panelStart.BorderStyle=System.Windows.Forms.BorderStyle.FixedSingle;

			m_Bar.ThemedAreas=Janus.Windows.ExplorerBar.ThemedArea.Border;
			m_Bar.BorderStyle=Janus.Windows.ExplorerBar.BorderStyle.NoBorders;
            ((Control)m_Bar).BackColor = Color.FromArgb(255, 255, 255);
            m_Bar.ItemsStateStyles.FormatStyle.BackColor = Color.FromArgb(208, 218, 247);
            m_Bar.ItemsStateStyles.FormatStyle.ForeColor = Color.FromArgb(0, 0, 88);
            m_Bar.GroupsStateStyles.FormatStyle.BackColor = Color.FromArgb(153, 183, 233);
            m_Bar.GroupsStateStyles.FormatStyle.BackColorGradient = Color.FromArgb(208, 218, 247);
            m_Bar.GroupsStateStyles.FormatStyle.BackgroundGradientMode = BackgroundGradientMode.Horizontal;
            m_Bar.GroupsStateStyles.FormatStyle.ForeColor = Color.GhostWhite;
            ((Control)m_Bar).BringToFront();
            // The bar is raised first and the tile panel and clock after it, so those two end up
            // in front of the bar.
            m_Form.m_controlPanelStart.UpdateObsah();
            ((Control)m_Form.m_controlPanelStart.metroTilePanel).BringToFront();
            ((Control)m_Form.m_controlPanelStart.hodinky).BringToFront();
            m_Form.InitControlsStyle(false, (int)DataFormat.etPromenne.BIELA);
        }

        /// <summary>
        /// Picks a random student row and counts rows whose p_meno has exactly the same text, case
        /// and accents included. The chosen row always matches itself, so the count is at least 1.
        /// Departed students are not filtered out. The Student table must not be empty, which
        /// GetVedeliSte ensures.
        /// </summary>
        public string GetVedeliStePocetZiakovMena()
        {
            string meno = m_Form.GetDataSet().Student[m_rand.Next(m_Form.GetDataSet().Student.Count)]["p_meno"].ToString();
            int pocet = 0;
            for (int i = 0; i < m_Form.GetDataSet().Student.Count; i++)
            {
                if (m_Form.GetDataSet().Student[i]["p_meno"].ToString() == meno)
                    pocet++;
            }
            if (pocet == 1)
                return "Na škole máte " + pocet + " žiaka menom '" + meno + "'";
            return "Na škole máte " + pocet + " žiakov menom '" + meno + "'";
        }

        /// <summary>
        /// Next(1, 13) yields a month from 1 to 12. The verb and noun follow Slovak number
        /// agreement: 1 gives "narodil ... žiak", 2 to 4 give "narodili ... žiaci", and 0 or 5 and
        /// more give "narodilo ... žiakov". For example, a count of 3 gives "sa narodili 3 žiaci".
        /// </summary>
        public string GetVedeliStePocetNarodeniVMesiaci()
        {
            int mesiac = m_rand.Next(1, 13);
            int pocet = 0;
            for (int i = 0; i < m_Form.GetDataSet().Student.Count; i++)
            {
                if (!m_Form.GetDataSet().Student[i].Isp_datumNarodeniaNull())
                {
                    DateTime dtDatumNarodenia = m_Form.GetDataSet().Student[i].p_datumNarodenia;
                    if (dtDatumNarodenia.Month == mesiac)
                        pocet++;
                }
            }
            string sMesiac = "V mesiaci " + DataFormat.GetMesiacText(mesiac, true, false);
            if (pocet == 1)
                return sMesiac + " sa narodil " + pocet + " žiak Vašej školy";
            if (pocet >= 2 && pocet <= 4)
                return sMesiac + " sa narodili " + pocet + " žiaci Vašej školy";
            return sMesiac + " sa narodilo " + pocet + " žiakov Vašej školy";
        }

        /// <summary>
        /// Collects events with a non-blank Subject and a StartDate inside the window tested below,
        /// ordered by an insertion sort: each new row goes before the first listed row that starts
        /// later, otherwise at the end. If the list holds events starting tomorrow and in three
        /// days, one starting in two days is inserted at index 1. Equal starts keep their table
        /// order because the comparison is strictly less-than.
        /// </summary>
        public List<MainDataSet.UdalostiRow> GetUdalostiAktualne()
        {
            List<MainDataSet.UdalostiRow> zoznam = new List<MainDataSet.UdalostiRow>();
            DateTime dnes = DateTime.Today;
            for (int i = 0; i < m_Form.GetDataSet().Udalosti.Count; i++)
            {
                if (m_Form.GetDataSet().Udalosti[i].RowState == DataRowState.Deleted)
                    continue;
                // Deleted rows are skipped first because their values cannot be read. StartDate is
                // then checked through the column indexer, so the typed StartDate property is read
                // only when a value is present.
                if (m_Form.GetDataSet().Udalosti[i]["StartDate"] == DBNull.Value)
                    continue;
                MainDataSet.UdalostiRow ur = m_Form.GetDataSet().Udalosti[i];
                if (ur.IsSubjectNull() || ur.Subject.Trim() == "")
                    continue;
                DateTime dtStart = ur.StartDate;
                // The difference is measured from today's midnight rather than from the current
                // time, so events earlier today still appear. Days is the whole-day part: a start
                // 7 days and 20 hours after midnight still passes, while one 8 days after does
                // not.
                TimeSpan rozdiel = dtStart - dnes;
                // This keeps events whose start lies between today's midnight and seven whole days
                // later. A start before today's midnight gives a negative span, so the Ticks
                // check drops it. Because Days is at most 7, Hours can never exceed 168, so
                // the upper Hours bound never rejects anything.
                if (rozdiel.Ticks >= 0 && rozdiel.Days <= 7 && rozdiel.Hours >= 0 && rozdiel.Hours <= 168)
                {
                    bool bVlozene = false;
                    for (int j = 0; j < zoznam.Count; j++)
                    {
                        MainDataSet.UdalostiRow ur2 = zoznam[j];
                        TimeSpan rozdiel2 = ur2.StartDate - dnes;
                        if (rozdiel.CompareTo(rozdiel2) < 0)
                        {
                            zoznam.Insert(j, ur);
                            bVlozene = true;
                            break;
                        }
                    }
                    if (!bVlozene)
                        zoznam.Add(ur);
                }
            }
            return zoznam;
        }

        /// <summary>
        /// Adds one item per current event to the Terminy group without clearing it, so it relies
        /// on Show having just recreated the group.
        /// </summary>
        public void FillUdalosti()
        {
            List<MainDataSet.UdalostiRow> zoznam = GetUdalostiAktualne();
            for (int i = 0; i < zoznam.Count; i++)
            {
                MainDataSet.UdalostiRow ur = zoznam[i];
                ExplorerBarItem aItem = new ExplorerBarItem();
                aItem.Text = MainTools.Tools.GetDateDenMesiac(ur.StartDate) + " - " + ur.Subject;
                aItem.Tag = -1;
                aItem.Icon = m_Form.GetImage("Udalosti");
                m_Bar.Groups["Terminy"].Items.Add(aItem);
            }
        }
        
        /// <summary>
        /// Returns the Slovak adjective ending that agrees with pocet: 1 gives "y" or "ý", 2 to 4
        /// give "i" or "í", and anything else, including 0, gives "ych" or "ých". kratka selects
        /// the short-vowel form. For example, "riadn" with 3 and kratka true becomes "riadni", and
        /// with 5 it becomes "riadnych".
        /// </summary>
        private string ZiakovKoncovka(int pocet,bool kratka)
        {
            int cislo = pocet;
            switch (cislo)
            {
                case 1: return kratka? "y" : "ý";
                case 2:
                case 3:
                case 4: return kratka ? "i" : "í";
            }
            return kratka ? "ych" : "ých";
        }

        /// <summary>
        /// Writes an RTF summary into rtbStavDatabazy and, along the way, sets the static counters
        /// and m_bPrazdna. Student and employee figures come from the loaded dataset. Previous-year
        /// figures come from direct COUNT queries on the database.
        /// </summary>
        private void FillStavDatabazy()
		{
			StringBuilder s=new StringBuilder();			
			// RTF header with code page 852 and a colour table of two entries. Everything appended
			// later stays inside this outer group, which the final "}" closes.
			s.Append("{\\rtf1\\cpg852");
            s.Append("\\fs20 ");
            s.Append("{\\colortbl;\\red0\\green0\\blue0;\\red255\\green30\\blue25;}");

            bool bPalmSum1Gym = m_Form.m_DataManag.GetSchoolType() == "8";
            if (!bPalmSum1Gym)
            {
                // \fs sizes are given in half-points, so fs22 is 11 pt text and the fs10 paragraph
                // is a small spacer line.
                s.Append("{\\fs22 \\b Vedeli ste, že:\\par }");
                s.Append("{\\fs10 \\par }");
                s.Append(GetVedeliSte());
                s.Append("\\par ");
                s.Append("{\\fs20 \\par }");
            }
			
			s.Append("{\\fs22 \\b ");
            if (!bPalmSum1Gym)
			    s.Append("Naša škola:");
            else
                s.Append("Základné informácie:");
			s.Append("\\par }");
			s.Append("{\\fs10 \\par }");
            if (!bPalmSum1Gym)
            {
                DateTime now = DateTime.Now;
                int pocetExternistu = 0;
                int pocetPrijimackov = 0;
                int pocetPripatidnychPrijimackov = 0;

                // The static counter is reset here and increased in the loop below; the other
                // counters are local.
                pocetZiakov = 0;
                int pocetPrerusenych = 0;
                int pocetAkoPrerusenychZaciatokStudia = 0;
                int pocetAkoPrerusenychKoniecStudia = 0;

                // Each student lands in exactly one category, tested in this order: filtered out
                // by FiltrujOdidenehoZiaka for today, then having a non-zero PrimackyVysledok,
                // then external, else regular. A student who is external and also has an exam
                // result counts only as an applicant.
                foreach (MainDataSet.StudentRow sr in m_Form.GetDataSet().Student)
                {
                    if (sr.RowState == DataRowState.Deleted)
                        continue;

                    if (m_Form.FiltrujOdidenehoZiaka(sr, now, now, null, PrerusenieParameter.ZOZNAM_ZIAKOV))
                    {                        
                        // For filtered students, the StudentGlobal row gives the reason: a study
                        // start after now counts as not yet started, and a study end before now as
                        // finished. Students with neither still count in pocetPrerusenych.
                        MainDataSet.StudentGlobalRow sgr = m_Form.GetDataSet().StudentGlobal.FindByStudentIDKopia(sr.StudentID,sr.Kopia);
                        if (sgr != null)
                        {
                            if (!sgr.Isp_zaciatok_studiaNull())
                            {
                                DateTime dt = sgr.p_zaciatok_studia;
                                if (dt.CompareTo(now) > 0)
                                    pocetAkoPrerusenychZaciatokStudia++;
                            }
                            if (!sgr.Isp_koniec_studiaNull())
                            {
                                DateTime dt = sgr.p_koniec_studia;
                                if (dt.CompareTo(now) < 0)
                                    pocetAkoPrerusenychKoniecStudia++;
                            }
                        }
                        pocetPrerusenych++;                        
                    }
                    else if (!sr.IsPrimackyVysledokNull() && sr.PrimackyVysledok != 0)
                    {
                        pocetPrijimackov++;
                        // Applicants count as admitted only when their result row has bPrijaty
                        // true. A missing result row or a null flag still counts the applicant,
                        // but not as admitted.
                        DataRow dr = m_Form.GetDataSet().PrimackyVysledok.FindByVysledokID(sr.PrimackyVysledok);
                        if (dr != null)
                        {
                            if (!dr.IsNull("bPrijaty"))
                            {
                                if (((bool)dr["bPrijaty"]) == true)
                                    pocetPripatidnychPrijimackov++;
                            }
                        }
                    }
                    else if (!sr.IsbExternyNull() && sr.bExterny == true)
                        pocetExternistu++;
                    else
                        pocetZiakov++;
                }

                // pocetTried is the row count of the loaded Trieda table, with no filtering.
                pocetTried = m_Form.GetDataSet().Trieda.Rows.Count;
                pocetZamestnancov = 0;

                int pocetPedagogickychZam = 0;
                int pocetNepedagogickychZam = 0;
                int pocetMDZam = 0;
                // Skips employees whose employment starts on a future date or ended on a past
                // date, and anyone with p_prerusenie above 0. Those on materska stay in the total
                // and are also counted in pocetMDZam. A missing or unknown type, or a
                // p_nepedagogicky not above 0, counts as pedagogical.
                foreach (MainDataSet.UcitelRow ur in m_Form.GetDataSet().Ucitel.Rows)
                {
                    if (!ur.Isp_zamestnany_odNull())
                    {
                        DateTime from = ur.p_zamestnany_od;
                        if (from.CompareTo(now) > 0)
                            continue;
                    }
                    if (!ur.Isp_zamestnany_doNull())
                    {
                        DateTime to = ur.p_zamestnany_do;
                        if (to.CompareTo(now) < 0)
                            continue;
                    }

                    if (ur.Isp_prerusenieNull() || ur.p_prerusenie<=0)
                    {
                        if (!ur.Isp_materskaNull() && ur.p_materska > 0)
                            pocetMDZam++;
                        pocetZamestnancov++;
                        if (!ur.IsTypZamestnancaNull())
                        {
                            MainDataSet.ZamestnanecTypRow typ = m_Form.GetDataSet().ZamestnanecTyp.FindByZamestnanecTypID(ur.TypZamestnanca);
                            if (typ != null)
                            {
                                if (!typ.Isp_nepedagogickyNull() && typ.p_nepedagogicky > 0)
                                    pocetNepedagogickychZam++;
                                else
                                    pocetPedagogickychZam++;
                            }
                            else
                                pocetPedagogickychZam++;
                        }
                        else
                            pocetPedagogickychZam++;
                    }
                }

                
				// Example: 25 regular and 2 external students give "25 riadnych, 2 externí" and
				// then a total of 27. The total line appears only when there are regular students
				// and at least one other category.
				s.Append("Počet študentov: {\\b "+pocetZiakov+"} riadn"+ZiakovKoncovka(pocetZiakov,true));
                if (pocetExternistu > 0 || pocetPrijimackov > 0 || pocetPrerusenych > 0)
                {
                    if (pocetExternistu > 0)
                        s.Append(", "+ pocetExternistu+" extern"+ ZiakovKoncovka(pocetExternistu,false));
                    if (pocetPrijimackov > 0)
                    {
                        s.Append(", " + pocetPrijimackov + " prijímačkov" + ZiakovKoncovka(pocetPrijimackov,false));
                        if (pocetPripatidnychPrijimackov > 0)
                            s.Append(" (z toho " + pocetPripatidnychPrijimackov + " prijat" + ZiakovKoncovka(pocetPripatidnychPrijimackov,false)+")");
                    }                    
                    if (pocetZiakov > 0)
                    {
                        s.Append(",\\par " + "Spolu evidovaných študentov: " + (pocetZiakov+pocetExternistu+pocetPrijimackov+pocetPrerusenych));                        

                        // The wording for filtered students depends on the sub-counts. Any
                        // not-yet-started students bring in "nezačatým", and finished ones among
                        // them add "ukončeným". Without not-yet-started students, the
                        // finished-or-interrupted wording is used.
                        if (pocetPrerusenych > 0)
                            if (pocetAkoPrerusenychZaciatokStudia > 0)
                            {
                                if (pocetAkoPrerusenychKoniecStudia == 0)
                                    s.Append(", (z toho " + pocetPrerusenych + " s nezačatým alebo prerušeným štúdiom)");
                                else
                                    s.Append(", (z toho " + pocetPrerusenych + " s nezačatým, ukončeným alebo prerušeným štúdiom)");
                            }
                            else
                                s.Append(", (z toho " + pocetPrerusenych + " s ukončeným alebo prerušeným štúdiom)");
                    }
                }

                s.Append(",\\par ");

                s.Append("počet tried: {\\b "+pocetTried+"},\\par ");
                s.Append("počet zamestnancov: {\\b "+pocetZamestnancov+"}");
                // The breakdown appears only when there are non-pedagogical employees, and the
                // count on MD is appended after a comma when present. For example, 10 pedagogical,
                // 3 non-pedagogical and 1 on MD give " (10 pedagogických a 3 nepedagogickí, 1 na
                // MD)".
                string typyZamestnankov = "";
                if (pocetNepedagogickychZam > 0)
                {
                    if (pocetPedagogickychZam == 0)
                        typyZamestnankov += "všetci nepedagogickí";
                    else
                        typyZamestnankov += pocetPedagogickychZam+" pedagogick" + ZiakovKoncovka(pocetPedagogickychZam, false) 
                        + " a "+ pocetNepedagogickychZam + " nepedagogick" + ZiakovKoncovka(pocetNepedagogickychZam, false);
                }
                if (pocetMDZam > 0)
                {
                    if (typyZamestnankov != "")
                        typyZamestnankov += ", ";
                    typyZamestnankov += pocetMDZam+" na MD";
                }

                if (typyZamestnankov != "")
                    s.Append(" (" + typyZamestnankov + ")");

                bool jePrazdna = true;
                // The label shows lastYear in full and only the last two digits of the following
                // year, taken with Substring(2).
                int lastYear = m_Form.m_CurrentYear - 1;
                string sLastYearS = "Školský rok " + lastYear + "/" + (lastYear + 1).ToString().Substring(2) + ": ";
                OleDbCommand cmdSql = new OleDbCommand("Select count(*) FROM Student where YearID=" + lastYear, m_Form.m_db.mainDBConnection);
                // The connection is opened just before the first ExecuteScalar, which needs it
                // open, and restored with the returned value after the second query.
                bool bClosed = m_Form.m_DataManag.SafeOpenConnection();
                object oResult = cmdSql.ExecuteScalar();
                // A zero or missing count adds nothing. jePrazdna stays true only when both counts
                // add nothing, and then the whole previous-year line is left out.
                if (oResult != null && oResult != DBNull.Value && ((int)oResult) != 0)
                {
                    int pocetZiakovLastYear = (int)oResult;
                    sLastYearS += "{\\b " + pocetZiakovLastYear + "} evidovaných študentov";
                    jePrazdna = false;
                }
                cmdSql = new OleDbCommand("Select count(*) FROM Trieda where YearID=" + lastYear, m_Form.m_db.mainDBConnection);
                oResult = cmdSql.ExecuteScalar();
                if (oResult != null && oResult != DBNull.Value && ((int)oResult) != 0)
                {
                    int pocetTriedLastYear = (int)oResult;
                    // The label still ends in a space only while no student count has been added,
                    // so the comma appears only between the two figures.
                    if (!sLastYearS.EndsWith(" "))
                        sLastYearS += ", ";
                    sLastYearS += "{\\b " + pocetTriedLastYear + "} tried";

                    // Plural of trieda: 1 gives "trieda", 2 to 4 give "triedy", and anything else
                    // keeps "tried", as with 7.
                    if (pocetTriedLastYear == 1)
                        sLastYearS += "a";
                    else if (pocetTriedLastYear > 1 && pocetTriedLastYear < 5)
                        sLastYearS += "y";
                    
                    jePrazdna = false;
                }

                m_Form.m_DataManag.SafeCloseConnection(bClosed);

                // Only regular and external students clear m_bPrazdna; applicants or filtered
                // students alone leave it true.
                if (pocetZiakov > 0 || pocetExternistu > 0)
                    m_bPrazdna = false;
                else
                    m_bPrazdna = true;

                s.Append("\\par ");
                if (!jePrazdna)
                {
                    s.Append("{\\fs10 \\par }");
                    s.Append(sLastYearS);                    
                    s.Append("\\par ");
                }
            }
            int pocetSkol;
            if (bPalmSum1Gym)
            {
                pocetSkol = m_Form.GetDataSet().ZriadSkola.Rows.Count;

                DateTime posledna_synchronizacia = DateTime.MinValue;

                // Finds the latest p_synchronizacia. DateTime.MinValue stands for none found, so
                // the update line below is left out when no row has a value.
                foreach (MainDataSet.ZriadSkolaRow zsr in m_Form.GetDataSet().ZriadSkola)
                {
                    if (!zsr.Isp_synchronizaciaNull())
                    {
                        if (posledna_synchronizacia == DateTime.MinValue ||
                            posledna_synchronizacia.CompareTo(zsr.p_synchronizacia) < 0)
                            posledna_synchronizacia = zsr.p_synchronizacia;
                    }
                }

                s.Append("Počet škôl: {\\b " + pocetSkol + "}");
                s.Append("\\par ");

                if (posledna_synchronizacia != DateTime.MinValue)
                    s.Append("Posledná aktualizácia údajov: " + DataProp.GetDatumPropertyValue(posledna_synchronizacia, "datum_slovom") + "\\par ");

                // For this school type, m_bPrazdna depends only on the school count.
                if (pocetSkol > 0)
                    m_bPrazdna = false;
                else
                    m_bPrazdna = true;
            }
			// Closes the group opened by the RTF header.
			s.Append("}");
		

            // The text is emptied first, then the built string goes through
            // MainTools.Tools.StringToRtfString before being assigned to Rtf.
            m_Form.m_controlPanelStart.rtbStavDatabazy.Text = "";
            m_Form.m_controlPanelStart.rtbStavDatabazy.Rtf = MainTools.Tools.StringToRtfString(s.ToString());
		}
	}
}
