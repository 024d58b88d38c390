/*
 * Fixed code lists for a school records form: religions, educational areas with Slovak, Hungarian
 * and English names, a keyed store of special-subject settings, and a student's main subjects read
 * from a data row. The list classes build their entries lazily on the first lookup or combo fill.
 * Each entry registers itself from inside its constructor in a static list, kept in creation
 * order, and in a lookup table. The combo helpers bind or add those same shared instances, so a
 * selected value maps back through its ID.
 */
namespace agenda2 {
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using Janus.Windows.GridEX;
    using System.Text;

    public class Nabozenstvo {
        /// <summary>
        /// Both collections stay null until InitNabozenstvo runs. The private constructor adds to
        /// them, so it may only be called from there, after they are created.
        /// </summary>
        private static List<Nabozenstvo> nabozenstva = null;
        private static Dictionary<int, Nabozenstvo> id2nabozenstvo = null;

        private int m_ID;
        private string m_nazovNabozenstvo;
        private string m_nazovVychova;

        private Nabozenstvo(int ID, string nazovNabozenstvo, string nazovVychova) {
            this.m_ID = ID;
            this.m_nazovNabozenstvo = nazovNabozenstvo;
            this.m_nazovVychova = nazovVychova;
            nabozenstva.Add(this);
            // Dictionary.Add throws on a repeated ID, so each religion ID must be unique.
            id2nabozenstvo.Add(ID, this);
        }

        private static void InitNabozenstvo() {
            // A null list means the table is not yet built; after the first call this returns at
            // once, so the table is filled only once.
            if (nabozenstva != null) return;
            nabozenstva = new List<Nabozenstvo>();
            id2nabozenstvo = new Dictionary<int, Nabozenstvo>();

            new Nabozenstvo(1, "evanjelické", "evanjelická");
            new Nabozenstvo(2, "gréckokatolícke", "gréckokatolícka");
            new Nabozenstvo(3, "katolícke", "katolícka");
            new Nabozenstvo(4, "pravoslávne", "pravoslávna");
            new Nabozenstvo(5, "reformované", "reformovaná");
            new Nabozenstvo(6, "rímskokatolícke", "rímskokatolícka");
        }

        public string NazovVychova {
            get { return m_nazovVychova; }
        }

        public int ID {
            get { return m_ID; }
        }

        /// <summary>
        /// The Dictionary indexer throws KeyNotFoundException for an id outside 1–6 instead of
        /// returning null.
        /// </summary>
        public static Nabozenstvo Najdi(int id) {
            InitNabozenstvo();
            return id2nabozenstvo[id];
        }

        public static void FillCombo(ComboBox c) {
            InitNabozenstvo();

            // The combo is bound to an array copy of the list, showing NazovVychova and giving ID
            // as SelectedValue. DropDownList stops the user from typing a value that is not in the
            // list.
            Nabozenstvo[] items = new Nabozenstvo[nabozenstva.Count];
            for (int i = 0; i < nabozenstva.Count; i++) {
                items[i] = nabozenstva[i];
            }

            c.BeginUpdate();
            c.DropDownStyle = ComboBoxStyle.DropDownList;
            c.DataSource = items;
            c.DisplayMember = "NazovVychova";
            c.ValueMember = "ID";
            c.EndUpdate();
        }
    }

    public class VzdelavaciaOblast {
        private string m_id;
        private string m_nazov;       // slovensky
        private string m_madarsky;
        private string m_ang;
        /// <summary>
        /// Like the religion list, these stay null until Init runs; the constructor appends to
        /// both, and the hash maps ID to entry.
        /// </summary>
        private static ArrayList m_vzdelavacieOblasti;
        private static Hashtable m_vzdelavacieOblastiHash;
        private int m_usporiadanieIndex;
        private string m_prislusnost;

        protected VzdelavaciaOblast(string id, string nazov, string prislusnost, string madarsky, string ang) {
            m_id = id;
            m_nazov = nazov;
            m_madarsky = madarsky;
            // Missing translations fall back to the Slovak name, so "op" shows "Odborné predmety"
            // in all three languages.
            if (m_madarsky == "") m_madarsky = m_nazov;
            m_ang = ang;
            if (m_ang == "") m_ang = m_nazov;
            m_prislusnost = prislusnost;

            m_vzdelavacieOblasti.Add(this);
            m_vzdelavacieOblastiHash.Add(m_id, this);
            // Read after Add, so the index is the 1-based creation order: "jk" gets 1 and the last
            // entry, "opp", gets 24.
            m_usporiadanieIndex = m_vzdelavacieOblasti.Count;
        }

        private static void Init() {
            if (m_vzdelavacieOblasti != null) return;
            m_vzdelavacieOblasti = new ArrayList();
            m_vzdelavacieOblastiHash = new Hashtable();

            new VzdelavaciaOblast("jk", "Jazyk a komunikácia", "1,2,3", "Nyelv és kommunikáció", "Language and communication");
            new VzdelavaciaOblast("ps", "Príroda a spoločnosť", "1", "Természet és társadalom", "Nature and society");
            new VzdelavaciaOblast("chs", "Človek, hodnoty a spoločnosť", "2,3", "Ember, értékek és társadalom", "");
            new VzdelavaciaOblast("cp", "Človek a príroda", "2,3", "Ember és természet", "Man and nature");
            new VzdelavaciaOblast("cs", "Človek a spoločnosť", "2,3", "Ember és társadalom", "Man and society");
            new VzdelavaciaOblast("ch", "Človek a hodnoty", "1,2,3", "Ember és értékek", "");
            new VzdelavaciaOblast("mpi", "Matematika a práca s informáciami", "1,2,3", "Matematika és információkezelés", "");
            new VzdelavaciaOblast("csp", "Človek a svet práce", "1,2", "Ember és munka", "");
            new VzdelavaciaOblast("uk", "Umenie a kultúra", "1,2,3", "Művészet és kultúra", "Arts and culture");
            new VzdelavaciaOblast("zp", "Zdravie a pohyb", "1,2,3", "Egészség és mozgás", "Health and movement");

            new VzdelavaciaOblast("tv", "Teoretické vzdelanie", "3", "Elmélet képzés", "Theoretical education");
            new VzdelavaciaOblast("ov", "Odborné vzdelávanie", "3", "Szakmai oktatás", "");
            new VzdelavaciaOblast("tov", "Teoretické odborné vzdelávanie", "3", "Elmélet szakmai képzés", "");
            new VzdelavaciaOblast("pp", "Praktická príprava", "3", "Gyakorlati képzés", "");
            new VzdelavaciaOblast("tovpp", "Teoretické odborné vzdelávanie a praktická príprava", "3", "Elméleti szakma és gyakorlati képzés", "");
            new VzdelavaciaOblast("op", "Odborné predmety", "3", "", "");
            new VzdelavaciaOblast("okp", "Odborná klinická prax", "3", "Klinikai szakmai gyakorlat", "");
            new VzdelavaciaOblast("ppokp", "Praktická príprava a odborná klinická prax", "3", "Gyakorlati képzés és klinikai szakmai gyakorlat", "");
            new VzdelavaciaOblast("olp", "Odborná lekárenská prax", "3", "", "");
            new VzdelavaciaOblast("ttv", "Technické a technologické vzdelanie", "3", "", "");
            new VzdelavaciaOblast("ev", "Ekonomické vzdelávanie", "3", "", "Economic education");
            new VzdelavaciaOblast("pt", "Prierezové témy", "3", "", "");
            new VzdelavaciaOblast("vp", "Voliteľné predmety", "3", "Szabadon választható tantárgyak", "");
            new VzdelavaciaOblast("opp", "Odborno-praktické predmety", "3", "Gyakorlati tantárgyak", "");
        }

        public string ID {
            get {
                return m_id;
            }
        }

        public string Nazov {
            get {
                return m_nazov;
            }
        }

        public string Madarsky {
            get {
                return m_madarsky;
            }
        }

        public string ANG {
            get {
                return m_ang;
            }
        }

        public int Usporiadanie {
            get {
                return m_usporiadanieIndex;
            }
        }

        public static VzdelavaciaOblast Najdi(string id) {
            // A null or empty id gives null without building the list.
            if (id == null || id == "") return null;
            Init();
            // Values longer than four characters are first tried as a Slovak name. Ids such as
            // "tovpp" and "ppokp" fail that scan and still reach the hash lookup below. Hashtable
            // returns null for an unknown key rather than throwing.
            if (id.Length > 4) {
                foreach (VzdelavaciaOblast oblast in m_vzdelavacieOblasti) {
                    if (oblast.Nazov == id) return oblast;
                }
            }
            return (VzdelavaciaOblast)m_vzdelavacieOblastiHash[id];
        }

        /// <summary>
        /// Adds the shared instances themselves, so the combo text comes from ToString (the Slovak
        /// name) and items can be cast back in the selection helpers below.
        /// </summary>
        public static void FillCombo(ComboBox combo) {
            Init();
            combo.BeginUpdate();
            foreach (VzdelavaciaOblast vo in m_vzdelavacieOblasti) {
                combo.Items.Add(vo);
            }
            combo.EndUpdate();
        }

        /// <summary>
        /// Matches by ID rather than by reference. When vo is null, or no item has that ID, the
        /// combo ends with no selection (-1).
        /// </summary>
        public static void SelectComboItem(ComboBox combo, VzdelavaciaOblast vo) {
            if (vo == null) {
                combo.SelectedIndex = -1;
            } else {
                int index = -1;
                for (int i = 0; i < combo.Items.Count; i++) {
                    if (((VzdelavaciaOblast)combo.Items[i]).ID == vo.ID) {
                        index = i;
                        break;
                    }
                }

                combo.SelectedIndex = index;
            }
        }

        /// <summary>
        /// Returns null when nothing is selected. The cast assumes the combo was filled by
        /// FillCombo.
        /// </summary>
        public static VzdelavaciaOblast GetComboSelectedItem(ComboBox combo) {
            VzdelavaciaOblast vo = null;
            if (combo.SelectedIndex >= 0) {
                vo = (VzdelavaciaOblast)combo.Items[combo.SelectedIndex];
            }
            return vo;
        }
        public override string ToString() {
            return m_nazov;
        }
        /// <summary>
        /// Normalizes a name for comparison by trimming it, lower-casing it and replacing
        /// "vzdelávanie" with "vzdelanie". For example, " Odborné Vzdelávanie" becomes "odborné
        /// vzdelanie" and so compares equal to "Odborné vzdelanie".
        /// </summary>
        public static string NazovNaPorovnanie(string nazov) {
            if (nazov == null) {
                return "";
            }
            return nazov.Trim().ToLower().Replace("vzdelávanie", "vzdelanie");
        }
    }

    public class SpecialnePredmety {
        public const string typ_hlavny_odbor = "hlod";
        public const string typ_druhy_odbor = "drod";

        public const string typ_zvoleny_nastroj = "zvna";
        public const string typ_priradeny_nastroj = "prna";

        private Hashtable m_specialne_predmety;
        public SpecialnePredmety(string p_specialne_predmety) {
            // With null input the table stays empty, and GetSaveString returns "".
            m_specialne_predmety = new Hashtable();
            if (p_specialne_predmety != null) {
                // Empty segments and segments without '=' are skipped, and only the first two '='
                // parts are kept. For example, "hlod=5;;x;drod=a=b" gives hlod→5 and drod→a. A
                // repeated key throws from Hashtable.Add.
                string[] arr = p_specialne_predmety.Split(';');
                foreach (string line in arr) {
                    if (line.Length == 0) continue;

                    string[] arr2 = line.Split('=');
                    if (arr2.Length < 2) continue;
                    m_specialne_predmety.Add(arr2[0], arr2[1]);
                }
            }
        }

        /// <summary>
        /// Pairs are written in Hashtable enumeration order, which need not match the order they
        /// were read in. The example above comes back as "hlod=5" and "drod=a" joined by ';' in
        /// either order.
        /// </summary>
        public string GetSaveString() {
            StringBuilder sb = new StringBuilder();
            foreach (string key in m_specialne_predmety.Keys) {
                if (sb.Length > 0) {
                    sb.Append(';');
                }
                sb.Append(key);
                sb.Append('=');
                sb.Append((string)m_specialne_predmety[key]);
            }
            return sb.ToString();
        }
    }


    // objekt reprezentujuci jednotlive hlavne predmety
    public class HlavnyPredmet {
        private int m_PredmetID;
        private int m_UcitelID;

        public HlavnyPredmet(int PredmetID) {
            this.m_PredmetID = PredmetID;
        }

        public int PredmetID {
            get {
                return m_PredmetID;
            }
        }

        /// <summary>
        /// Stays 0 when the row has no teacher for this subject.
        /// </summary>
        public int UcitelID {
            get {
                return m_UcitelID;
            }
            set {
                m_UcitelID = value;
            }
        }
    }

    // objekt reprezentujuci vsetky hlavne predmety (max 3)
    public class HlavnePredmety {
        // zoznam hlavnych predmetov, ktore su vyplnene
        public List<HlavnyPredmet> m_hlavnePredmety = new List<HlavnyPredmet>();

        /// <summary>
        /// Reads up to three slots from the columns p_hlavny_predmet, p_hlavny_predmet2 and
        /// p_hlavny_predmet3 (the first has no suffix), plus each slot's "_ucitel" column. Empty
        /// slots are skipped, so list position is not the slot number: with only slot 2 filled,
        /// that subject sits at index 0.
        /// </summary>
        public HlavnePredmety(MainDataSet.StudentExtraRow er) {
            for (int i = 1; i <= 3; i++) {
                string suffix = i == 1 ? "" : i.ToString();
                if (er["p_hlavny_predmet" + suffix] != DBNull.Value) {
                    HlavnyPredmet hp = new HlavnyPredmet((int)er["p_hlavny_predmet" + suffix]);
                    // The teacher column is read only for a filled subject slot.
                    if (er["p_hlavny_predmet" + suffix + "_ucitel"] != DBNull.Value) {
                        hp.UcitelID = (int)er["p_hlavny_predmet" + suffix + "_ucitel"];
                    }
                    m_hlavnePredmety.Add(hp);
                }
            }
        }
    }
}
