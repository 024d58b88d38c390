/*
 * Defines a fixed catalogue of grading types, built once and looked up by ID, and works out which
 * grading type a student has in each half-year. TypProspechuZiakRok combines a per-student stored
 * value with the class's type: the NacitajPreZiaka overloads go from student to class to the
 * class's type, then load the stored student property and fill any unset half-year from it. The
 * remaining types are small value holders for combo boxes and filters. CBObdobieDochadzky turns a
 * period constant into a start date, and for some periods an end date.
 */
using System;
using MainTools;

namespace agenda2
{
	public class TypProspechu
	{
		/// <summary>
		/// Builds the table lazily on first use, and later calls return at once. The array order
		/// sets the combo order. The dictionary gives lookup by ID, and Dictionary.Add throws on a
		/// repeated ID, so every ID in the table must be unique.
		/// </summary>
		private static void InitZoznam()
		{
			if (m_TypyProspechu != null)
				return;
			
			TypProspechu[] zoznam = new TypProspechu[21];
			zoznam[ 0] = new TypProspechu("ZŠ 2-9 (od 2009)", "Klasifikácia. Prospel s vyznamenaním, veľmi dobre, prospel, neprospel", 11);
			zoznam[ 1] = new TypProspechu("ZŠ 2-4 (od 2009)", "Slovné hodnotenie. Prospel s vyznamenaním, veľmi dobre, prospel, neprospel", 12);
			zoznam[ 2] = new TypProspechu("ZŠ 2-4 (od 2009)", "Kombinované. Prospel s vyznamenaním, veľmi dobre, prospel, neprospel", 17);
			
			zoznam[ 3] = new TypProspechu("ZŠ 0-1 (od 2009)", "Klasifikácia. Prospel, neprospel", 13);
			zoznam[ 4] = new TypProspechu("ZŠ 0-1 (od 2009)", "Slovné hodnotenie. Prospel, neprospel", 14);
			zoznam[ 5] = new TypProspechu("ZŠ 0-1 (od 2009)", "Kombinované. Prospel, neprospel", 16);
			
			zoznam[ 6] = new TypProspechu("ZŠ (do 2008)", "Prospel/Neprospel", 1);
			// The four-argument constructor sets a different following ID: 6 leads to 1 and 8
			// leads to 6. Every other entry points to itself.
			zoznam[ 7] = new TypProspechu("ZŠ 1 (do 2008)", "Výsledky veľmi dobré, dobré, slabé", 6, 1);
			zoznam[ 8] = new TypProspechu("ZŠ 0 (do 2008)", "Výsledky veľmi dobré, dobré", 8, 6);
			zoznam[ 9] = new TypProspechu("SŠ", "Prospel s vyznamenaním, veľmi dobre, prospel, neprospel", 2);
			zoznam[10] = new TypProspechu("ZUŠ (od 2009)", "Hlavný predmet, Prospel s vyznamenaním, prospel, neprospel", 15);
			zoznam[11] = new TypProspechu("ZUŠ bez HP (od 2009)", "Bez hlavného predmetu, Prospel s vyznamenaním, prospel, neprospel", 18);
			
			zoznam[12] = new TypProspechu("ZUŠ (do 2008)", "Hlavný predmet, Prospel s vyznamenaním, prospel, neprospel", 3);
			zoznam[13] = new TypProspechu("ZUŠ bez HP (do 2008)", "Bez hlavného predmetu, Prospel s vyznamenaním, prospel, neprospel", 10);
			zoznam[14] = new TypProspechu("SUŠ", "Hlavný predmet, Prospel s vyznamenaním, veľmi dobre, ...", 7);
			zoznam[15] = new TypProspechu("MŠ", "Trieda materskej školy", 4);
			zoznam[16] = new TypProspechu("MŠ PŠD", "Trieda materskej školy - príprava na povinnú školskú dochádzku", 19);
			zoznam[17] = new TypProspechu("NŠ", "Nadstavbové štúdium (bez správania)", 9);
			zoznam[18] = new TypProspechu("IŠP", "Individuálny študijný plán (bez správania). Prospel s vyznamenaním, veľmi dobre, prospel, neprospel", 22);
			zoznam[19] = new TypProspechu("INP", "Iba niektoré predmety (bez správania), prospel, neprospel", 23);
			zoznam[20] = new TypProspechu("INÝ", "Iný typ triedy", 5);
			m_TypyProspechu = zoznam;
			
			m_HashTP = new System.Collections.Generic.Dictionary<int, TypProspechu>();
			foreach(TypProspechu tp in m_TypyProspechu)
			{
				m_HashTP.Add(tp.ID, tp);
			}
		}
		
		/// <summary>
		/// Returns null for any ID that is not in the table, for example 0.
		/// </summary>
		public static TypProspechu Najdi(int id) { 
			InitZoznam();
			if (!m_HashTP.ContainsKey(id)) return null;
			return m_HashTP[id];
		}
		
		public TypProspechu(string skratka, string popis, int ID)
		{
			m_ID = ID;
			m_skratka = skratka;
			m_popis = popis;
			m_nasledujuceID = ID;
		}
		public TypProspechu(string skratka, string popis, int ID, int nasledujeID)
		{
			m_ID = ID;
			m_skratka = skratka;
			m_popis = popis;
			m_nasledujuceID = nasledujeID;
		}
		/// <summary>
		/// The type-of-school tests compare only the start of the abbreviation, so "MŠ PŠD" also
		/// counts as MŠ and every "ZŠ …" variant counts as ZŠ.
		/// </summary>
		public bool JeTypSkolyMS()
		{
			return m_skratka.StartsWith("MŠ");
		}
		
		public bool JeTypSkolyZS()
		{
			return m_skratka.StartsWith("ZŠ");
		}
		
		public static bool JeTypProspechuZS(int typProspechu)
		{
			TypProspechu tp = Najdi(typProspechu);
			if (tp == null)
				return false;
			return tp.JeTypSkolyZS();
		}
		
		/// <summary>
		/// An unknown ID gives false. Entries whose abbreviation starts with "SŠ" or with "SUŠ"
		/// both count.
		/// </summary>
		public static bool JeTypProspechuSS(int typProspechu)
		{
			TypProspechu tp = Najdi(typProspechu);
			if (tp == null)
				return false;
			return tp.JeTypSkolySS() || tp.JeTypSkolySUS();
		}
		
		public bool JeTypSkolySS()
		{
			return m_skratka.StartsWith("SŠ");
		}
		
		public bool JeTypSkolySUS()
		{
			return m_skratka.StartsWith("SUŠ");
		}
		
		public bool JeTypSkolyZUS()
		{
			return m_skratka.StartsWith("ZUŠ");
		}
		
		/// <summary>
		/// The test is on the raw ID, not on the table. 16 and 17 pass both this test and
		/// ZvladaKlasifikaciu, while 12 and 14 pass only this one.
		/// </summary>
		public bool ZvladaSlovneHodnotenie()
		{
			return (m_ID == 16) || (m_ID == 21) || (m_ID == 17) || (m_ID == 14) || (m_ID == 12) || (m_ID == 20);
		}
		
		public bool ZvladaKlasifikaciu()
		{
			return ((m_ID != 14) && (m_ID != 12));
		}
		
		/// <summary>
		/// The combo shows this text, for example "SŠ: Prospel s vyznamenaním, veľmi dobre,
		/// prospel, neprospel", and uses ID as the selected value.
		/// </summary>
		public string Name { get { return m_skratka + ": " + m_popis; } }
		public int ID { get { return m_ID; } }
		public int NasledujuceID { get { return m_nasledujuceID; } }
		
		public string Skratka { get { return m_skratka; } }
		public string Popis { get { return m_popis; } }
		
		public static void FillCombo(System.Windows.Forms.ComboBox combo)
		{
			InitZoznam();
			combo.BeginUpdate();
			// The shared static array is bound directly, so every combo filled by this overload
			// shows the same array instance.
			combo.DataSource = m_TypyProspechu;
			combo.DisplayMember = "Name";
			combo.ValueMember = "ID";
			combo.EndUpdate();
		}
		
		// ajPodlaTriedy = ak 'true', tak pridavam 1 dalsi prvok, pre typ prospechu triedy
		public static void FillCombo(System.Windows.Forms.ComboBox combo, bool ajPodlaTriedy)
		{
			InitZoznam();
			
			// Copies the table into a new array that is one entry longer when ajPodlaTriedy is
			// true. The extra ID 0 entry goes first and is never put in the dictionary, so
			// Najdi(0) still returns null.
			TypProspechu[] zoznam = new TypProspechu[m_TypyProspechu.Length + (ajPodlaTriedy ? 1 : 0)];
			int j = 0;
			if (ajPodlaTriedy)
			{
				zoznam[j++] = new TypProspechu("TRIEDA", "Podľa triedy", 0, 0);
			}
			foreach (TypProspechu tp in m_TypyProspechu)
			{
				zoznam[j++] = tp;
			}
			
			combo.BeginUpdate();
			combo.DataSource = zoznam;
			combo.DisplayMember = "Name";
			combo.ValueMember = "ID";
			combo.EndUpdate();
		}
		
		private string m_skratka;
		private string m_popis;
		private int m_ID;
		private int m_nasledujuceID;
		
		private static TypProspechu[] m_TypyProspechu = null;
		private static System.Collections.Generic.Dictionary<int, TypProspechu> m_HashTP;
	}
	
	/// <summary>
	/// Stores one grading type for each half-year, where 0 means unset.
	/// </summary>
	public class TypProspechuZiakRok
	{
		public int m_typProspechu1, m_typProspechu2;
		public TypProspechuZiakRok()
		{
		}
		
		/// <summary>
		/// Both values are reset first. "11" gives 11 and 11, "11,12" gives 11 and 12, "" gives 0
		/// and 0, and ",12" gives 0 and 12, because only a missing or empty second value is copied
		/// from the first.
		/// </summary>
		public void Load(string str)
		{
			m_typProspechu1 = 0;
			m_typProspechu2 = 0;
			string[] vals = str.Trim().Split(',');
			if ((vals.Length >= 1) && (vals[0] != ""))
			{
				m_typProspechu1 = Tools.StrToInt(vals[0]);
			}
			if ((vals.Length >= 2) && (vals[1] != ""))
			{
				m_typProspechu2 = Tools.StrToInt(vals[1]);
			}
			else
			{
				m_typProspechu2 = m_typProspechu1;
			}
		}
		
		/// <summary>
		/// This is the inverse of Load. Different values give "a,b", equal non-zero values give the
		/// single number, and both zero gives "", so each of these reloads to the same pair.
		/// </summary>
		public string Save()
		{
			if (m_typProspechu2 != m_typProspechu1)
				return m_typProspechu1.ToString() + "," + m_typProspechu2.ToString();
			if (m_typProspechu1 != 0)
				return m_typProspechu1.ToString();
			return "";
		}
		
		
		/// <summary>
		/// Fills only the half-years that are still 0, so a value stored for the student takes
		/// priority over the class's type.
		/// </summary>
		public void PouziTriednyTypProspechu(int typProspechu)
		{
			if (m_typProspechu1 == 0)
				m_typProspechu1 = typProspechu;
			if (m_typProspechu2 == 0)
				m_typProspechu2 = typProspechu;
		}
		
		
		/// <summary>
		/// Half-year 1 returns the first value. Any other number, not only 2, returns the second.
		/// </summary>
		public int GetTypProspechu(int polrok)
		{
			if (polrok == 1)
				return m_typProspechu1;
			return m_typProspechu2;
		}
		
		/// <summary>
		/// If the student is not found or has no class, a null class is passed on, and the result
		/// then holds only the stored student value.
		/// </summary>
		public static TypProspechuZiakRok NacitajPreZiaka(MainForm m_Form, int StudentID, int Kopia, int YearID)
		{
			MainDataSet.StudentRow stud = m_Form.m_DataManag.FindStudentFromStudentIDYearIDKopia(StudentID, YearID, Kopia);
			MainDataSet.TriedaRow trieda = null;
			if ((stud != null) && (!stud.IsTriedaIDNull()))
			{
				trieda = m_Form.m_DataManag.FindTriedaReport(stud.TriedaID, stud.YearID);
			}
			return NacitajPreZiaka(m_Form, StudentID, Kopia, YearID, trieda);
		}
		
		public static TypProspechuZiakRok NacitajPreZiaka(MainForm m_Form, int StudentID, int Kopia, int YearID, MainDataSet.TriedaRow trieda)
		{
			int typProspechuTriedy = 0;
			if ((trieda != null) && (!trieda.Isp_typprospechNull()))
			{
				typProspechuTriedy = trieda.p_typprospech;
			}
			return NacitajPreZiaka(m_Form, StudentID, Kopia, YearID, typProspechuTriedy);
		}
		
		/// <summary>
		/// Reads the student property named "TypProspechu" for this copy and year. A missing, null
		/// or empty value leaves both half-years at 0 before the class's type is applied, and the
		/// class's type is applied only when it is positive.
		/// </summary>
		public static TypProspechuZiakRok NacitajPreZiaka(MainForm m_Form, int StudentID, int Kopia, int YearID, int typProspechuTriedy)
		{
			MainDataSet.StudentPropertyRow vlastnostStudenta = m_Form.GetDataSet().StudentProperty.FindByKopiaPropertyStudentIDYearID(Kopia, "TypProspechu", StudentID, YearID);
			TypProspechuZiakRok typProspechuZiaka = new TypProspechuZiakRok();
			if ((vlastnostStudenta != null) && (!vlastnostStudenta.IsdataNull()) && (vlastnostStudenta.data != ""))
			{
				typProspechuZiaka.Load(vlastnostStudenta.data);
			}
			if (typProspechuTriedy > 0)
			{
				typProspechuZiaka.PouziTriednyTypProspechu(typProspechuTriedy);
			}
			return typProspechuZiaka;
		}
	}
	
	public struct CBTypStr
	{
		public CBTypStr(string ID, string Name)
		{
			iD = ID;
			name = Name;
		}

		private string name;
		private string iD;

		public string Name
		{
			get
			{
				return name;
			}
		}

		public string ID
		{
			get
			{
				return iD;
			}
		}

		/// <summary>
		/// Lets a combo that lists this struct show Name.
		/// </summary>
		public override string ToString()
		{
			return name;
		}
	}
	
	public class CBObdobieDochadzky
	{
		public const int DNES = 1;
		public const int AKTUALNY_TYZDEN = 2;
		public const int DVA_TYZDNE = 3;
		public const int AKTUALNY_MESIAC = 4;
		public const int DVA_MESIACE = 5;
		public const int POLROK = 6;
		public const int POLROK_1 = 7;
		public const int POLROK_2 = 8;
		public const int CELY_ROK = 9;
		/// <summary>
		/// Computes the start date from the current clock at construction, with the time of day set
		/// to midnight. Only POLROK_1, POLROK_2 and CELY_ROK set an end date and HasEnd. For every
		/// other period, End stays at the default DateTime.
		/// </summary>
		public CBObdobieDochadzky(int ID, int currentYearID)
		{
			id = ID;
			System.DateTime t = System.DateTime.Now;
			switch (ID)
			{
				case DNES: text = "Dnes";
					start = new System.DateTime(t.Year, t.Month, t.Day);
					break;
				case AKTUALNY_TYZDEN: text = "Aktuálny týždeň";
					start = new System.DateTime(t.Year, t.Month, t.Day);
					// Steps back one day at a time until Monday, so a Thursday goes back three
					// days and a Monday stays as it is.
					while (start.DayOfWeek != System.DayOfWeek.Monday)
						start -= new System.TimeSpan(1, 0, 0, 0);
					break;
				case DVA_TYZDNE: text = "Posledné dva týždne";
					
					start = new System.DateTime(t.Year, t.Month, t.Day);
					while (start.DayOfWeek != System.DayOfWeek.Monday)
						start -= new System.TimeSpan(1, 0, 0, 0);
					start -= new System.TimeSpan(7, 0, 0, 0);
					break;
				case AKTUALNY_MESIAC: text = "Aktuálny mesiac";
					start = new System.DateTime(t.Year, t.Month, 1);
					break;
				case DVA_MESIACE: text = "Posledné dva mesiace";
					// Taking one day off the first of the month lands in the previous month, whose
					// first day then becomes the start. From March this gives 1 February, and from
					// January it gives 1 December of the previous year.
					start = new System.DateTime(t.Year, t.Month, 1);
					start -= new System.TimeSpan(1, 0, 0, 0);
					start = new System.DateTime(start.Year, start.Month, 1);
					break;
				
				case POLROK: text = "Aktuálny polrok";
					// February to August starts on 1 February of this year. September to December
					// starts on 1 September of this year, and January starts on 1 September of the
					// previous year.
					if ((t.Month >= 2) && (t.Month < 9))
					{
						start = new System.DateTime(t.Year, 2, 1);
					}
					else
					{
						start = new System.DateTime((t.Month == 1) ? t.Year-1 : t.Year, 9, 1);
					}
					break;
				case POLROK_1: text = "1. polrok";
					// currentYearID is used as the calendar year in which September falls. For Y,
					// the first half-year runs from 1 September Y to 31 January Y+1.
					start = new System.DateTime(currentYearID, 9, 1);
					end = new System.DateTime(currentYearID + 1, 1, 31);
					hasEnd = true;
					break;
				case POLROK_2: text = "2. polrok";
					start = new System.DateTime(currentYearID + 1, 2, 1);
					end = new System.DateTime(currentYearID + 1, 8, 31);
					hasEnd = true;
					break;
				case CELY_ROK: text = "Celý školský rok";
					start = new System.DateTime(currentYearID, 9, 1);
					end = new System.DateTime(currentYearID + 1, 8, 31);
					hasEnd = true;
					break;
				default: text = "???";
					start = new System.DateTime(t.Year, t.Month, t.Day);
					break;
			}
		}
		
		public string Text
		{
			get
			{
				return text;
			}
		}
		
		public int ID
		{
			get
			{
				return id;
			}
		}
		
		public override string ToString()
		{
			return text;
		}
		
		public System.DateTime Start
		{
			get
			{
				return start;
			}
		}
		
		public bool HasEnd
		{
			get
			{
				return hasEnd;
			}
		}
		
		public System.DateTime End
		{
			get
			{
				return end;
			}
		}
		
		private string text;
		private int id;
		private System.DateTime start, end;
		private bool hasEnd;
	}
	
	public class FCItem
	{
		/// <summary>
		/// The stored name is trimmed, but the lower-case copy without diacritics is made from the
		/// untrimmed Name.
		/// </summary>
		public FCItem(string ID, string Name, string filterValue)
		{
			iD = ID;
			name = Name.Trim();
			gray = false;
			diakrLowerID = Tools.Oddiakritizuj(ID.ToLower());
			diakrLowerName = Tools.Oddiakritizuj(Name.ToLower());
			m_filterValue = filterValue;
		}
		
		public string Name
		{
			get
			{
				return name;
			}
		}
		
		public string ID
		{
			get
			{
				return iD;
			}
		}
		
		public bool Gray
		{
			get
			{
				return gray;
			}
			set
			{
				gray = value;
			}
		}
		
		/// <summary>
		/// "-1" shows only the name, an ID equal to the trimmed name shows once, and anything else
		/// shows as "ID | name".
		/// </summary>
		public override string ToString()
		{
			if (ID == "-1")
				return name;
			if (ID == name)
				return ID;
			return ID + " | " + name;
		}
		
		public string DiakrLowerID
		{
			get
			{
				return diakrLowerID;
			}
		}
		
		public string DiakrLowerName
		{
			get
			{
				return diakrLowerName;
			}
		}
		
		/// <summary>
		/// If either side is null, the item passes the filter. Otherwise the strings must match
		/// exactly.
		/// </summary>
		public bool Filtruj(string fv)
		{
			if ((m_filterValue == null) || (fv == null))
				return true;
			return (fv == m_filterValue);
		}
		
		public string[] Line
		{
			set
			{
				m_tags = value;
			}
		}

		/// <summary>
		/// Returns null when no tags are set or when index is past the end. A negative index still
		/// throws, because it passes the length check.
		/// </summary>
		public string GetLineStr(int index)
		{
			if (m_tags == null)
				return null;
			if (m_tags.Length <= index)
				return null;
			
			return m_tags[index];
		}
		
		private string name;
		private string iD;
		private bool gray;
		private string diakrLowerID;
		private string diakrLowerName;
		private string m_filterValue;
		private string[] m_tags;
	}
	
	public struct CBYear
	{
		public CBYear(string longName, int YearID)
		{
			yearID = YearID;
			this.longName = longName;
		}

		private string longName;
		private int yearID;

		public string LongName
		{
			get
			{
				return longName;
			}
		}

		public int YearID
		{
			get
			{
				return yearID;
			}
		}
	}
	
	public struct CBRokDochadzky
	{
		public CBRokDochadzky(string longName, int rokID)
		{
			this.rokID = rokID;
			this.longName = longName;
		}

		private string longName;
		private int rokID;

		public string LongName
		{
			get
			{
				return longName;
			}
		}

		public int RokID
		{
			get
			{
				return rokID;
			}
		}

		public override string ToString()
		{
			return LongName;
		}
	}
	
	public struct CBUrovenMaturity
	{
		/// <summary>
		/// The first argument becomes UrovenText and the second becomes Uroven, despite the
		/// parameter names.
		/// </summary>
		public CBUrovenMaturity(string uroven, object val)
		{
			this.uroven = val;
			urovenText = uroven;
		}

		private object uroven;
		private string urovenText;

		public object Uroven
		{
			get
			{
				return uroven;
			}
		}

		public string UrovenText
		{
			get
			{
				return urovenText;
			}
		}
	}
}
