/*
 * Builds the lettered groups of data columns ("letters") for four registers: teachers and
 * students, each in an old and a new set. Each set is kept in a static list and a dictionary keyed
 * by letter. A subclass's static Init first calls the base Init(bool, bool). That call either
 * reports that the set already exists or creates empty collections. The subclass then constructs
 * each letter, which registers itself, and chains Pridaj to attach RegisterStlpec columns with
 * starting widths. InvalidateZoznam clears a set so the next Init rebuilds it, Pismena hands out a
 * set's list, and RegisterStlpec bounds width changes and derives whether its column is required
 * from the column name.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace agenda2
{
    /// <summary>
    /// One column inside a letter: a ColumnDef plus a display width that can be resized only within
    /// bounds tied to the width it was created with.
    /// </summary>
    public class RegisterStlpec
    {
        RegisterPismeno m_pismeno;
        ColumnDef m_columnDef;
        int m_width;
        /// <summary>
        /// Fixed at construction and never changed, so every resize is bounded relative to the
        /// starting width, not the current one.
        /// </summary>
        int m_originalWidth;

        /// <summary>
        /// The constructor stores the width without clamping, so the first value may lie outside
        /// the range the setter enforces later.
        /// </summary>
        public RegisterStlpec(RegisterPismeno pismeno, ColumnDef cd, int width)
	    {
            m_pismeno = pismeno;
            m_columnDef = cd;
            m_width = width;
            m_originalWidth = m_width;
	    }

        public ColumnDef columnDef
        {
            get { return m_columnDef; }
        }

        /// <summary>
        /// The setter clamps to at most twice the original width and at least a third of it
        /// (integer division).
        /// </summary>
        public int Width { 
            get { return m_width; }
            set
            {
                int n = value;
                // Example: with an original width of 100, assigning 250 gives 200 and assigning 10
                // gives 33; an original width of 0 pins the width at 0.
                n = Math.Min(n, 2*m_originalWidth);
                n = Math.Max(n, m_originalWidth/3);
                m_width = n;
            }
        }

        /// <summary>
        /// True unless the column name matches one of the exemptions below; the name comparisons
        /// are exact and case-sensitive.
        /// </summary>
        public bool Povinny
        {
            get
            {
                // With no ColumnDef the column counts as required; columns added through Pridaj
                // always have one, because Pridaj throws on null.
                if (m_columnDef != null)
                {
                    // These three student columns (two used in letter 'm', one in letter 'o') are
                    // never required.
                    if (m_columnDef.Stlpec == "p_koniec_studia" || 
                        m_columnDef.Stlpec == "p_prerusenie_spolu" || 
                        m_columnDef.Stlpec == "p_druh_postihnutia")
                    {
                        return false;
                    }

                    // The prefix test also catches "KompletOdborText" from student letter 'l'. The
                    // answer is read from RegisterZiakov.JeOdborPovinny on every access, so it
                    // follows changes to that flag.
                    if (m_columnDef.Stlpec == "OdborID" ||
                        m_columnDef.Stlpec.StartsWith("KompletOdbor"))
                    {
                        return RegisterZiakov.JeOdborPovinny;
                    }

                    // These columns are never required.
                    if (m_columnDef.Stlpec == "p_zamestnany_do" || 
                        m_columnDef.Stlpec == "p_vypoved_zmluva_cislo" || 
                        m_columnDef.Stlpec == "p_vypoved_zmluva_datum")
                    {
                        return false;
                    }

                    // This column is never required; it appears in teacher letter 'i' and in the
                    // new set's letter 'j'.
                    if (m_columnDef.Stlpec == "p_jazyk_skuska_datum")
                    {
                        return false;
                    }

                    // All four columns of old teacher letter 'v' are exempt, so that letter has no
                    // required column.
                    if (m_columnDef.Stlpec == "p_special_pripl_datum" ||
                        m_columnDef.Stlpec == "p_special_pripl_vyska" ||
                        m_columnDef.Stlpec == "p_special_pripl2_datum" ||
                        m_columnDef.Stlpec == "p_special_pripl2_vyska")
                    {
                        return false;
                    }

                    // The title columns are exempt, so in the new set's letter 'a' only the name
                    // columns are required.
                    if (m_columnDef.Stlpec == "TitulID_pred" ||
                        m_columnDef.Stlpec == "TitulID_po")
                    {
                        return false;
                    }
                    
                    // This is the only column of the new set's letter 'b', so that letter has no
                    // required column.
                    if (m_columnDef.Stlpec == "p_rodne_priezvisko")
                    {
                        return false;
                    }
                }

                // Any column name not listed above is required.
                return true;
            }
        }
    }

    public class RegisterPismeno // pismeno, podla ktoreho sa vytvara register zoznam stlpcov
    {
        string m_pismeno; // pismeno v registri
        string m_info; // informacia ku stlpcom v registri
        /// <summary>
        /// Columns in the order Pridaj added them.
        /// </summary>
        List<RegisterStlpec> m_stlpce = new List<RegisterStlpec>();
        /// <summary>
        /// Starts true, but the Checked getter reports false for a letter without columns.
        /// </summary>
        bool m_checked = true; // je vo volbe registra
        /// <summary>
        /// Plain flag with no logic attached here.
        /// </summary>
        bool m_hilited;

        /// <summary>
        /// Each set has a list that keeps construction order and a dictionary for lookup by letter
        /// string. Dictionary.Add throws ArgumentException on a repeated letter, so letters must be
        /// unique within a set.
        /// </summary>
        static List<RegisterPismeno> m_pismenaZiak;
        static Dictionary<string, RegisterPismeno> m_pismenaZiakHash;

        static List<RegisterPismeno> m_novePismenaZiak;
        static Dictionary<string, RegisterPismeno> m_novePismenaZiakHash;

        static List<RegisterPismeno> m_pismenaUcitel;
        static Dictionary<string, RegisterPismeno> m_pismenaUcitelHash;

        static List<RegisterPismeno> m_novePismenaUcitel;
        static Dictionary<string, RegisterPismeno> m_novePismenaUcitelHash;

        /// <summary>
        /// Counts assigned from outside through the properties; both read as 0 while the letter has
        /// no columns.
        /// </summary>
        int m_vyplnenych;
        int m_nevyplnenych;

        /// <summary>
        /// Called from the subclass constructors. The matching static collections must already
        /// exist, so the static Init(bool, bool) for that set has to run first; otherwise the Add
        /// call hits a null list.
        /// </summary>
        protected void Init(string pismeno, string info, bool ziak, bool novy)
        {
            m_pismeno = pismeno;
            m_info = info;

            if (ziak)
            {
                if (novy)
                {
                    m_novePismenaZiak.Add(this);
                    m_novePismenaZiakHash.Add(m_pismeno, this);
                }
                else
                {
                    m_pismenaZiak.Add(this);
                    m_pismenaZiakHash.Add(m_pismeno, this);
                }
            }
            else
            {
                if (novy)
                {
                    m_novePismenaUcitel.Add(this);
                    m_novePismenaUcitelHash.Add(m_pismeno, this);
                }
                else
                {
                    m_pismenaUcitel.Add(this);
                    m_pismenaUcitelHash.Add(m_pismeno, this);
                }
            }
        }

        /// <summary>
        /// Only drops the static references. Callers that still hold a list from Pismena keep the
        /// old objects, and the next Init builds new letters, losing their Checked, Hilited, count
        /// and width state.
        /// </summary>
        protected static void InvalidateZoznam(bool ziak, bool novy)
        {
            if (ziak)
            {
                if (novy)
                {
                    m_novePismenaZiak = null;
                    m_novePismenaZiakHash = null;
                }
                else
                {
                    m_pismenaZiak = null;
                    m_pismenaZiakHash = null;
                }
            }
            else
            {
                if (novy)
                {
                    m_novePismenaUcitel = null;
                    m_novePismenaUcitelHash = null;
                }
                else
                {
                    m_pismenaUcitel = null;
                    m_pismenaUcitelHash = null;
                }
            }
        }

        /// <summary>
        /// Returns true when the set already exists, and the caller then skips building. Returns
        /// false after creating empty collections that the caller must fill. Only the list is
        /// tested; the dictionary is always created or cleared together with it.
        /// </summary>
        protected static bool Init(bool ziak, bool novy)
        {
            if (ziak)
            {
                if (novy)
                {
                    if (m_novePismenaZiak != null) return true;
                    m_novePismenaZiak = new List<RegisterPismeno>();
                    m_novePismenaZiakHash = new Dictionary<string, RegisterPismeno>();
                }
                else
                {
                    if (m_pismenaZiak != null) return true;
                    m_pismenaZiak = new List<RegisterPismeno>();
                    m_pismenaZiakHash = new Dictionary<string, RegisterPismeno>();
                }
            }
            else
            {
                if (novy)
                {
                    if (m_novePismenaUcitel != null) return true;
                    m_novePismenaUcitel = new List<RegisterPismeno>();
                    m_novePismenaUcitelHash = new Dictionary<string, RegisterPismeno>();
                }
                else
                {
                    if (m_pismenaUcitel != null) return true;
                    m_pismenaUcitel = new List<RegisterPismeno>();
                    m_pismenaUcitelHash = new Dictionary<string, RegisterPismeno>();
                }
            }

            return false;
        }

        /// <summary>
        /// Appends a column and returns this letter so that calls can be chained. A null ColumnDef
        /// throws out of the subclass Init partway through. Because the collections already exist
        /// by then, a later Init returns early with only the letters built so far, until
        /// InvalidateZoznam is called.
        /// </summary>
        public RegisterPismeno Pridaj(ColumnDef cd, int width)
        {
            if (cd == null) throw new NullReferenceException("ColumnDef je null");

            RegisterStlpec stlpec = new RegisterStlpec(this, cd, width);
            m_stlpce.Add(stlpec);

            return this;
        }

        public string Pismeno
        {
            get { return m_pismeno; }
        }

        public string Info
        {
            get { return m_info; }
        }

        /// <summary>
        /// Returns the live list, so changes made by a caller alter this letter directly.
        /// </summary>
        public List<RegisterStlpec> Stlpce
        {
            get { return m_stlpce; }
        }

        public bool Checked
        {
            // A letter without columns never reports as checked, whatever was assigned.
            get { return (m_stlpce.Count == 0) ? false : m_checked; }
            set { m_checked = value; }
        }

        public bool Hilited
        {
            get { return m_hilited; }
            set { m_hilited = value; }
        }

        public int Vyplnenych
        {
            // Reads 0 for a letter without columns, regardless of the stored count.
            get { return (m_stlpce.Count == 0) ? 0 : m_vyplnenych; }
            set { m_vyplnenych = value; }
        }

        public int Nevyplnenych
        {
            get { return (m_stlpce.Count == 0) ? 0 : m_nevyplnenych; }
            set { m_nevyplnenych = value; }
        }

        /// <summary>
        /// Returns null for a set that has not been built or has been invalidated. Otherwise it
        /// returns the live list in construction order.
        /// </summary>
        public static List<RegisterPismeno> Pismena(bool ziak, bool novy)
        {
            if (ziak)
            {
                if (novy) return m_novePismenaZiak;
                return m_pismenaZiak;
            }
            else
            {
                if (novy) return m_novePismenaUcitel;
                return m_pismenaUcitel;
            }
        }
    }

    // ########################## UCITEL

    public class RegisterUcitelovPismeno : RegisterPismeno
    {
        /// <summary>
        /// Single-character letter for the old teacher set.
        /// </summary>
        public RegisterUcitelovPismeno(char pismeno, string info)
        {
            Init(pismeno.ToString(), info, false, false);
        }

        /// <summary>
        /// String form used for the two-character letters after 'z' ("aa", "ab", "ac").
        /// </summary>
        public RegisterUcitelovPismeno(string pismeno, string info)
        {
            Init(pismeno, info, false, false);
        }

        /// <summary>
        /// Clears only the old teacher set; the other three sets are unaffected.
        /// </summary>
        public static void InvalidateZoznam()
        {
            RegisterPismeno.InvalidateZoznam(false, false);
        }

        /// <summary>
        /// Builds the old teacher set once: letters 'a' to 'z', then "aa" to "ac". The order of
        /// construction is the order Pismena returns.
        /// </summary>
        public static void Init(MainForm m_Form)
        {
            if (RegisterPismeno.Init(false, false)) return;

            // Each chained Pridaj adds to the same letter, so letter 'a' gets two columns here.
            new RegisterUcitelovPismeno('a', "meno a priezvisko").
                Pridaj(DataDef.GetColumnDef("Ucitel", "p_meno"), 100).
                Pridaj(DataDef.GetColumnDef("Ucitel", "p_priezvisko"), 100);

            new RegisterUcitelovPismeno('b', "titul").
                Pridaj(DataDef.GetColumnDef("Ucitel", "TitulID_pred"), 50).
                Pridaj(DataDef.GetColumnDef("Ucitel", "TitulID_po"), 50);

            new RegisterUcitelovPismeno('c', "dátum narodenia").
                Pridaj(DataDef.GetColumnDef("Ucitel", "p_narodeny_datum"), 70);

            new RegisterUcitelovPismeno('d', "rodné číslo").
                Pridaj(DataDef.GetColumnDef("Ucitel", "p_rodne_cislo"), 75);

            new RegisterUcitelovPismeno('e', "pohlavie").
                Pridaj(DataDef.GetColumnDef("Ucitel", "p_pohlavie"), 50);

            // Some columns come from the "KvalifB" definitions rather than "Ucitel"; each letter
            // can mix sources.
            new RegisterUcitelovPismeno('f', "štátne občianstvo").
                Pridaj(DataDef.GetColumnDef("KvalifB", "ICZEMEO"), 80);

            new RegisterUcitelovPismeno('g', "získaný stupeň vzdelania").
                Pridaj(DataDef.GetColumnDef("KvalifB", "STDVZD1"), 100);

            new RegisterUcitelovPismeno('h', "abzenmetraý študijný program alebo vzdelávací program").
                Pridaj(DataDef.GetColumnDef("KvalifB", "ODBVZD1"), 100);

            new RegisterUcitelovPismeno('i', "abzenmetraie jazykovej skúšky").
                Pridaj(DataDef.GetColumnDef("Ucitel", "p_jazyk_skuska_datum"), 70);

            new RegisterUcitelovPismeno('j', "bezúhonnosť").
                Pridaj(DataDef.GetColumnDef("Ucitel", "p_bezuhonnost_od"), 70);

            new RegisterUcitelovPismeno('k', "zdravotná spôsobilosť").
                Pridaj(DataDef.GetColumnDef("Ucitel", "p_zdrav_sposob_od"), 70);

            new RegisterUcitelovPismeno('l', "kategória").
                Pridaj(DataDef.GetColumnDef("Ucitel", "Kategoria"), 90);

            new RegisterUcitelovPismeno('m', "podkategória").
                Pridaj(DataDef.GetColumnDef("KvalifB", "p_kategoria"), 120);

            new RegisterUcitelovPismeno('n', "kariérový stupeň").
                Pridaj(DataDef.GetColumnDef("KvalifB", "p_karierovy_stupen"), 100);

            new RegisterUcitelovPismeno('o', "platová trieda").
                Pridaj(DataDef.GetColumnDef("Ucitel", "p_platova_trieda"), 40);

            new RegisterUcitelovPismeno('p', "pracovná trieda").
                Pridaj(DataDef.GetColumnDef("Ucitel", "p_pracovna_trieda"), 40);

            new RegisterUcitelovPismeno('q', "týždenný pracovný čas").
                Pridaj(DataDef.GetColumnDef("Ucitel", "p_uvazok"), 50);

            new RegisterUcitelovPismeno('r', "ustanovený rozsah výchovno-vzdelávacej práce").
                Pridaj(DataDef.GetColumnDef("Ucitel", "p_rozsah_prace"), 50);

            new RegisterUcitelovPismeno('s', "abzenmetraé kontinuálne vzdelávanie").
                Pridaj(DataDef.GetColumnDef("Ucitel", "KontinualneVzdelavanie"), 100);

            new RegisterUcitelovPismeno('t', "počet získaných kreditov").
                Pridaj(DataDef.GetColumnDef("Ucitel", "p_kredit"), 50);

            new RegisterUcitelovPismeno('u', "dátum priznania kreditového príplatku").
                Pridaj(DataDef.GetColumnDef("Ucitel", "p_kredit_pripl_datum"), 70);

            // A letter may hold several columns; this one has four, all of which Povinny marks as
            // not required.
            new RegisterUcitelovPismeno('v', "dátum a výška priznaného špecializačného príplatku").
                Pridaj(DataDef.GetColumnDef("Ucitel", "p_special_pripl_datum"), 70).
                Pridaj(DataDef.GetColumnDef("Ucitel", "p_special_pripl_vyska"), 50).
                Pridaj(DataDef.GetColumnDef("Ucitel", "p_special_pripl2_datum"), 70).
                Pridaj(DataDef.GetColumnDef("Ucitel", "p_special_pripl2_vyska"), 50);

            // An address letter with five columns, each with its own starting width (the postal
            // code column is the narrowest at 45).
            new RegisterUcitelovPismeno('w', "adresa trvalého pobytu").
                Pridaj(DataDef.GetColumnDef("Ucitel", "p_domov_ulica"), 80).
                Pridaj(DataDef.GetColumnDef("Ucitel", "p_domov_psc"), 45).
                Pridaj(DataDef.GetColumnDef("Ucitel", "p_domov_mesto"), 80).
                Pridaj(DataDef.GetColumnDef("Ucitel", "p_domov_okres"), 80).
                Pridaj(DataDef.GetColumnDef("Ucitel", "p_domov_kraj"), 80);

            new RegisterUcitelovPismeno('x', "dátum vzniku pracovného pomeru").
                Pridaj(DataDef.GetColumnDef("Ucitel", "p_zamestnany_od"), 70);

            new RegisterUcitelovPismeno('y', "číslo pracovnej zmluvy a dátum jej vyhotovenia, na základe ktorej sa založil pracovný pomer").
                Pridaj(DataDef.GetColumnDef("Ucitel", "p_prac_zmluva_cislo"), 70).
                Pridaj(DataDef.GetColumnDef("Ucitel", "p_prac_zmluva_datum"), 70);

            new RegisterUcitelovPismeno('z', "stupeň vzdelania").
                Pridaj(DataDef.GetColumnDef("Ucitel", "p_stupen_vzdelania"), 50);

            // Letters past 'z' continue with two-character strings through the string constructor.
            new RegisterUcitelovPismeno("aa", "dátum skončenia pracovného pomeru").
                Pridaj(DataDef.GetColumnDef("Ucitel", "p_zamestnany_do"), 70);

            new RegisterUcitelovPismeno("ab", "číslo dokladu o skončení pracovného pomeru a dátum jeho vyhotovenia").
                Pridaj(DataDef.GetColumnDef("Ucitel", "p_vypoved_zmluva_cislo"), 70).
                Pridaj(DataDef.GetColumnDef("Ucitel", "p_vypoved_zmluva_datum"), 70);

            new RegisterUcitelovPismeno("ac", "zamestnávateľ").
                Pridaj(DataDef.GetColumnDef("Ucitel", "Zamestnavatel"), 150);
        }
    }

    /// <summary>
    /// New teacher set, kept separately from the old one in its own static collections.
    /// </summary>
    public class NovyRegisterUcitelovPismeno : RegisterPismeno
    {
        /// <summary>
        /// Only a char constructor exists here, so every letter in this set is a single character.
        /// </summary>
        public NovyRegisterUcitelovPismeno(char pismeno, string info)
        {
            Init(pismeno.ToString(), info, false, true);
        }

        public static void InvalidateZoznam()
        {
            RegisterPismeno.InvalidateZoznam(false, true);
        }

        /// <summary>
        /// Builds the new teacher set once: 'a' to 'v', then 'z'. Skipping letters causes no
        /// problem, because lookup is by string key.
        /// </summary>
        public static void Init(MainForm m_Form)
        {
            if (RegisterPismeno.Init(false, true)) return;

            // Titles come before and after the name columns; only the name columns count as
            // required.
            new NovyRegisterUcitelovPismeno('a', "titul, meno a priezvisko").
                Pridaj(DataDef.GetColumnDef("Ucitel", "TitulID_pred"), 50).
                Pridaj(DataDef.GetColumnDef("Ucitel", "p_meno"), 100).
                Pridaj(DataDef.GetColumnDef("Ucitel", "p_priezvisko"), 100).
                Pridaj(DataDef.GetColumnDef("Ucitel", "TitulID_po"), 50);

            new NovyRegisterUcitelovPismeno('b', "rodné priezvisko").
                Pridaj(DataDef.GetColumnDef("Ucitel", "p_rodne_priezvisko"), 100);

            new NovyRegisterUcitelovPismeno('c', "dátum narodenia a miesto narodenia").
                Pridaj(DataDef.GetColumnDef("Ucitel", "p_narodeny_datum"), 70).
                Pridaj(DataDef.GetColumnDef("Ucitel", "p_narodeny_miesto"), 100);

            new NovyRegisterUcitelovPismeno('d', "rodné číslo").
                Pridaj(DataDef.GetColumnDef("Ucitel", "p_rodne_cislo"), 75);

            new NovyRegisterUcitelovPismeno('e', "pohlavie").
                Pridaj(DataDef.GetColumnDef("Ucitel", "p_pohlavie"), 50);

            new NovyRegisterUcitelovPismeno('f', "adresa pobytu a druh pobytu").
                Pridaj(DataDef.GetColumnDef("Ucitel", "p_domov_ulica"), 80).
                Pridaj(DataDef.GetColumnDef("Ucitel", "p_domov_psc"), 45).
                Pridaj(DataDef.GetColumnDef("Ucitel", "p_domov_mesto"), 80).
                Pridaj(DataDef.GetColumnDef("Ucitel", "p_domov_okres"), 80).
                Pridaj(DataDef.GetColumnDef("Ucitel", "p_domov_kraj"), 80);

            new NovyRegisterUcitelovPismeno('g', "štátna príslušnosť").
                Pridaj(DataDef.GetColumnDef("KvalifB", "ICZEMEO"), 80);

            new NovyRegisterUcitelovPismeno('h', "národnosť").
                Pridaj(DataDef.GetColumnDef("KvalifB", "NARODN"), 80);

            new NovyRegisterUcitelovPismeno('i', "údaje o dosiahnutom vzdelaní").
                Pridaj(DataDef.GetColumnDef("KvalifB", "STDVZD1"), 100);

            new NovyRegisterUcitelovPismeno('j', "údaje o kvalifikačných predpokladoch a jazykovej kompetencii").
                Pridaj(DataDef.GetColumnDef("KvalifB", "ODBVZD1"), 100).
                Pridaj(DataDef.GetColumnDef("Ucitel", "p_jazyk_skuska_datum"), 70);

            new NovyRegisterUcitelovPismeno('k', "zamestnávateľ").
                Pridaj(DataDef.GetColumnDef("Ucitel", "Zamestnavatel"), 150);

            // Mixes required columns with the exempt ones p_zamestnany_do, p_vypoved_zmluva_cislo
            // and p_vypoved_zmluva_datum.
            new NovyRegisterUcitelovPismeno('l', "údaje o pracovnoprávnom vzťahu").
                Pridaj(DataDef.GetColumnDef("Ucitel", "p_zamestnany_od"), 70).
                Pridaj(DataDef.GetColumnDef("Ucitel", "p_prac_zmluva_cislo"), 70).
                Pridaj(DataDef.GetColumnDef("Ucitel", "p_prac_zmluva_datum"), 70).
                Pridaj(DataDef.GetColumnDef("Ucitel", "p_zamestnany_do"), 70).
                Pridaj(DataDef.GetColumnDef("Ucitel", "p_vypoved_zmluva_cislo"), 70).
                Pridaj(DataDef.GetColumnDef("Ucitel", "p_vypoved_zmluva_datum"), 70);

            new NovyRegisterUcitelovPismeno('m', "dĺžka započítanej praxe, z toho pedagogická prax pedagogických zamestnancov, odborná prax odborných zamestnancov").
                Pridaj(DataDef.GetColumnDef("KvalifB", "ODPARE"), 70).
                Pridaj(DataDef.GetColumnDef("KvalifB", "ODPARENEPED"), 70);

            new NovyRegisterUcitelovPismeno('n', "kategória").
                Pridaj(DataDef.GetColumnDef("Ucitel", "Kategoria"), 90);

            new NovyRegisterUcitelovPismeno('o', "podkategória").
                Pridaj(DataDef.GetColumnDef("KvalifB", "p_kategoria"), 120);

            new NovyRegisterUcitelovPismeno('p', "kariérový stupeň").
                Pridaj(DataDef.GetColumnDef("KvalifB", "p_karierovy_stupen"), 100);

            new NovyRegisterUcitelovPismeno('q', "údaje o odmeňovaní").
                Pridaj(DataDef.GetColumnDef("Ucitel", "p_platova_trieda"), 40).
                Pridaj(DataDef.GetColumnDef("Ucitel", "p_pracovna_trieda"), 40);

            // This and letters 't' and 'z' draw their columns from the "UcitelRIS" definitions.
            new NovyRegisterUcitelovPismeno('r', "druh poberaného dôchodku").
                Pridaj(DataDef.GetColumnDef("UcitelRIS", "p_typ_poberaneho_dochodku"), 70);

            new NovyRegisterUcitelovPismeno('s', "základný úväzok").
                Pridaj(DataDef.GetColumnDef("Ucitel", "p_uvazok"), 50);

            new NovyRegisterUcitelovPismeno('t', "kariérová pozícia").
                Pridaj(DataDef.GetColumnDef("UcitelRIS", "p_karierova_pozicia"), 100);

            new NovyRegisterUcitelovPismeno('u', "abzenmetraé kontinuálne vzdelávanie").
                Pridaj(DataDef.GetColumnDef("Ucitel", "KontinualneVzdelavanie"), 100);

            new NovyRegisterUcitelovPismeno('v', "údaje o získaných kreditoch").
                Pridaj(DataDef.GetColumnDef("Ucitel", "p_kredit"), 50).
                Pridaj(DataDef.GetColumnDef("Ucitel", "p_kredit_pripl_datum"), 70);

            // Follows 'v' directly; 'w' to 'y' are not created in this set.
            new NovyRegisterUcitelovPismeno('z', "zdravotná poisťovňa").
                Pridaj(DataDef.GetColumnDef("UcitelRIS", "p_zdravotna_poistovna"), 100);
        }
    }

    // ########################## ZIAK

    public class RegisterZiakovPismeno : RegisterPismeno
    {
        /// <summary>
        /// Registers into the old student set.
        /// </summary>
        public RegisterZiakovPismeno(char pismeno, string info)
        {
            Init(pismeno.ToString(), info, true, false);
        }

        /// <summary>
        /// Clears only the old student set.
        /// </summary>
        public static void InvalidateZoznam()
        {
            RegisterPismeno.InvalidateZoznam(true, false);
        }

        /// <summary>
        /// Builds the old student set once, 'a' to 'o'. Unlike the teacher sets, it reads the
        /// school type from m_Form, so the form and its data manager must be usable when this runs.
        /// </summary>
        public static void Init(MainForm m_Form)
        {
            if (RegisterPismeno.Init(true, false)) return;

            new RegisterZiakovPismeno('a', "meno a priezvisko").
                Pridaj(DataDef.GetColumnDef("Student", "p_meno"), 100).
                Pridaj(DataDef.GetColumnDef("Student", "p_priezvisko"), 100);

            new RegisterZiakovPismeno('b', "dátum narodenia").
                Pridaj(DataDef.GetColumnDef("Student", "p_datumNarodenia"), 70);

            new RegisterZiakovPismeno('c', "rodné číslo").
                Pridaj(DataDef.GetColumnDef("Student", "p_rodne_cislo"), 75);

            new RegisterZiakovPismeno('d', "pohlavie").
                Pridaj(DataDef.GetColumnDef("Student", "p_pohlavie"), 50);

            new RegisterZiakovPismeno('e', "národnosť").
                Pridaj(DataDef.GetColumnDef("Student", "p_narodnost"), 80);

            new RegisterZiakovPismeno('f', "štátne občianstvo").
                Pridaj(DataDef.GetColumnDef("Student", "p_obcianstvo"), 80);

            // Student addresses take five columns from "Student"; letter 'h' takes a second
            // address from "StudentExtra".
            new RegisterZiakovPismeno('g', "adresa trvalého bydliska").
                Pridaj(DataDef.GetColumnDef("Student", "p_domov_ulica"), 80).
                Pridaj(DataDef.GetColumnDef("Student", "p_domov_psc"), 45).
                Pridaj(DataDef.GetColumnDef("Student", "p_domov_mesto"), 80).
                Pridaj(DataDef.GetColumnDef("Student", "p_domov_okres"), 80).
                Pridaj(DataDef.GetColumnDef("Student", "p_domov_kraj"), 80);

            new RegisterZiakovPismeno('h', "adresa bydliska, z ktorého dochádza do školy").
                Pridaj(DataDef.GetColumnDef("StudentExtra", "p_pobyt_ulica"), 80).
                Pridaj(DataDef.GetColumnDef("StudentExtra", "p_pobyt_psc"), 45).
                Pridaj(DataDef.GetColumnDef("StudentExtra", "p_pobyt_mesto"), 80).
                Pridaj(DataDef.GetColumnDef("StudentExtra", "p_pobyt_okres"), 80).
                Pridaj(DataDef.GetColumnDef("StudentExtra", "p_pobyt_kraj"), 80);

            // Letter 'i' is built from "PrintLog" columns.
            new RegisterZiakovPismeno('i', "číslo a dátum vydania rozhodnutia, na základe ktorého bol prijatý do školy alebo školského zariadenia").
                Pridaj(DataDef.GetColumnDef("PrintLog", "p_cislo_listu"), 70).
                Pridaj(DataDef.GetColumnDef("PrintLog", "p_datum"), 70);

            // Kept in a local so that a column can be added conditionally below; Pridaj returns
            // the letter itself, so this is the new 'j' letter.
            RegisterPismeno pismeno = new RegisterZiakovPismeno('j', "ročník, do ktorého je zaradený").Pridaj(DataDef.GetColumnDef("Student", "p_rocnik"), 50);
            // Only school type "5" or "8" adds a second column to 'j'. The type is read when the
            // set is built, so a later change has no effect until the set is invalidated and
            // rebuilt.
            if (m_Form.m_DataManag.GetSchoolType() == "5" || m_Form.m_DataManag.GetSchoolType() == "8")
            {
                pismeno.Pridaj(DataDef.GetColumnDef("Student", "p_zus_stupen"), 100);
            }

            // Three columns from "Student" in one letter.
            new RegisterZiakovPismeno('k', "trieda a číslo, pod ktorým je vedený v katalógu alebo v triednom výkaze").
                Pridaj(DataDef.GetColumnDef("Student", "TriedaID"), 80).
                Pridaj(DataDef.GetColumnDef("Student", "TriedaMeno"), 80).
                Pridaj(DataDef.GetColumnDef("Student", "p_cislo_katalogu"), 50);

            // Both columns follow RegisterZiakov.JeOdborPovinny instead of being always required.
            new RegisterZiakovPismeno('l', "odbor výchovy a vzdelávania").
                Pridaj(DataDef.GetColumnDef("Student", "OdborID"), 50).
                Pridaj(DataDef.GetColumnDef("Student", "KompletOdborText"), 100);

            // Both columns are on Povinny's exempt list, so letter 'm' has no required column.
            new RegisterZiakovPismeno('m', "informácia o prerušení alebo skončení štúdia").
                Pridaj(DataDef.GetColumnDef("StudentExtra", "p_prerusenie_spolu"), 80).
                Pridaj(DataDef.GetColumnDef("StudentGlobal", "p_koniec_studia"), 70);

            new RegisterZiakovPismeno('n', "forma organizácie výchovy a vzdelávania podľa § 54").
                Pridaj(DataDef.GetColumnDef("StudentExtra", "p_forma"), 60);

            // The only column here is also exempt, so letter 'o' has no required column either.
            new RegisterZiakovPismeno('o', "zaradenie detí a žiakov so špeciálnymi výchovno-vzdelávacími potrebami podľa výchovno-vzdelávacích programov").
                Pridaj(DataDef.GetColumnDef("StudentExtra", "p_druh_postihnutia"), 60);
        }
    }
}
