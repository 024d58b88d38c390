/*
 * Keeps one print report definition in memory: a plain-text header and an XML layout body, the
 * archive, read from and written to a file in code page 1250. LoadReport parses the header (an
 * optional "!"-prefixed MD5 check line, the tab, the title, the description and a comma-separated
 * line of positional "<Tag>value" fields), rewrites old tag values in the body, and rejects a file
 * whose check line does not match. SaveReport normalizes font charsets and writes the same layout
 * back. ParseXML turns the archive into a cached XmlDocument that the scanning and editing methods
 * walk. Their results stay cached in fields until InvalidujKpjp or ReloadFileToArchiveIfNeeded
 * clears them, and edits made on the XML reach the archive only through LoadFromXML.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml;
using System.IO;
using System.Drawing;
using System.Security.Cryptography;

namespace agenda2
{
    /// <summary>
    /// Cached flags in this class use -1 for "not computed yet", then 1 for true and 0 for false;
    /// cached collections use null the same way.
    /// </summary>
    public class PrintReport : ICloneable, DokumentVysvedceniePredpis
    {
        /// <summary>
        /// Current tab name, changeable through Tab; ReloadFileToArchiveIfNeeded builds the report
        /// path from it.
        /// </summary>
        private string m_tab;
        private string m_baseTable;
        private string m_nazov;
        private string m_popis;
        /// <summary>
        /// Copy of the tab passed to the constructor; it has no setter, so it keeps that value
        /// after Tab is changed, and GetPodkladSubor uses it for the podklady folder.
        /// </summary>
        private string m_tabPredLinkovanim;

        /// <summary>
        /// XML text of the layout, meaning everything after the header lines of the file; m_xml is
        /// its parsed form.
        /// </summary>
        private string m_archive;
        private string m_filter;
        private string m_check;
        private string m_printLogPopis;
        
        /// <summary>
        /// Original file name from the header, or the file's own name when the header lacks that
        /// field or the file is official (see LoadReport).
        /// </summary>
        private string m_originalFile;
        /// <summary>
        /// Header value of the original name as it was read, kept even when m_originalFile is
        /// replaced by the official file name; DokumentID falls back to it.
        /// </summary>
        private string m_storedOriginalFile;
        /// <summary>
        /// Bare name of the file the report was loaded from; LoadReport sets it, the constructor
        /// does not.
        /// </summary>
        private string m_currentFile;
        private string m_approved;
        /// <summary>
        /// Value of the &lt;Control&gt; header field, written back unchanged by SaveReport; the
        /// checksum on the first file line is computed separately.
        /// </summary>
        private string m_control;
        /// <summary>
        /// Taken from the header; SaveReport writes the current time instead of this value and does
        /// not update it.
        /// </summary>
        private DateTime m_lastModified;

        /// <summary>
        /// Set when the archive is replaced or ProcesujXML edits m_xml; while it is set, ParseXML
        /// parses m_archive again instead of returning m_xml.
        /// </summary>
        private bool m_modifiedXML;
        /// <summary>
        /// Set only by the Archive setter; together with m_modifiedXML it makes
        /// ReloadFileToArchiveIfNeeded reload and clear the caches.
        /// </summary>
        private bool m_modifiedArchive;
        /// <summary>
        /// Read from header field 8, default 1.
        /// </summary>
        private int m_pocetStlpcov;
        private bool m_bOpakujHeader;
        private int m_verziaRegistrovana;
        private string m_mainLang;
        private string m_typySkol;
        /// <summary>
        /// Only the full check in JeGenericky stores a result here, and nothing in this class
        /// resets it afterwards.
        /// </summary>
        private int m_jeGenericky = -1; /*-1 not determined yet; 1 yes; 0 no*/
        /// <summary>
        /// Number of distinct preprinted subject keys found by the last scan, or -1 before any
        /// scan.
        /// </summary>
        private int kpjp_cached = -1;
        /// <summary>
        /// These three flags stay -1 until a scan; the scan sets 1 when it meets the matching prop
        /// or text, and KolkoPredmetovJePredtlacenych turns a remaining -1 into 0.
        /// </summary>
        private int existujeSekciaVolitelnePredmety_cached = -1;
        private int existujeSekciaNepovinnePredmety_cached = -1;
        private int poznaVysvedcenieVzdelavacieOblasti_cached = -1;
        /// <summary>
        /// Result of JeFormularovaZostava; only ReloadFileToArchiveIfNeeded clears it.
        /// </summary>
        private int m_jeFormularovaZostavaCached = -1;
        /// <summary>
        /// True when the loaded file name starts with "evbera_"; there is no setter.
        /// </summary>
        private bool m_bOficialna;
        /// <summary>
        /// Both paper flags come from header field 13 in LoadReport and are packed back into one
        /// number by SaveReport.
        /// </summary>
        private bool m_naCistyPapier;
        private bool m_naTlacivo;
        private string[] m_podklady = null; // array alebo null ak nie su
        /// <summary>
        /// Parsed m_archive, built lazily by ParseXML with whitespace preserved.
        /// </summary>
        private XmlDocument m_xml;
        private string m_agendaVerzia; 	// priklad: "agenda v4.23.84"
        private string m_sevtSkladoveCislo;
        private string m_sevtImpresia;
        /// <summary>
        /// Subject key to sort value (5000 times page number plus top y), filled by the scan.
        /// </summary>
        private Dictionary<string, int> kpjp_cached_predmety;
        /// <summary>
        /// Style name to the number of prop-bearing print elements using it.
        /// </summary>
        private Hashtable kpjp_cached_styl2pocet;
        /// <summary>
        /// Subject key to the leftmost static text on the same line, filled by the scan.
        /// </summary>
        private Dictionary<string, string> kpjp_cached_predmet2vzdOblast;
        /// <summary>
        /// Smallest PredmetNadRamec number above 0 whose prop path contains "-&gt;vzd_oblast"; 0
        /// while none is found.
        /// </summary>
        private int kpjp_najmensie_cislo_vzd_oblasti = 0;
        /// <summary>
        /// Smallest PredmetNadRamec number of an element lying below the "školský vzdelávací
        /// program" text; 0 while none is found.
        /// </summary>
        private int kpjp_najmensie_cislo_skolsky_vzd_prog = 0;
        /// <summary>
        /// Highest PredmetNadRamec and PovinnyPredmet numbers seen; every scan assigns both again.
        /// </summary>
        private int kpjp_pocet_predmetov_nad_ramec, kpjp_pocet_povinnych_predmetov;
        /// <summary>
        /// Distinct font face names, cached by PouziteFonty.
        /// </summary>
        private Hashtable m_pouzite_fonty;
        /// <summary>
        /// Prop path to style name, cached by GetProperty2Style and dropped whenever the archive is
        /// replaced.
        /// </summary>
        private Dictionary<String, String> property2style;
        /// <summary>
        /// Grade range; -1 means not set, and RocnikDo falls back to m_rocnik while m_rocnikDo is
        /// -1.
        /// </summary>
        private int m_rocnik = -1;
        private int m_rocnikDo = -1;
        /// <summary>
        /// Which half-years apply; both stay true unless header field 18 names only one.
        /// </summary>
        private bool m_polrok1 = true;
        private bool m_polrok2 = true;
        private string m_povoleneJazyky; //kody jazykov oddelene znakmi ":", pr.: "SLJ:MJA:NB1+NB2"

        /// <summary>
        /// Stores every argument as given, without checks; LoadReport is the usual caller, and
        /// Clone passes the current field values back through it.
        /// </summary>
        public PrintReport(string tab,string baseTable,string nazov,string popis,string archive,string filter,string check,string printLogPopis, string originalFile, string storedOriginalFile, string approved,DateTime lastModified, string control, int pocetStlpcov, bool opakujHeader, int verziaRegistrovana, string mainLang, string typySkol, bool oficialna, bool naCistyPapier, bool naTlacivo, string[] podklady, string agendaVerzia, string sevtSkladoveCislo, string sevtImpresia, bool polrok1, bool polrok2, int rocnik, int rocnikDo, string povoleneJazyky)
		{
			m_tab = tab;
            m_tabPredLinkovanim = tab;
			m_baseTable = baseTable;
			m_nazov=nazov;
			m_popis=popis;
			m_archive=archive;
			m_filter=filter;
			m_check=check;
			m_printLogPopis = printLogPopis;
			m_originalFile=originalFile;
			m_storedOriginalFile=storedOriginalFile;
			m_approved=approved;
			m_lastModified=lastModified;
			m_control=control;
			m_pocetStlpcov=pocetStlpcov;
			m_bOpakujHeader=opakujHeader;
			m_verziaRegistrovana=verziaRegistrovana;
			m_mainLang=mainLang;
			m_typySkol = typySkol;
			m_bOficialna = oficialna;
			m_naCistyPapier = naCistyPapier;
			m_naTlacivo = naTlacivo;
			m_podklady = podklady;
			m_agendaVerzia = agendaVerzia;
			m_sevtSkladoveCislo = sevtSkladoveCislo;
			m_sevtImpresia = sevtImpresia;
			m_polrok1 = polrok1;
			m_polrok2 = polrok2;
			m_rocnik = rocnik;
			m_rocnikDo = rocnikDo;
			m_povoleneJazyky = povoleneJazyky;
		}

		/// <summary>
		/// Copies the header values only: CurrentFile, m_xml and every cache start empty in the
		/// clone. The podklady array is the same instance, so changing its elements affects both
		/// objects.
		/// </summary>
		public object Clone() {
			PrintReport clone=new PrintReport(m_tab, m_baseTable, m_nazov, m_popis, m_archive, m_filter, m_check, m_printLogPopis, m_originalFile, m_storedOriginalFile, m_approved, m_lastModified, m_control, m_pocetStlpcov, m_bOpakujHeader, m_verziaRegistrovana, m_mainLang, m_typySkol, m_bOficialna, m_naCistyPapier, m_naTlacivo, m_podklady, m_agendaVerzia, m_sevtSkladoveCislo, m_sevtImpresia, m_polrok1, m_polrok2, m_rocnik, m_rocnikDo, m_povoleneJazyky);
			return clone;
		}
		public DateTime LastModified {
			get {
				return m_lastModified;
			}
		}

		public string Tab {
			get { return m_tab;}
            set { m_tab = value; }
		}

        public string TabPredLinkovanim
        {
            get { return m_tabPredLinkovanim; }
        }

		public string Nazov {
			get { return m_nazov; }
			set { m_nazov = value; }
		}
		public string Popis {
			get { return m_popis; }
			set { m_popis = value; }
		}
        public string PrintLogPopis
        {
            get { return m_printLogPopis; }
            set { m_printLogPopis = value; }
        }
        /// <summary>
        /// Derives a three-digit document number from the last "_NNN" part of the file name, after
        /// removing "_year" parts from 2007 to the version year. Example:
        /// "evbera_vysv_2015_041.xml" becomes "evbera_vysv_041" and gives "041". Numbers under
        /// three digits or above 2000 are rejected, and the stored original name is tried next.
        /// </summary>
        public string DokumentID
        {
            get
            {
                try
                {
                    // A name needs more than five characters so that cutting the four-character
                    // ".xml" below still leaves a stem.
                    if (OfficialCurrentOrOriginalFilename == null || OfficialCurrentOrOriginalFilename.Length <= 5)
                        return null;
                    // The last four characters are dropped whatever they are, so any other
                    // four-character ending is cut the same way.
                    string bezKoncovky = OfficialCurrentOrOriginalFilename.Substring(0, OfficialCurrentOrOriginalFilename.Length - ".xml".Length);
                    // Names starting with "evbera_sevt" carry no document number.
                    if (bezKoncovky.ToLower().StartsWith("evbera_sevt")) // sevt
                        return null;
                    // osetrenie pre roky
                    for (int rok = 2007; rok <= MainTools.Tools.GetVersionYear(); rok++)
                        bezKoncovky = bezKoncovky.Replace("_" + rok, "");
                    // After the year parts are removed, the candidate number is the text after the
                    // last underscore.
                    int posUS = bezKoncovky.LastIndexOf('_');
                    int pocCislaZostavy = -1;
                    // Only an underscore after the first character counts, and stems starting with
                    // "report_" are skipped.
                    if (posUS > 0 && !bezKoncovky.StartsWith("report_"))
                    {
                        string zadaneCislo = bezKoncovky.Substring(posUS + 1);
                        // Endings of one or two characters leave the number at -1.
                        if (zadaneCislo.Length >= 3)
                        {
                            pocCislaZostavy = MainTools.Tools.StrToInt(zadaneCislo, -1);
                        }
                        if (pocCislaZostavy > 2000) // vid rocnik
                            pocCislaZostavy = -1;
                    }

                    // Falls back to the stored header name under the same rules when the current
                    // or original name gave no number.
                    if (pocCislaZostavy == -1 && StoredOriginalFile != null && StoredOriginalFile.Length > 5)
                    {
                        bezKoncovky = StoredOriginalFile.Substring(0, StoredOriginalFile.Length - ".xml".Length);
                        // osetrenie pre roky
                        for (int rok = 2007; rok <= MainTools.Tools.GetVersionYear(); rok++)
                            bezKoncovky = bezKoncovky.Replace("_" + rok, "");
                        posUS = bezKoncovky.LastIndexOf('_');
                        if (posUS > 0 && !bezKoncovky.StartsWith("report_"))
                        {
                            string zadaneCislo = bezKoncovky.Substring(posUS + 1);
                            if (zadaneCislo.Length >= 3)
                            {
                                pocCislaZostavy = MainTools.Tools.StrToInt(zadaneCislo, -1);
                            }
                            if (pocCislaZostavy > 2000) // vid rocnik
                                pocCislaZostavy = -1;
                        }
                    }

                    // The number is padded to three digits, so an ending "0041" parses to 41 and
                    // returns "041".
                    if (pocCislaZostavy != -1)
                        return pocCislaZostavy.ToString().PadLeft(3, '0');
                    else
                        return null;
                }
                catch (Exception ex)
                {
                    // Any exception is logged together with the file name, and the property
                    // returns null.
                    MainTools.Tools.EvidujRunLog("Problem parsing DokumentID in " + OfficialCurrentOrOriginalFilename);
                    MainTools.Tools.EvidujRunLog(ex.ToString());
                    return null;
                }
            }
        }

		public string Archive {
			get { return m_archive; }
			// Replacing the archive sets both flags, so ParseXML reparses and
			// ReloadFileToArchiveIfNeeded acts; the subject-scan and font caches are not cleared
			// here, only the property-to-style map.
			set { 
                m_archive = value;
                m_modifiedXML = true;
                m_modifiedArchive = true;
                property2style = null;
            }
		}

		public string Filter {
			get { return m_filter; }
			set { m_filter = value; }
		}

		public string Check {
			get { return m_check;}
		}
		public string BaseTable {
			get { return m_baseTable; }
			set {
				if (m_baseTable != value) {
					m_baseTable = value;
				}
			}
		}
		public string OriginalFile {
			get { return m_originalFile; }
            set { m_originalFile = value; } // called for GenericReports when loading them
		}
		public string StoredOriginalFile {
			get { return m_storedOriginalFile; }
		}
		/// <summary>
		/// LoadReport sets this to the bare file name; ReloadFileToArchiveIfNeeded and
		/// JeFormularovaZostava read it.
		/// </summary>
		public string CurrentFile {
			get { return m_currentFile; }
			set { m_currentFile = value; }
		}
		/// <summary>
		/// The current file name is preferred only when it is itself official ("evbera" prefix);
		/// otherwise the original name is used.
		/// </summary>
		public string OfficialCurrentOrOriginalFilename {
			get {
				if (m_currentFile != null && m_currentFile.ToLower().StartsWith("evbera"))
					return m_currentFile;
				return m_originalFile;
			}
		}

		public string Approved {
			get { return m_approved; }
			set { m_approved = value; }
		}
		public string Control {
			get { return m_control; }
			set { m_control = value; }
		}
		
		//	interne informacie pre zostavu
		public int PocetStlpcov {
			get { return m_pocetStlpcov; }
		}
		public bool OpakujHeader {
			get {
				return m_bOpakujHeader;
			}
			set  {
				m_bOpakujHeader = value;
			}
		}
		public int VerziaRegistrovana {
			get { return m_verziaRegistrovana; }
            set { m_verziaRegistrovana = value; }
		}
		
		public bool NaCistyPapier {
			get { return m_naCistyPapier; }
			set { m_naCistyPapier = value; }
		}
		public bool NaTlacivo {
			get { return m_naTlacivo; }
			set { m_naTlacivo = value; }
		}
		public string MainLang {
			get { return m_mainLang; }
			set { m_mainLang = value; }
		}
		/// <summary>
		/// Splits the stored ':'-separated list and normalizes each entry by trimming, upper-casing
		/// and removing spaces, so " slj : nb1 + nb2" gives ["SLJ", "NB1+NB2"]. A null or empty
		/// list returns null, which the checks below treat as no restriction.
		/// </summary>
		public string[] PovoleneJazyky {
			get {
				if (m_povoleneJazyky == null || m_povoleneJazyky == "")
					return null;
				string[] ret = m_povoleneJazyky.Split(':');
				for (int i = 0; i < ret.Length; i++)
					ret[i] = ret[i].Trim().ToUpper().Replace(" ", "");
				return ret;
			}
		}
		/// <summary>
		/// Only the first two codes are used, joined with "+": ["NB1", "NB2", "X"] becomes
		/// "NB1+NB2", which must match an entry exactly. A null or empty array is refused even when
		/// no list is set.
		/// </summary>
		public bool JePovolenyJazyk(string[] langs)
		{
			if (langs == null || langs.Length == 0)
				return false;
			string lang = langs[0];
			if (langs.Length >= 2)
				lang += "+" + langs[1];
			return JePovolenyJazyk(lang, false);
		}
		/// <summary>
		/// With no list, every language is permitted. Otherwise the upper-cased code must equal an
		/// entry, or, when asponVKombinacii is true, occur inside one, so "NB1" then matches
		/// "NB1+NB2". The code must not be null when a list is set, since ToUpper is called on it.
		/// </summary>
		public bool JePovolenyJazyk(string jazyk, bool asponVKombinacii)
		{
			string[] povoleneJazyky = PovoleneJazyky;
			if (povoleneJazyky == null)
				return true;
			string j = jazyk.ToUpper();
			foreach (string pj in povoleneJazyky)
			{
				if (pj == j)
					return true;
				if (asponVKombinacii && pj.Contains(j))
					return true;
			}
			return false;
		}
		/// <summary>
		/// The quick test looks only for "&lt;Value&gt;AP:" and stores nothing. The full test also
		/// accepts "PP:" and "DP:" and stores the outcome, after which both modes return the stored
		/// value. m_archive must not be null while no result is stored.
		/// </summary>
		public bool JeGenericky(bool quick)
		{
			if (m_jeGenericky != -1)
				return (m_jeGenericky == 1);
			if (quick)
				return m_archive.Contains("<Value>AP:");
			else
				return (m_jeGenericky=(m_archive.Contains("<Value>AP:") || m_archive.Contains("<Value>PP:") || m_archive.Contains("<Value>DP:"))?1:0)==1;
		}
		/// <summary>
		/// A null or empty type never matches, and an empty list of school types accepts every
		/// type. Otherwise the list is split on '+' and compared case-sensitively, so "ZS+G"
		/// accepts "G" but not "g".
		/// </summary>
		public bool VhodnePreTypSkoly(string typ)
		{
			if (typ == null || typ == "")
				return false;
			if (m_typySkol == null || m_typySkol == "")
				return true;
			string[] e = m_typySkol.Split('+');
			foreach (string s in e)
			{
				if (typ == s)
					return true;
			}
			return false;
		}
		public void SetVhodnePreTypySkol(string typy)
		{
			m_typySkol = typy;
		}
		public bool Oficialna {
			get { return m_bOficialna; }
		}
		public string[] Podklady {
			get { return m_podklady; }
			set { m_podklady = value; }
		}
		/// <summary>
		/// The first entry alone decides: podklady ending in ".emf" are looked up in the tab's
		/// podklady folder by GetPodkladSubor.
		/// </summary>
		public bool PodkladyVerejneTlacene {
			get {
				return m_podklady != null && m_podklady.Length > 0 && m_podklady[0].EndsWith(".emf");
			}
		}
		public string AgendaVerzia {
			get { return m_agendaVerzia; }
 		}
		public string SevtSkladoveCislo {
			get { return m_sevtSkladoveCislo; }
			set { m_sevtSkladoveCislo = value; }
		}
		public string SevtImpresia {
			get { return m_sevtImpresia; }
			set { m_sevtImpresia = value; }
		}
		public bool Polrok1 {
			get { return m_polrok1; }
			set { m_polrok1 = value; }
		}
		public bool Polrok2 {
			get { return m_polrok2; }
			set { m_polrok2 = value; }
		}
		/// <summary>
		/// Setting a grade raises the upper bound to at least that grade, so with RocnikDo unset
		/// (-1) and Rocnik set to 3 the range becomes 3 to 3. Setting -1 leaves the upper bound
		/// unchanged.
		/// </summary>
		public int Rocnik {
			get { return m_rocnik; }
			set {
				m_rocnik = value;
				if (m_rocnik != -1 && m_rocnikDo < m_rocnik)
					m_rocnikDo = m_rocnik;
			}
		}
		public int RocnikDo {
			// An unset upper bound (-1) reads as the lower grade.
			get { return (m_rocnikDo == -1) ? m_rocnik : m_rocnikDo; }
			set { m_rocnikDo = value; }
		}
		/// <summary>
		/// ktory is 1-based and must be at least 1; a value above the number of entries returns "".
		/// For ".emf" podklady the stored name is used inside the tab's podklady folder. Otherwise
		/// only the extension is kept, so entry 2 "scan.png" maps to "&lt;rep
		/// dir&gt;/podklad2.png", and a name without a dot keeps the whole name as its extension.
		/// </summary>
		public string GetPodkladSubor(int ktory)
		{
            if (Podklady == null || Podklady.Length < ktory)
                return "";
			string v = Podklady[ktory - 1];
			if (PodkladyVerejneTlacene)
				return MainTools.Tools.GetRepDir()+"/"+TabPredLinkovanim.ToLower()+"/podklady/" + v;
			int bodka = v.LastIndexOf('.');
			string suf = v.Substring(bodka + 1);
			return MainTools.Tools.GetRepDir()+"/podklad" + ktory + "." + suf;
		}
		
		/// <summary>
		/// Returns the file when it exists, otherwise the same name inside a "zastarale" subfolder
		/// of its directory, otherwise null; "rep/tab/x.xml" is tried next as
		/// "rep/tab\zastarale/x.xml". A name with no slash, or with its only slash at position 0,
		/// gets no fallback.
		/// </summary>
		public static FileInfo GetReportFileInfo(string filename)
		{
			FileInfo fi=new FileInfo(filename);
			if (fi.Exists)
				return fi;
			int iLastSlash = filename.LastIndexOfAny(new char[] { '\\', '/' });
			if (iLastSlash > 0) {
				fi = new FileInfo(filename.Substring(0, iLastSlash) + "\\zastarale" + filename.Substring(iLastSlash));
				if (fi.Exists)
					return fi;
			}
			return null;
		}
		/// <summary>
		/// Returns null when reading fails, when the body is empty or when the check line does not
		/// match. The lines are an optional check line starting with '!', the tab, the title, the
		/// description, one comma-separated field line and then the XML body up to the end of the
		/// file. Without the check line the tab line is absent too: the first line is the title and
		/// the tab comes from the folder name.
		/// </summary>
		static public PrintReport LoadReport(FileInfo fi)
		{
			try{
				string tab="";
				string nazov="";
				string popis="";
				string basetable="";
				string filter="";
				string archive="";
				string check="";
				string printLogPopis = "";
				string originalFile="";
				string storedOriginalFile = "";
				string approved="";
				DateTime lastModified=DateTime.Now;
				string control="";

				string line, control2;

				// This is the same encoding SaveReport writes with.
				Encoding enc=Encoding.GetEncoding(1250);
				using (FileStream fos=fi.Open(FileMode.Open, FileAccess.Read))
				using (StreamReader sr=new StreamReader(fos,enc))
				{
					sr.BaseStream.Seek(0,SeekOrigin.Begin);
					line=sr.ReadLine();
					// An empty first line, or one without '!', marks the older layout: that line
					// is the title, line is cleared so the checksum test at the end is skipped,
					// and the tab is the folder name, or its parent's name when the file sits in a
					// "zastarale" folder. An empty file makes ReadLine return null, which ends in
					// the general catch with a null result.
					if (line.Length == 0 || line[0] != '!')
					{
						nazov = line;
						line = "";
						string nazov2 = fi.Directory.Name;
						if (nazov2.ToLower().StartsWith("zastarale"))
							nazov2 = fi.Directory.Parent.Name;
						tab = nazov2;
					}
					else
					{
						tab=sr.ReadLine();
						nazov=sr.ReadLine();
					}
					popis=sr.ReadLine();
					// Each field of this line is matched by position, not by its tag: index 0 is
					// BaseTable and index 20 is PovoleneJazyky, in the order SaveReport writes
					// them. Missing trailing fields take defaults, and a value containing a comma
					// shifts every later field. A missing line becomes "", which gives an empty
					// BaseTable.
					control2=sr.ReadLine();
                    if (control2 == null)
                        control2 = "";
					// oprava xml tagov
                    String[] pole = control2.Split(new char[] { ',' });

					basetable = MainTools.Tools.RemoveXMLTags(pole[0]);
					filter = (pole.GetLength(0) <= 1) ? "" : MainTools.Tools.RemoveXMLTags(pole[1]);
					check = (pole.GetLength(0) <= 2) ? "" : MainTools.Tools.RemoveXMLTags(pole[2]);
					printLogPopis = (pole.GetLength(0) <= 3) ? "" : MainTools.Tools.RemoveXMLTags(pole[3]);
					// Without field 4, the original name is the file's own name.
					originalFile = (pole.GetLength(0) <= 4) ? fi.Name : MainTools.Tools.RemoveXMLTags(pole[4]);
					approved = (pole.GetLength(0) <= 5) ? "" : MainTools.Tools.RemoveXMLTags(pole[5]);
					// A date that DateTime.Parse rejects is tried again with ParseDateTime.
					// Failure, or a header with fewer than seven fields, leaves DateTime.MinValue,
					// so the DateTime.Now set at the start is never kept.
					if (pole.GetLength(0) > 6) {
						string strLastModified = MainTools.Tools.RemoveXMLTags(pole[6]);
						try {
							lastModified = DateTime.Parse(strLastModified);
						}
						catch (FormatException) {
							lastModified = DateTime.MinValue;
						}
						catch (Exception) {
							lastModified = DateTime.MinValue;
						}
						if (lastModified == DateTime.MinValue) {
							try {
								lastModified = MainTools.Tools.ParseDateTime(strLastModified);
								// hack aby sa nezobrazovalo v zozname
								if (lastModified.Year == 1234)
									lastModified = DateTime.MinValue;
							}
							catch {}
						}
                    }
					else lastModified=DateTime.MinValue;
					control = (pole.GetLength(0) <= 7) ? "" : MainTools.Tools.RemoveXMLTags(pole[7]);
					// An unparseable column count falls back to 1 and a version to 0; OpakujHeader
					// is true only for the exact text "true".
					int pocetStlpcov = 1;
					if (pole.GetLength(0) > 8)
						pocetStlpcov = MainTools.Tools.StrToInt(MainTools.Tools.RemoveXMLTags(pole[8]), 1);
					bool opakujHeader = false;
					if (pole.GetLength(0) > 9)
						opakujHeader = MainTools.Tools.RemoveXMLTags(pole[9]) == "true";
					int verziaRegistrovana = 0;
					if (pole.GetLength(0) > 10)
						verziaRegistrovana = MainTools.Tools.StrToInt(MainTools.Tools.RemoveXMLTags(pole[10]), 0);
					string mainLang = "";
					if (pole.GetLength(0) > 11)
						mainLang = MainTools.Tools.RemoveXMLTags(pole[11]);
					else mainLang = "";
					string typySkol = "";
					if (pole.GetLength(0) > 12)
						typySkol = MainTools.Tools.RemoveXMLTags(pole[12]);
					else typySkol = "";

					// Field 13 holds naCistyPapier as 1 plus naTlacivo as 2: "0" clears both, "1"
					// is clean paper only, "2" is form only and "3" is both. A missing or other
					// value keeps the defaults, clean paper without form.
					bool naCistyPapier = true;
					bool naTlacivo = false;
					string scharr = "";
					if (pole.GetLength(0) > 13)
						scharr = MainTools.Tools.RemoveXMLTags(pole[13]);
					else scharr = "";
					if (scharr == "0" || scharr == "2")
						naCistyPapier = false;
					if (scharr == "2" || scharr == "3") {
						naTlacivo = true;
					}

					string[] podklady = null;
					if (pole.GetLength(0) > 14)
					{
						string s = MainTools.Tools.RemoveXMLTags(pole[14]);
						if (s != "")
						{
							// The field is decoded by the two DataManag calls in the reverse order
							// of SaveReport's encoding, then split on ';' into file names; an
							// empty field leaves podklady null.
							s = DataManag.StringOdkoduj(DataManag.StringWebOdkoduj(s), 11);
							podklady = s.Split(';');
						}
					}
					string agendaVerzia = "";
					if (pole.GetLength(0) > 15)
						agendaVerzia = MainTools.Tools.RemoveXMLTags(pole[15]);

					string sevtSkladoveCislo = "";
					if (pole.GetLength(0) > 16)
						sevtSkladoveCislo = MainTools.Tools.RemoveXMLTags(pole[16]);
					string sevtImpresia = "";
					if (pole.GetLength(0) > 17)
						sevtImpresia = MainTools.Tools.RemoveXMLTags(pole[17]);

					// An empty field keeps both half-years; otherwise each applies only if its
					// digit appears, so "2" gives only the second.
					bool polrok1 = true;
					bool polrok2 = true;
					string polrok = "";
					if (pole.GetLength(0) > 18)
						polrok = MainTools.Tools.RemoveXMLTags(pole[18]);
					if (polrok != "") {
						polrok1 = polrok.IndexOf("1") >= 0;
						polrok2 = polrok.IndexOf("2") >= 0;
					}

					// "3-6" gives 3 to 6 and "3" gives 3 to 3, while "" and "-1" keep both at -1.
					// "-1" is tested first because splitting it on '-' gives an empty first part.
					int rocnikOd = -1;
					int rocnikDo = -1;
					if (pole.GetLength(0) > 19) {
						string rocnik = MainTools.Tools.RemoveXMLTags(pole[19]);
						if (rocnik != "" && rocnik != "-1") {
							string[] spl = rocnik.Split('-');
							rocnikOd = MainTools.Tools.StrToInt(spl[0], -1);
							rocnikDo = rocnikOd;
							if (spl.Length > 1)
								rocnikDo = MainTools.Tools.StrToInt(spl[1], -1);
						}
					}

					// A missing field leaves null, which means no language restriction.
					string povoleneJazyky = null;
					if (pole.GetLength(0) > 20)
						povoleneJazyky = MainTools.Tools.RemoveXMLTags(pole[20]);

					// Old tag values are rewritten before the checksum is computed, so the
					// comparison below is made on the rewritten body.
					archive=sr.ReadToEnd();
                    archive = (archive == null) ? null : ReplaceOldReports(archive);
					sr.Close();
					fos.Close();
                    // An empty body rejects the file.
                    if (archive == null || archive == "") // ignore damaged reports
                    {
                        return null;
                    }
					string newControl=ComputeHash(tab,nazov,popis,basetable,filter,check,archive);
                    storedOriginalFile = originalFile;
					// Files whose name starts with "evbera_" are official: their current name
					// replaces the stored original name, and the header value is kept separately
					// in storedOriginalFile.
					bool bIsOfficialFile = fi.Name.ToLower().StartsWith("evbera_");
                    if (bIsOfficialFile)
                        originalFile = fi.Name;
					PrintReport report=new PrintReport(tab,basetable,nazov,popis,archive,filter,check,printLogPopis,originalFile,storedOriginalFile,approved,lastModified,control,pocetStlpcov,opakujHeader,verziaRegistrovana,mainLang,typySkol, bIsOfficialFile, naCistyPapier, naTlacivo, podklady, agendaVerzia, sevtSkladoveCislo, sevtImpresia, polrok1, polrok2, rocnikOd, rocnikDo, povoleneJazyky);
					// CurrentFile holds the bare name actually read, also when the file came from
					// a "zastarale" folder.
					report.CurrentFile = fi.Name;
					string specialny="specialnyCheckSum";
					// A check line of exactly "!specialnyCheckSumNaTaby" is accepted without
					// comparing hashes.
					if (line == "!" + specialny + "NaTaby")
						return report;
					// The older layout (line cleared) is not checked; any other check line must
					// equal the recomputed hash, or the report is rejected.
					if (line != "" && newControl != line)
						return null;
					return report;
				}
			}
			catch(IOException ex)
			{
				// Both handlers log and fall through to the null result.
				MainTools.Tools.EvidujCrash(ex);
			}
			catch (Exception ex) {
				MainTools.Tools.EvidujRunLog("PrintReport::LoadReport " + ex.ToString());
			}
			return null;
		}
		/// <summary>
		/// Joins the seven values with "|" and keeps only the low byte of each character before
		/// hashing, so 'č' (U+010D) counts as byte 0x0D. The result is "!" followed by the 32
		/// lowercase hex digits of the MD5 digest, the form LoadReport compares against its first
		/// line.
		/// </summary>
		public static string ComputeHash(string Tab,string Nazov,string Popis,string BaseTable,string Filter,string Check, string strArchive)
		{
			string sqlAll=Tab+"|"+Nazov+"|"+Popis+"|"+BaseTable+"|"+Filter+"|"+Check+"|"+strArchive;
			MD5 md5_provider = new MD5CryptoServiceProvider();

			char[] arr = sqlAll.ToCharArray();
			byte[] bytes=new byte[arr.Length];
			for(int i=0;i<arr.Length;i++)
				bytes[i]=(byte)((int)arr[i]&255);                    
			Byte[] hashArray = md5_provider.ComputeHash(bytes);

			string retStr="!";
			for (int i=0;i<hashArray.Length;i++)
			{
				retStr+=String.Format("{0:x2}", hashArray[i]);
			}
			return retStr;
		}
        /// <summary>
        /// Normalizes the charsets in m_archive before writing, so that change remains even if the
        /// write fails. Returns true after writing; on any exception it shows a message box and
        /// returns false.
        /// </summary>
        public bool SaveReport(System.IO.FileInfo fi)
        {
            m_archive = FixCharset238(m_archive);
            m_archive = AddMissingCharset238(m_archive);

            try
            {
                // For a report not marked for clean paper, ten or more occurrences of Print="2" in
                // the archive switch the flag to clean paper; the loop stops at the tenth
                // occurrence or at the first miss.
                if (!NaCistyPapier)
                {
                    String reportPrint = "Print=\"2\"";
                    int posPrint = 0;
                    for (int iPrint = 1; iPrint <= 10; iPrint++)
                    {
                        int posPrint2 = m_archive.IndexOf(reportPrint, posPrint);
                        if (posPrint2 < 0)
                            break;
                        posPrint = posPrint2 + reportPrint.Length;
                        if (iPrint == 10)
                            m_naCistyPapier = true;
                    }
                }
                Encoding enc = Encoding.GetEncoding(1250);
                using (FileStream fos = fi.Open(FileMode.Create, FileAccess.Write))
                using (System.IO.StreamWriter sw = new StreamWriter(fos, enc))
                {
                    sw.BaseStream.Seek(0, SeekOrigin.Begin);
                    // The hash covers the current properties and the normalized archive, the same
                    // values LoadReport hashes again on reading.
                    string controlkey = ComputeHash(Tab, Nazov, Popis, BaseTable, Filter, Check, m_archive);
                    sw.WriteLine(controlkey);
                    sw.WriteLine(Tab);
                    sw.WriteLine(Nazov);
                    sw.WriteLine(Popis);
                    // Packs the two paper flags as 1 plus 2, the values LoadReport decodes from
                    // field 13.
                    int naCistyPapierINaTlacivo = 0;
                    if (m_naCistyPapier)
                        naCistyPapierINaTlacivo++;
                    if (m_naTlacivo)
                        naCistyPapierINaTlacivo += 2;

                    string sPodklady = "";
                    if (m_podklady != null)
                    {
                        for (int i = 0; i < m_podklady.Length; i++)
                        {
                            if (i > 0)
                                sPodklady += ";";
                            sPodklady += m_podklady[i];
                        }
                        // Entries are joined with ';' and then encoded by the two DataManag calls;
                        // LoadReport applies the matching decoders in reverse order.
                        sPodklady = DataManag.StringWebZakoduj(DataManag.StringZakoduj(sPodklady, 11), false);
                    }


                    // A range is written only when the upper grade exceeds the lower: 3 to 6 gives
                    // "<Rocnik>3-6", 3 to 3 gives "<Rocnik>3", and an unset grade gives
                    // "<Rocnik>-1", which LoadReport reads as unset.
                    string infoRocnik = "<Rocnik>" + m_rocnik; // format <Rocnik>3 alebo <Rocnik>3-6
                    if (m_rocnikDo != -1 && m_rocnikDo > m_rocnik)
                        infoRocnik += "-" + m_rocnikDo;
                    // The field order here must match the indices LoadReport reads. LastModified
                    // gets the current time in "datum_db" format, and Polrok gets "1", "2", "12"
                    // or "" from the two flags; an empty Polrok is read back as both half-years.
                    sw.WriteLine("<BaseTable>" + BaseTable + ",<Filter>" + Filter + ",<Check>" + Check + ",<PrintLogPopis>" + PrintLogPopis + ",<OriginalFileName>" + m_originalFile + ",<ApprovedBy>" + m_approved + ",<LastModified>" + DataProp.GetDatumPropertyValue(DateTime.Now, "datum_db") + ",<Control>" + m_control + ",<PocetStlpcov>" + m_pocetStlpcov + ",<OpakujHeader>" + (m_bOpakujHeader ? "true" : "false") + ",<Verzia>" + m_verziaRegistrovana + ",<Lang>" + ((m_mainLang == null) ? "" : m_mainLang) + ",<TypySkol>" + ((m_typySkol == null) ? "" : m_typySkol) + ",<CistyPapier>" + naCistyPapierINaTlacivo.ToString() + ",<Podklady>" + sPodklady
                        + ",<AgendaVerzia>" + m_agendaVerzia + ",<SkladoveCislo>" + m_sevtSkladoveCislo + ",<Impresia>" + m_sevtImpresia + ",<Polrok>" + (m_polrok1 ? "1" : "") + (m_polrok2 ? "2" : "") + "," + infoRocnik + ",<PovoleneJazyky>" + ((m_povoleneJazyky == null) ? "" : m_povoleneJazyky));
                    sw.Write(m_archive);
                    sw.Close();
                    fos.Close();
                    return true;
                }
            }
            catch(Exception ex)
            {
                evberaMessageBox.Show("Chyba pri zápise súboru. "+ex.Message, "evbeRa Agenda - Chybové hlásenie");
            }
            return false;
        }

        /// <summary>
        /// Walks every "&lt;CharSet&gt;" value and writes 238 in place of any other value, unless
        /// the special face name searched for below lies between the last "&lt;Font&gt;" before it
        /// and the value, in which case the value is kept. Each "&lt;CharSet&gt;" must be followed
        /// by a '&lt;', or the substring call throws. Example:
        /// "&lt;Font&gt;&lt;FaceName&gt;Arial&lt;/FaceName&gt;&lt;CharSet&gt;0&lt;/CharSet&gt;"
        /// ends with "&lt;CharSet&gt;238&lt;/CharSet&gt;".
        /// </summary>
        static string FixCharset238(string Archive)
        {
            int pos = 0;
            StringBuilder ret = new StringBuilder();
            while (true)
            {
                int posCS = Archive.IndexOf("<CharSet>", pos);
                if (posCS == -1)
                {
                    ret.Append(Archive, pos, Archive.Length - pos);
                    break;
                }
                int pos1 = pos;
                pos = posCS + "<CharSet>".Length;
                ret.Append(Archive, pos1, pos - pos1);
                int pos2 = Archive.IndexOf('<', pos);
                string charset = Archive.Substring(pos, pos2 - pos);
                if (charset != "238")
                {
                    // poslast greater than previousFace means the special face name appears inside
                    // the same Font element, before this CharSet.
                    int poslast = Archive.LastIndexOf("<FaceName>Free 3 of 9</FaceName>", pos);
                    int previousFace = Archive.LastIndexOf("<Font>", pos);
                    if (previousFace < 0 || poslast < 0 || poslast <= previousFace)
                    {
                        // Each replaced value is reported on the console.
                        System.Console.WriteLine("Old charset: " + charset);
                        charset = "238";
                    }
                }
                ret.Append(charset);
                pos = pos2;
            }
            return ret.ToString();
        }

        /// <summary>
        /// For each "&lt;Font&gt;" element that has neither the special face name nor any
        /// "&lt;CharSet&gt;", inserts "&lt;CharSet&gt;238&lt;/CharSet&gt;" just before its closing
        /// tag, so "&lt;Font&gt;&lt;FaceName&gt;Arial&lt;/FaceName&gt;&lt;/Font&gt;" gains that
        /// element. Each "&lt;Font&gt;" must have a later "&lt;/Font". SaveReport runs this after
        /// FixCharset238, so existing charsets are already normalized.
        /// </summary>
        static string AddMissingCharset238(string Archive)
        {
            int pos = 0;
            StringBuilder ret = new StringBuilder();
            while (true)
            {
                int posCS = Archive.IndexOf("<Font>", pos);
                if (posCS == -1)
                {
                    ret.Append(Archive, pos, Archive.Length - pos);
                    break;
                }
                int pos1 = pos;
                pos = posCS + "<Font>".Length;
                ret.Append(Archive, pos1, pos - pos1);
                int posClose = Archive.IndexOf("</Font", pos);
                string fontContent = Archive.Substring(pos, posClose - pos);
                ret.Append(fontContent);
                int posFace = fontContent.IndexOf("<FaceName>Free 3 of 9</FaceName>");
                if (posFace == -1)
                {
                    int posCharset = fontContent.IndexOf("<CharSet>");
                    if (posCharset == -1)
                    {
                        ret.Append("<CharSet>238</CharSet>");
                    }
                }
                pos = posClose;
            }
            return ret.ToString();
        }

        /// <summary>
        /// Rewrites whole-element matches of old base object and property names to their current
        /// forms. Each pattern includes its tags, so "&lt;prop&gt;meno&lt;/prop&gt;" does not touch
        /// "&lt;prop&gt;zast_meno&lt;/prop&gt;", and variants with extra whitespace stay as they
        /// are. One pattern turns a &lt;Style&gt; element into a &lt;prop&gt; element.
        /// </summary>
        public static string ReplaceOldReports(string str)
        {
            string s = str;
            s = s.Replace("<BaseObject>ziak</BaseObject>", "<BaseObject>Student</BaseObject>");
            s = s.Replace("<BaseObject>ziakall</BaseObject>", "<BaseObject>Student</BaseObject>");
            s = s.Replace("<BaseObject>ziakpr</BaseObject>", "<BaseObject>Student</BaseObject>");

            s = s.Replace("<prop>zast_meno</prop>", "<prop>Zast->meno</prop>");
            s = s.Replace("<prop>zast_priezvisko</prop>", "<prop>Zast->priezvisko</prop>");
            s = s.Replace("<prop>zast_domov_ulica</prop>", "<prop>Zast->domov_ulica</prop>");
            s = s.Replace("<prop>zast_domov_psc</prop>", "<prop>Zast->domov_psc</prop>");
            s = s.Replace("<prop>zast_domov_mesto</prop>", "<prop>Zast->domov_mesto</prop>");
            s = s.Replace("<prop>meno</prop>", "<prop>p_meno</prop>");
            s = s.Replace("<prop>priezvisko</prop>", "<prop>p_priezvisko</prop>");
            s = s.Replace("<prop>narodeny_datum</prop>", "<prop>p_datumNarodenia</prop>");
            s = s.Replace("<Style>Dátum: DD.mmmm.YY</Style>", "<prop>Dátum: dd.mmmm.rrrr</prop>");
            s = s.Replace("<prop>trieda - nazov</prop>", "<prop>Trieda->Meno</prop>");
            s = s.Replace("<prop>domov_ulica</prop>", "<prop>p_domov_ulica</prop>");
            s = s.Replace("<prop>domov_psc</prop>", "<prop>p_domov_psc</prop>");
            s = s.Replace("<prop>domov_mesto</prop>", "<prop>p_domov_mesto</prop>");
            return s;
        }

        /// <summary>
        /// Returns the cached document while nothing is marked modified; otherwise it reparses
        /// m_archive, which discards edits made to m_xml, so call LoadFromXML after ProcesujXML and
        /// before calling this again. Returns null for a null archive; invalid XML makes LoadXml
        /// throw.
        /// </summary>
        public XmlElement ParseXML()
        {
            if (m_archive == null)
                return null;
            if (m_xml != null && !m_modifiedXML)
                return m_xml.DocumentElement;
            m_xml = ParseXML(m_archive);
            m_modifiedXML = false;
            return m_xml.DocumentElement;
        }

        /// <summary>
        /// Whitespace is preserved so that whitespace text nodes survive the round trip through
        /// LoadFromXML.
        /// </summary>
        public static XmlDocument ParseXML(string archive)
        {
            XmlDocument xml = new XmlDocument();
            xml.PreserveWhitespace = true;
            xml.LoadXml(archive);
            return xml;
        }
        /// <summary>
        /// Changes only an existing Font/FaceName of the element and returns whether it did; it
        /// never creates either node.
        /// </summary>
        public bool ZmenFontXML(XmlNode sub, string fontfacename)
        {
            XmlNode font = XMLTools.GetSubNode(sub, "Font");
            if (font != null)
            {
                XmlNode faceName = XMLTools.GetSubNode(font, "FaceName");
                if (faceName != null)
                {
                    faceName.InnerText = fontfacename;
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Walks the tree depth first, children before the element itself, and returns the number
        /// of changes made; parents carries the path of element names, such as "A-&gt;B-&gt;C",
        /// into the recursion. xml must come from m_xml, because new Color nodes are created with
        /// that document. Each change sets m_modifiedXML, so LoadFromXML has to run before the next
        /// ParseXML for the edits to reach the archive.
        /// </summary>
        public int ProcesujXML(System.Xml.XmlNode xml, string parents, bool napravFarby, bool napravVVo)
        {
            int pocet = 0;
            foreach (System.Xml.XmlNode it in xml.ChildNodes)
            {
                if (it.NodeType != System.Xml.XmlNodeType.Text && it.NodeType != System.Xml.XmlNodeType.Whitespace)
                {
                    if (it.HasChildNodes)
                    {
                        pocet += ProcesujXML(it, (parents == null) ? it.Name : (parents + "->" + it.Name), napravFarby, napravVVo);
                    }
                    if (it.Name == "PrintElement")
                    {
                        XmlNode value = XMLTools.GetSubNode(it, "Value");
                        // An element counts as a property when its Value has a "prop" or "ask"
                        // child; properties and static text get different preferred fonts and
                        // colors.
                        bool isProp = false;
                        if (value != null && value.HasChildNodes)
                        {
                            foreach (XmlNode ch in value.ChildNodes)
                            {
                                if (ch.NodeType != System.Xml.XmlNodeType.Text)
                                {
                                    if (ch.Name == "prop" || ch.Name == "ask")
                                    {
                                        isProp = true;
                                        break;
                                    }
                                }
                            }
                        }
                        // The font face is replaced whenever a preferred face is set. The color
                        // changes only when the preferred color is not black, and then only where
                        // the element is black now (R, G and B all "0", or "#000000") or has no
                        // Color node, which is then added in HTML form.
                        if (napravFarby)
                        {
                            Color barva = Color.Black;
                            string fontname = "";
                            if (isProp)
                            {
                                fontname = DataFormat.pref_font_property;
                                barva = DataFormat.pref_font_color_property;
                            }
                            else
                            {
                                fontname = DataFormat.pref_font_static;
                                barva = DataFormat.pref_font_color_static;
                            }
                            if (fontname != "" && ZmenFontXML(it, fontname))
                            {
                                pocet++;
                                m_modifiedXML = true;
                            }
                            if (!barva.Equals(Color.Black))
                            {
                                XmlNode sC = XMLTools.GetSubNode(it, "Color");
                                if (sC != null)
                                {
                                    XmlNode sR = XMLTools.GetSubNode(sC, "R");
                                    XmlNode sG = XMLTools.GetSubNode(sC, "G");
                                    XmlNode sB = XMLTools.GetSubNode(sC, "B");
                                    if (sR != null && sG != null && sB != null && sR.InnerText == "0" && sG.InnerText == "0" && sB.InnerText == "0")
                                    {
                                        sR.InnerText = barva.R.ToString();
                                        sG.InnerText = barva.G.ToString();
                                        sB.InnerText = barva.B.ToString();
                                        pocet++;
                                        m_modifiedXML = true;
                                    }
                                    else if (sC.InnerText == "#000000")
                                    {
                                        sC.InnerText = MainTools.Tools.ColorToHTML(barva);
                                        pocet++;
                                        m_modifiedXML = true;
                                    }
                                }
                                else
                                {
                                    sC = XMLTools.AddSubNode(m_xml, it, "Color");
                                    sC.InnerText = MainTools.Tools.ColorToHTML(barva);
                                    pocet++;
                                    m_modifiedXML = true;
                                }
                            }
                        }
                        // For static text in Student reports, a prop is attached after a trailing
                        // " v" or a lone "V", or inserted into " v ..." or "V ...", so "Narodeny v
                        // ..." becomes "Narodeny v<prop>Skola->KoncovkaO</prop> ...". Text ending
                        // in "Prax v" is skipped. The first matching case wins, and the result is
                        // assigned as InnerXml, so it is parsed as markup.
                        if (napravVVo && BaseTable == "Student" && !isProp)
                        {
                            if (value != null)
                            {
                                string s = value.InnerText;
                                if (s == "V" || (s.EndsWith(" v") && !s.EndsWith("Prax v")))
                                {
                                    s += "<prop>Skola->KoncovkaO</prop>";
                                    value.InnerXml = s;
                                    m_modifiedXML = true;
                                    pocet++;
                                }
                                else if (s.IndexOf(" v ...") > 0)
                                {
                                    s = s.Replace(" v ...", " v<prop>Skola->KoncovkaO</prop> ...");
                                    value.InnerXml = s;
                                    m_modifiedXML = true;
                                    pocet++;
                                }
                                else if (s.IndexOf("V ...") >= 0)
                                {
                                    s = s.Replace("V ...", "V<prop>Skola->KoncovkaO</prop> ...");
                                    value.InnerXml = s;
                                    m_modifiedXML = true;
                                    pocet++;
                                }
                            }
                        }
                    }
                }
            }
            return pocet;
        }

        /// <summary>
        /// Serializes m_xml back into m_archive and does nothing when nothing has been parsed. The
        /// modified flag stays set, so the next ParseXML parses the new archive.
        /// </summary>
        public void LoadFromXML()
        {
            if (m_xml != null)
                m_archive = LoadFromXML(m_xml);
        }

        /// <summary>
        /// Writes without indentation and turns the escaped "-&amp;gt;" back into "-&gt;", so
        /// property paths keep the plain form that ReplaceOldReports writes.
        /// </summary>
        public static string LoadFromXML(XmlDocument xml)
        {
            xml.PreserveWhitespace = true;
            string arch = XMLTools.XmlDocument2String(xml, Formatting.None);
            arch = arch.Replace("-&gt;", "->");
            return arch;
        }

        /// <summary>
        /// Reads Position/x and Size/x; a missing node or unparseable text gives 0.
        /// </summary>
        private static void GetPrintElementX(XmlNode printElement, out double od, out double width)
        {
            od = 0;
            width = 0;
            XmlNode pos = XMLTools.GetSubNode(printElement, "Position");
            XmlNode siz = XMLTools.GetSubNode(printElement, "Size");
            if (pos != null)
            {
                XmlNode x = XMLTools.GetSubNode(pos, "x");
                if (x != null)
                {
                    od = MainTools.Tools.StrToDouble(x.InnerText, 0.0d);
                }
            }
            if (siz != null)
            {
                XmlNode x = XMLTools.GetSubNode(siz, "x");
                if (x != null)
                {
                    width = MainTools.Tools.StrToDouble(x.InnerText, 0.0d);
                }
            }
        }
        /// <summary>
        /// Same as GetPrintElementX for the y axis: top edge and height.
        /// </summary>
        private static void GetPrintElementY(XmlNode printElement, out double od, out double height)
        {
            od = 0;
            height = 0;
            XmlNode pos = XMLTools.GetSubNode(printElement, "Position");
            XmlNode siz = XMLTools.GetSubNode(printElement, "Size");
            if (pos != null)
            {
                XmlNode x = XMLTools.GetSubNode(pos, "y");
                if (x != null)
                {
                    od = MainTools.Tools.StrToDouble(x.InnerText, 0.0d);
                }
            }
            if (siz != null)
            {
                XmlNode x = XMLTools.GetSubNode(siz, "y");
                if (x != null)
                {
                    height = MainTools.Tools.StrToDouble(x.InnerText, 0.0d);
                }
            }
        }
        /// <summary>
        /// Reads both axes at once; the scan below treats a top or height of 0 as unknown.
        /// </summary>
        private static void GetPrintElementXY(XmlNode printElement, out double odX, out double odY, out double width, out double height)
        {
            odX = 0;
            odY = 0;
            width = 0;
            height = 0;
            XmlNode pos = XMLTools.GetSubNode(printElement, "Position");
            XmlNode siz = XMLTools.GetSubNode(printElement, "Size");
            if (pos != null)
            {
                XmlNode x = XMLTools.GetSubNode(pos, "x");
                if (x != null)
                {
                    odX = MainTools.Tools.StrToDouble(x.InnerText, 0.0d);
                }
                XmlNode y = XMLTools.GetSubNode(pos, "y");
                if (y != null)
                {
                    odY = MainTools.Tools.StrToDouble(y.InnerText, 0.0d);
                }
            }
            if (siz != null)
            {
                XmlNode x = XMLTools.GetSubNode(siz, "x");
                if (x != null)
                {
                    width = MainTools.Tools.StrToDouble(x.InnerText, 0.0d);
                }
                XmlNode y = XMLTools.GetSubNode(siz, "y");
                if (y != null)
                {
                    height = MainTools.Tools.StrToDouble(y.InnerText, 0.0d);
                }
            }
        }

        /// <summary>
        /// Collects subject keys, style counts and section flags from one level of the tree,
        /// recursing first. strana counts the DetailSection elements seen so far among siblings and
        /// is passed by value, so elements inside a parent's second DetailSection see 2. A key maps
        /// to 5000 × page + top y, or to 1 without a position, so page 2 at y 143.7 gives 10143.
        /// Only the first occurrence of a key is stored.
        /// </summary>
        private void KolkoPredmetovJePredtlacenychProcesujXML(XmlNode xml, Dictionary<string, int> predmety, Hashtable styl2pocet, int strana, ref int maxPredmetNadRamec)
        {
            double vzdel_oblasti_y = 0;
            foreach (XmlNode it in xml.ChildNodes)
            {
                if (it.NodeType != System.Xml.XmlNodeType.Text && it.NodeType != System.Xml.XmlNodeType.Whitespace)
                {
                    if (it.Name == "DetailSection")
                        strana++;
                    if (it.HasChildNodes)
                    {
                        KolkoPredmetovJePredtlacenychProcesujXML(it, predmety, styl2pocet, strana, ref maxPredmetNadRamec);
                    }
                    if (it.Name == "PrintElement")
                    {
                        XmlNode value = XMLTools.GetSubNode(it, "Value");
                        bool isProp = false;
                        if (value != null && value.HasChildNodes)
                        {
                            foreach (XmlNode ch in value.ChildNodes)
                            {
                                if (ch.NodeType != System.Xml.XmlNodeType.Text && ch.Name == "prop")
                                {
                                    double od, height;
                                    GetPrintElementY(it, out od, out height);
                                    isProp = true;
                                    string p;
                                    // Leading "Student1->" and "Vysvedcenie->" are removed;
                                    // predmet keeps the rest of the path while innertext is cut at
                                    // the next "->", so "Vysvedcenie->Predmet_3->nazov" gives
                                    // innertext "Predmet_3".
                                    string innertext = ch.InnerText;
                                    if (innertext.StartsWith("Student1->"))
                                        innertext = innertext.Substring("Student1->".Length);
                                    if (innertext.StartsWith("Vysvedcenie->"))
                                        innertext = innertext.Substring("Vysvedcenie->".Length);
                                    string predmet = innertext;
                                    int indOf = innertext.IndexOf("->");
                                    if (indOf >= 0)
                                        innertext = innertext.Substring(0, indOf);
                                    string key = null;
                                    // Props starting with "potl" are keys as they stand, and
                                    // "Predmet_X" is stored as "potlX", so both forms of one
                                    // subject share a key.
                                    if (innertext.StartsWith("potl"))
                                    {
                                        p = innertext;
                                        if (!predmety.ContainsKey(p))
                                            predmety.Add(p, (od > 0) ? (5000 * strana + (int)od) : 1);
                                        key = p;
                                    }
                                    else if (innertext.StartsWith("Predmet_"))
                                    {
                                        key = "potl" + innertext.Substring("Predmet_".Length);
                                        if (!predmety.ContainsKey(key))
                                            predmety.Add(key, (od > 0) ? (5000 * strana + (int)od) : 1);
                                    }
                                    if (innertext.StartsWith("PVPredmet"))
                                        existujeSekciaVolitelnePredmety_cached = 1;
                                    if (innertext.StartsWith("VPredmet"))
                                        existujeSekciaNepovinnePredmety_cached = 1;
                                    // Tracks the highest PovinnyPredmet number seen across the
                                    // whole scan.
                                    if (innertext.StartsWith("PovinnyPredmet"))
                                    {
                                        string ciasloS = innertext.Substring("PovinnyPredmet".Length);
                                        int cislo = MainTools.Tools.StrToInt(ciasloS, 0);
                                        if (cislo > kpjp_pocet_povinnych_predmetov)
                                            kpjp_pocet_povinnych_predmetov = cislo;
                                    }
                                    // Tracks the highest PredmetNadRamec number. A PredmetNadRamec
                                    // prop whose path contains "->vzd_oblast" also sets the
                                    // section flag and can lower the smallest such number above 0.
                                    // These elements get a key for the label lookup but are not
                                    // added to predmety.
                                    if (innertext.StartsWith("PredmetNadRamec"))
                                    {
                                        string sCislo = innertext.Substring("PredmetNadRamec".Length);
                                        int cislo = MainTools.Tools.StrToInt(sCislo, 0);
                                        if (cislo > maxPredmetNadRamec)
                                            maxPredmetNadRamec = cislo;
                                        if (predmet.IndexOf("->vzd_oblast") > 0)
                                        {
                                            poznaVysvedcenieVzdelavacieOblasti_cached = 1;
                                            if (cislo > 0)
                                            {
                                                if (kpjp_najmensie_cislo_vzd_oblasti <= 0 || kpjp_najmensie_cislo_vzd_oblasti > cislo)
                                                {
                                                    kpjp_najmensie_cislo_vzd_oblasti = cislo;
                                                }
                                            }
                                        }
                                        key = innertext;
                                        // For a positioned element, the top of the "školský
                                        // vzdelávací program" text among this level's static
                                        // siblings is found once per level and kept in
                                        // vzdel_oblasti_y. Elements below it can lower the
                                        // smallest number recorded for that part, and while no
                                        // such text exists the search repeats for each element.
                                        if (od > 0)
                                        {
                                            // Ziskaj y vzdelavacich oblasti
                                            if (vzdel_oblasti_y == 0)
                                            {
                                                foreach (System.Xml.XmlNode ch2 in xml.ChildNodes)
                                                {
                                                    if (ch2.NodeType != System.Xml.XmlNodeType.Text && ch2.NodeType != System.Xml.XmlNodeType.Whitespace && ch2.Name == "PrintElement")
                                                    {
                                                        XmlNode value2 = XMLTools.GetSubNode(ch2, "Value");
                                                        if (value2 != null && XMLTools.GetSubNode(value2, "prop") == null)
                                                        {
                                                            string txt = value2.InnerText.Trim();
                                                            if (txt != "" && txt.ToLower().IndexOf("školský vzdelávací program") >= 0)
                                                            {
                                                                double od2, height2;
                                                                GetPrintElementY(ch2, out od2, out height2);
                                                                if (od2 > 0)
                                                                {
                                                                    if (vzdel_oblasti_y <= 0 || vzdel_oblasti_y > od2)
                                                                        vzdel_oblasti_y = od2;
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                            if (vzdel_oblasti_y > 0 && od > vzdel_oblasti_y)
                                            {
                                                if (kpjp_najmensie_cislo_skolsky_vzd_prog <= 0 || kpjp_najmensie_cislo_skolsky_vzd_prog > cislo)
                                                    kpjp_najmensie_cislo_skolsky_vzd_prog = cislo;
                                            }
                                        }
                                    }
                                    // Finds a label for a key not mapped yet: the static sibling
                                    // whose vertical span strictly contains the element's middle,
                                    // the leftmost if several do. An element at y 100 with height
                                    // 20 has its middle at 110, so a label spanning 95 to 125
                                    // qualifies. A leading "?#" is removed, text starting with "."
                                    // is skipped, and line breaks and repeated spaces collapse to
                                    // single spaces.
                                    if (key != null && kpjp_cached_predmet2vzdOblast != null && !kpjp_cached_predmet2vzdOblast.ContainsKey(key) && od > 0 && height > 0)
                                    {
                                        double od2i = od + height / 2;
                                        string toadd = null;
                                        double xtoadd = -1;
                                        foreach (XmlNode ch2 in xml.ChildNodes)
                                        {
                                            if (ch2.NodeType != System.Xml.XmlNodeType.Text && ch2.NodeType != System.Xml.XmlNodeType.Whitespace && ch2.Name == "PrintElement")
                                            {
                                                XmlNode value2 = XMLTools.GetSubNode(ch2, "Value");
                                                if (value2 != null && XMLTools.GetSubNode(value2, "prop") == null)
                                                {
                                                    string txt = value2.InnerText.Trim();
                                                    if (txt.StartsWith("?#"))
                                                        txt = txt.Substring(2);
                                                    if (txt != "" && !txt.StartsWith("."))
                                                    {
                                                        double od2, wod2, od2h, wod2h;
                                                        GetPrintElementXY(ch2, out od2, out od2h, out wod2, out wod2h);
                                                        if (od2h < od2i && od2h + wod2h > od2i)
                                                        {
                                                            if (xtoadd == -1 || od2 < xtoadd)
                                                            {
                                                                toadd = txt.Replace("\r", " ").Replace("\n", " ").Trim();
                                                                for (; toadd.IndexOf("  ") >= 0; toadd = toadd.Replace("  ", " ")) { }
                                                                xtoadd = od2;
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                        if (toadd != null)
                                            kpjp_cached_predmet2vzdOblast.Add(key, toadd);
                                    }
                                }
                            }
                            // Static text mentioning "vzdelávacia oblasť" also marks the layout as
                            // having that section.
                            if (!isProp && value.InnerText.ToLower().IndexOf("vzdelávacia oblasť") >= 0)
                            {
                                poznaVysvedcenieVzdelavacieOblasti_cached = 1;
                            }
                        }
                        // Counts the style name of every prop element; an empty or missing style
                        // is not counted.
                        if (isProp)
                        {
                            XmlNode style = XMLTools.GetSubNode(it, "Style");
                            if (style != null)
                            {
                                string stylename = style.InnerText;
                                if (stylename != "")
                                {
                                    if (styl2pocet.ContainsKey(stylename))
                                        styl2pocet[stylename] = (int)styl2pocet[stylename] + 1;
                                    else styl2pocet.Add(stylename, 1);
                                }
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Runs the scan once and caches all its results; InvalidujKpjp clears the cache,
        /// poznaVysvedcenieVzdelavacieOblasti_cached included.
        /// </summary>
        public int KolkoPredmetovJePredtlacenych()
        {
            if (kpjp_cached == -1)
            {
                XmlElement xml = ParseXML();
                Dictionary<string, int> predmety = new Dictionary<string, int>();
                Hashtable styl2pocet = new Hashtable();
                // The label map must exist before the scan, which fills it only when it is
                // non-null.
                kpjp_cached_predmet2vzdOblast = new Dictionary<string, string>();
                int maxPredNadRamec = 0;
                // Reset here because the scan only raises it; the PredmetNadRamec maximum starts
                // at 0 in maxPredNadRamec.
                kpjp_pocet_povinnych_predmetov = 0;
                KolkoPredmetovJePredtlacenychProcesujXML(xml, predmety, styl2pocet, 0, ref maxPredNadRamec);
                // The count covers only "potl" and "Predmet_" keys; PredmetNadRamec elements are
                // counted separately.
                kpjp_cached = predmety.Count;
                kpjp_cached_predmety = predmety;
                kpjp_cached_styl2pocet = styl2pocet;
                // Flags the scan did not set to 1 become 0, so the callers below can tell a
                // finished scan from none.
                if (existujeSekciaVolitelnePredmety_cached == -1)
                    existujeSekciaVolitelnePredmety_cached = 0;
                if (existujeSekciaNepovinnePredmety_cached == -1)
                    existujeSekciaNepovinnePredmety_cached = 0;
                if (poznaVysvedcenieVzdelavacieOblasti_cached == -1)
                    poznaVysvedcenieVzdelavacieOblasti_cached = 0;
                kpjp_pocet_predmetov_nad_ramec = maxPredNadRamec;
            }
            return kpjp_cached;
        }

        /// <summary>
        /// Clears every result of the subject scan so the next getter reruns it; the two maximum
        /// counts need no reset, because each scan assigns them again.
        /// </summary>
        public void InvalidujKpjp()
        {
            kpjp_cached = -1;
            kpjp_cached_predmety = null;
            kpjp_cached_styl2pocet = null;
            kpjp_cached_predmet2vzdOblast = null;
            existujeSekciaVolitelnePredmety_cached = -1;
            existujeSekciaNepovinnePredmety_cached = -1;
            poznaVysvedcenieVzdelavacieOblasti_cached = -1;
            kpjp_najmensie_cislo_vzd_oblasti = 0;
            kpjp_najmensie_cislo_skolsky_vzd_prog = 0;
        }

        /// <summary>
        /// This getter and the ones below run the scan if needed and return the cached instances,
        /// so changes a caller makes to a returned collection stay until InvalidujKpjp.
        /// </summary>
        public Dictionary<string, int> GetPredtlacenePredmety()
        {
            KolkoPredmetovJePredtlacenych();
            return kpjp_cached_predmety;
        }

        /// <summary>
        /// Capacity is the number of distinct preprinted keys plus the highest PredmetNadRamec
        /// number, so 12 keys with PredmetNadRamec3 as the top number give 15.
        /// </summary>
        public int KolkoPredmetovSaZmesti()
        {
            KolkoPredmetovJePredtlacenych();
            if (kpjp_cached_predmety == null)
                return 0;

            int nad_ramec = kpjp_pocet_predmetov_nad_ramec;

            int pocet = kpjp_cached_predmety.Count;

            return pocet + nad_ramec;
        }

        public int GetPovinnyPredmetCount()
        {
            KolkoPredmetovJePredtlacenych();
            return kpjp_pocet_povinnych_predmetov;
        }

        public Dictionary<string, string> GetPredmet2VzdOblast()
        {
            KolkoPredmetovJePredtlacenych();
            return kpjp_cached_predmet2vzdOblast;
        }

        public Hashtable GetStyl2Pocet()
        {
            KolkoPredmetovJePredtlacenych();
            return kpjp_cached_styl2pocet;
        }

        public int GetNajmensieCisloVzdOblasti()
        {
            KolkoPredmetovJePredtlacenych();
            return kpjp_najmensie_cislo_vzd_oblasti;
        }
        public int GetNajmensieCisloSkolskyVzdProg()
        {
            KolkoPredmetovJePredtlacenych();
            return kpjp_najmensie_cislo_skolsky_vzd_prog;
        }

        /// <summary>
        /// The scan runs only while the flag is still -1; the same holds for the next section check
        /// and for PoznaVysvedcenieVzdelavacieOblasti.
        /// </summary>
        public bool ExistujeSekciaVolitelnePredmety()
        {
            if (existujeSekciaVolitelnePredmety_cached == -1)
            {
                KolkoPredmetovJePredtlacenych();
            }
            return existujeSekciaVolitelnePredmety_cached == 1;
        }

        public bool ExistujeSekciaNepovinnePredmety()
        {
            if (existujeSekciaNepovinnePredmety_cached == -1)
            {
                KolkoPredmetovJePredtlacenych();
            }
            return existujeSekciaNepovinnePredmety_cached == 1;
        }

        /// <summary>
        /// True only when the layout has neither section.
        /// </summary>
        public bool MedziPredmetyNadRamecDatAjNepovinne()
        {
            if (ExistujeSekciaNepovinnePredmety() == false && ExistujeSekciaVolitelnePredmety() == false)
            {
                return true;
            }
            return false;
        }

        public bool PoznaVysvedcenieVzdelavacieOblasti()
        {
            if (poznaVysvedcenieVzdelavacieOblasti_cached == -1)
            {
                KolkoPredmetovJePredtlacenych();
            }
            return poznaVysvedcenieVzdelavacieOblasti_cached == 1;
        }

        /// <summary>
        /// Counts the DetailSection children directly under ReportSet, without caching; returns 0
        /// when there is no archive or no ReportSet.
        /// </summary>
        public int KolkoStranovaZostava()
        {
            XmlElement xml = ParseXML();
            if (xml == null)
                return 0;
            XmlNode reportSet = XMLTools.GetSubNode(xml, "ReportSet");
            if (reportSet == null)
                return 0;
            int nPages = 0;
            foreach (XmlNode it in reportSet.ChildNodes)
            {
                if (it.Name == "DetailSection")
                    nPages++;
            }
            return nPages;
        }

        /// <summary>
        /// Adds each distinct FaceName text found in a PrintElement's Font; the value true is only
        /// a placeholder.
        /// </summary>
        private void PouziteFontyProcesujXML(XmlNode xml, Hashtable fonty)
        {
            foreach (XmlNode it in xml.ChildNodes)
            {
                if (it.NodeType != System.Xml.XmlNodeType.Text && it.NodeType != System.Xml.XmlNodeType.Whitespace)
                {
                    if (it.HasChildNodes)
                    {
                        PouziteFontyProcesujXML(it, fonty);
                    }
                    if (it.Name == "PrintElement")
                    {
                        XmlNode font = XMLTools.GetSubNode(it, "Font");
                        if (font != null)
                        {
                            XmlNode face = XMLTools.GetSubNode(font, "FaceName");
                            if (face != null && !fonty.ContainsKey(face.InnerText))
                            {
                                fonty.Add(face.InnerText, true);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Cached until ReloadFileToArchiveIfNeeded clears it; replacing Archive alone does not
        /// clear it.
        /// </summary>
        public Hashtable PouziteFonty()
        {
            if (m_pouzite_fonty == null)
            {
                XmlElement xml = ParseXML();
                Hashtable f = new Hashtable();
                PouziteFontyProcesujXML(xml, f);
                m_pouzite_fonty = f;
            }
            return m_pouzite_fonty;
        }

        /// <summary>
        /// Acts only after Archive was replaced or the XML was edited. It reloads the body from the
        /// report's file in the current tab's folder when that file exists and loads, then drops
        /// m_xml and every cache. The Archive setter sets both flags again, so the flags must be
        /// cleared after it, as below. If the file is missing or fails to load, the in-memory
        /// archive is kept, and m_jeGenericky is not reset.
        /// </summary>
        public void ReloadFileToArchiveIfNeeded()
        {
            if (m_modifiedXML || m_modifiedArchive)
            {
                if (m_currentFile != null)
                {
                    string filename = MainTools.Tools.GetRepDir()
                        + "\\" +
                        Tab
                        + "\\" +
                        CurrentFile;
                    if (System.IO.File.Exists(filename))
                    {
                        PrintReport pr = LoadReport(new System.IO.FileInfo(filename));
                        if (pr != null) {
                            Archive = pr.Archive;
                        }
                    }
                }
                m_xml = null;
                InvalidujKpjp();
                m_pouzite_fonty = null;
                m_modifiedXML = false;
                m_modifiedArchive = false;
                m_jeFormularovaZostavaCached = -1;
                property2style = null;
            }
        }

        /// <summary>
        /// Maps each prop path to the style of the first element using it that has a style; an
        /// element with no style records "" until a styled one replaces it. Example: prop X seen
        /// with "", then "Bold", then "Italic" ends as "Bold".
        /// </summary>
        private void Property2StyleProcesujXML(XmlNode xml, Dictionary<String, String> prop2style)
        {
            foreach (XmlNode it in xml.ChildNodes)
            {
                if (it.NodeType != System.Xml.XmlNodeType.Text && it.NodeType != System.Xml.XmlNodeType.Whitespace)
                {
                    if (it.HasChildNodes)
                    {
                        Property2StyleProcesujXML(it, prop2style);
                    }
                    if (it.Name == "PrintElement")
                    {
                        XmlNode value = XMLTools.GetSubNode(it, "Value");
                        XmlNode style = XMLTools.GetSubNode(it, "Style");
                        string stylename = "";
                        if (style != null)
                        {
                            stylename = style.InnerText;
                        }
                        if (value != null)
                        {
                            foreach (XmlNode ch in value.ChildNodes)
                            {
                                if (ch.Name == "prop")
                                {
                                    string prop = ch.InnerText;
                                    // an empty style is replaced by a non-empty one if found later
                                    if (prop2style.ContainsKey(prop) && prop2style[prop] == "")
                                        prop2style.Remove(prop);
                                    if (!prop2style.ContainsKey(prop))
                                        prop2style.Add(prop, stylename);
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Cached until Archive is replaced or ReloadFileToArchiveIfNeeded runs.
        /// </summary>
        public Dictionary<string, string> GetProperty2Style()
        {
            if (property2style == null)
            {
                XmlElement xml = ParseXML();
                Dictionary<String, String> f = new Dictionary<String, String>();
                Property2StyleProcesujXML(xml, f);
                property2style = f;
            }
            return property2style;
        }

        /// <summary>
        /// A graph report file is never a form. Otherwise the layout is a form when the Section
        /// that GetSubNode finds under ReportSet's DetailSection has a Height attribute of 1000 or
        /// more. The answer is cached until ReloadFileToArchiveIfNeeded runs.
        /// </summary>
        public bool JeFormularovaZostava()
        {

            if (m_jeFormularovaZostavaCached == -1)
            {
                if (m_currentFile != null && frmChooseReport.JeGraph(new FileInfo(m_currentFile)))
                {
                    m_jeFormularovaZostavaCached = 0;
                }
                else
                {
                    XmlElement xml = ParseXML();
                    if (xml != null)
                    {
                        XmlNode reportSet = XMLTools.GetSubNode(xml, "ReportSet");
                        if (reportSet != null)
                        {
                            XmlNode detailSection = XMLTools.GetSubNode(reportSet, "DetailSection");
                            if (detailSection != null)
                            {
                                XmlNode section = XMLTools.GetSubNode(detailSection, "Section");
                                if (section != null)
                                {
                                    XmlAttribute height = section.Attributes["Height"];
                                    if (height != null && MainTools.Tools.StrToInt(height.Value, 0) >= 1000)
                                    {
                                        m_jeFormularovaZostavaCached = 1;
                                    }
                                }
                            }
                        }
                    }
                }
                if (m_jeFormularovaZostavaCached == -1)
                    m_jeFormularovaZostavaCached = 0;
            }
            if (m_jeFormularovaZostavaCached == 1)
                return true;
            else
                return false;
        }

        /// <summary>
        /// True only for an official file whose two sevt header values are both non-empty.
        /// </summary>
        public bool JeTPT()
        {
            if (Oficialna
                && m_sevtSkladoveCislo != null && m_sevtSkladoveCislo != ""
                && m_sevtImpresia != null && m_sevtImpresia != "")
                return true;
            else
                return false;
        }
    }
}
