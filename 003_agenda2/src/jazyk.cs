/*
 * Table of teaching languages with their Slovak case forms and their names in several other
 * languages, plus generated bilingual entries and two pseudo-entries, "by class" and "by subject".
 * InitJazyky builds the table once, on the first lookup or combo fill. Every entry registers
 * itself from its constructor in a creation-ordered list and an id table. Lookups work by id, by
 * code prefix or by any Slovak form, and FillCombo binds a filtered array with Nazov shown and ID
 * as the value.
 */
namespace agenda2 {
    using System;
    using System.Collections;
    using System.Windows.Forms;
    using Janus.Windows.GridEX;
    using System.Collections.Generic;

    public class Jazyk {
        /// <summary>
        /// IDs 100 and 101 are the pseudo-entries. A bilingual entry's id is 200 plus the id of its
        /// second language, e.g. 202 for Slovak with Hungarian.
        /// </summary>
        public const int JAZYK_PODLA_TRIEDY = 100;
        public const int JAZYK_PODLA_PREDMETU = 101;
        public const int JAZYK_DVOJJAZYCNY_OFFSET = 200;

        /// <summary>
        /// ID jazykov, ktore kod porovnava menom. SLOVENSKY_A_DOM_JAZYK_ROVNOCENNY je jazyk predmetu
        /// "podľa triedy": predmet sa vyučuje v jazyku triedy (žiaka).
        /// </summary>
        public enum IdEnum {
            SLOVENSKY = 1,
            SLOVENSKY_A_DOM_JAZYK_ROVNOCENNY = JAZYK_PODLA_TRIEDY
        }

        /// <summary>
        /// Created with the type, so an empty list, not null, marks the table as not yet built.
        /// </summary>
        private static System.Collections.ArrayList m_jazyky = new System.Collections.ArrayList();
        private static System.Collections.Hashtable m_id2jazyk = new System.Collections.Hashtable();

        private int id;
        private string kod;
        private string jazyk;
        private string jazyku_akom;
        private string jazykom_akym;
        private string jazykANGLICKY;
        private string jazykSPA;
        private string jazykFRA;
        private string jazykNEM;
        private string jazykMAD;
        private string jazykRUS;
        private string jazykTAL;

        public Jazyk(int id, string kod, string jazyk, string jazyku_akom, string jazykom_akym, string jazykANGLICKY, string jazykSPANIELSKY, string jazykFRANCUZSKY, string jazykNEMECKY, string jazykMADARSKY, string jazykRUSKY, string jazykTALIANSKY) {
            this.id = id;
            this.kod = kod;
            this.jazyk = jazyk;
            this.jazyku_akom = jazyku_akom;
            this.jazykom_akym = jazykom_akym;
            this.jazykANGLICKY = jazykANGLICKY;
            this.jazykSPA = jazykSPANIELSKY;
            this.jazykFRA = jazykFRANCUZSKY;
            this.jazykNEM = jazykNEMECKY;
            this.jazykMAD = jazykMADARSKY;
            this.jazykRUS = jazykRUSKY;
            this.jazykTAL = jazykTALIANSKY;
            // A missing Italian name falls back to the English one, so NazovTAL of Hungarian is
            // "Hungarian".
            if (jazykTAL == "") jazykTAL = jazykANGLICKY;

            // An entry with a negative id could be found by id only, not by the list scans below.
            // m_id2jazyk.Add throws on a repeated id.
            if (id >= 0) {
                m_jazyky.Add(this);
            }
            m_id2jazyk.Add(id, this);
        }

        private static void InitJazyky() {
            // Returns once the list has entries, so the table is built on the first call only.
            if (m_jazyky.Count > 0) return;

            new Jazyk(0, "", "", "", "", "", "", "", "", "", "", "");
            new Jazyk(1, "SK", "slovenský", "slovenskom", "slovenským", "Slovak", "eslovaco", "slovaque", "Slowakisch", "szlovák", "словацкий", "slovacca");
            new Jazyk(2, "MAD", "maďarský", "maďarskom", "maďarským", "Hungarian", "húngaro", "hungarian", "Hungarian", "magyar", "венгерский", "");
            new Jazyk(3, "ANGLICKY", "anglický", "anglickom", "anglickým", "English", "inglés", "anglaise", "Englisch", "angol", "английский", "");
            new Jazyk(4, "NEM", "nemecký", "nemeckom", "nemeckým", "German", "german", "allemand", "Deutsch", "német", "немецкий", "");
            new Jazyk(5, "TAL", "taliansky", "talianskom", "talianskym", "Italian", "italiano", "italienne", "Italian", "olasz", "итальянский", "italiana");
            new Jazyk(6, "FRA", "francúzsky", "francúzskom", "francúzskym", "French", "francés", "française", "Francais", "francais", "французкий", "");
            new Jazyk(7, "SPA", "španielsky", "španielskom", "španielskym", "Spanish", "español", "espagnole", "Spanish", "espanol", "испанский", "");
            new Jazyk(8, "RUS", "ruský", "ruskom", "ruským", "Russian", "ruso", "russe", "Russian", "orosz", "русский", "");
            new Jazyk(9, "UKR", "ukrajinský", "ukrajinskom", "ukrajinským", "Ukrainian", "ucrania", "ukrainian", "Ukrainian", "ukrainian", "украинский", "");
            new Jazyk(10, "BUL", "bulharský", "bulharskom", "bulharským", "Bulgarian", "bulgarian", "bulgarian", "Bulgarian", "bulgarian", "болгарский", "");

            // dvojjazycne: slovensky + iny jazyk (okrem prazdneho a slovenskeho)
            int pocet = m_jazyky.Count;
            // pocet is read before the loop adds entries, so only ids 2–10 are paired and the new
            // entries are not revisited. For example, MAD (id 2) yields id 202 with code "SK+MAD"
            // and name "slovenský, maďarský".
            for (int i = 2; i < pocet; i++) {
                Jazyk j = (Jazyk)m_jazyky[i];
                if (j.JeJednojazycny) {
                    new Jazyk(JAZYK_DVOJJAZYCNY_OFFSET + j.ID, "SK+" + j.Kod, "slovenský, " + j.Nazov, "slovenskom, " + j.Nazov6pad, "slovenským, " + j.Nazov7pad, "Slovak, " + j.NazovANGLICKY, "eslovaco, " + j.NazovSPA, "slovaque, " + j.NazovFRA, "Slowakisch, " + j.NazovNEM, "szlovák, " + j.NazovMAD, "словацкий, " + j.NazovRUS, "slovacca, " + j.NazovTAL);
                }
            }

            // Added after the bilingual loop, so the list order is ids 0–10, then 202–210, then
            // 100 and 101. Both are also kept in static fields for FillCombo.
            m_jazykPodlaTriedy = new Jazyk(JAZYK_PODLA_TRIEDY, "", "podľa triedy", "", "", "", "", "", "", "", "", "");
            m_jazykPodlaPredmetu = new Jazyk(JAZYK_PODLA_PREDMETU, "", "podľa predmetu", "", "", "", "", "", "", "", "", "");
        }

        /// <summary>
        /// True only for ids 1–199 other than 100 and 101, which here means the ten real languages
        /// 1–10; the empty entry 0 is excluded.
        /// </summary>
        public bool JeJednojazycny {
            get {
                return ID > 0 && ID < JAZYK_DVOJJAZYCNY_OFFSET && ID != JAZYK_PODLA_TRIEDY && ID != JAZYK_PODLA_PREDMETU;
            }
        }

        /// <summary>
        /// Needs both an id of 200 or more and an "SK+" code.
        /// </summary>
        public bool JeDvojjazycny {
            get {
                return ID >= JAZYK_DVOJJAZYCNY_OFFSET && Kod.StartsWith("SK+") && ID != JAZYK_PODLA_TRIEDY && ID != JAZYK_PODLA_PREDMETU;
            }
        }
        // slovensky, maďarsky, ...
        public string Nazov {
            get {
                return jazyk;
            }
        }
        // slovenskom, maďarskom, ...
        public string Nazov6pad {
            get {
                return jazyku_akom;
            }
        }
        // slovenským, maďarským, ...
        public string Nazov7pad {
            get {
                return jazykom_akym;
            }
        }
        public string NazovANGLICKY {
            get {
                return jazykANGLICKY;
            }
        }
        public string NazovNEM {
            get {
                return jazykNEM;
            }
        }
        public string NazovSPA {
            get {
                return jazykSPA;
            }
        }
        public string NazovFRA {
            get {
                return jazykFRA;
            }
        }
        /// <summary>
        /// These two return the base name unchanged.
        /// </summary>
        public string Nazov6padANGLICKY {
            get {
                return NazovANGLICKY;
            }
        }
        public string Nazov6padSPA {
            get {
                return NazovSPA;
            }
        }
        public string NazovMAD {
            get {
                return jazykMAD;
            }
        }
        public string NazovRUS {
            get {
                return jazykRUS;
            }
        }
        /// <summary>
        /// Only a trailing "кий" is changed, so "немецкий" becomes "немецкому", and in a bilingual
        /// "словацкий, венгерский" only the last word changes.
        /// </summary>
        public string Nazov6padRUS {
            get {
                //  русский  -> русскому
                string ret = NazovRUS;
                if (ret.EndsWith("кий")) {
                    ret = ret.Substring(0, ret.Length - "кий".Length) + "кому";
                }
                return ret;
            }
        }
        public string NazovTAL {
            get {
                return jazykTAL;
            }
        }
        public int ID {
            get {
                return id;
            }
        }
        public string Kod {
            get {
                return kod;
            }
        }
        /// <summary>
        /// The order is the empty entry first, then the requested pseudo-entries, the ten single
        /// languages, and the nine bilingual ones when asked for. Binding a fresh array replaces
        /// any earlier DataSource.
        /// </summary>
        public static void FillCombo(ComboBox c, bool ajPodlaTriedy, bool ajPodlaPredmetu, bool ajDvojjazycne) {
            InitJazyky();
            List<Jazyk> goal = new List<Jazyk>();
            goal.Add((Jazyk)m_jazyky[0]); // prazdny jazyk
            if (ajPodlaTriedy) {
                goal.Add(m_jazykPodlaTriedy);
            }
            if (ajPodlaPredmetu) {
                goal.Add(m_jazykPodlaPredmetu);
            }
            for (int i = 0; i < m_jazyky.Count; i++) {
                Jazyk j = (Jazyk)m_jazyky[i];
                if (j.JeJednojazycny) {
                    goal.Add(j);
                }
            }
            if (ajDvojjazycne) {
                for (int i = 0; i < m_jazyky.Count; i++) {
                    Jazyk j = (Jazyk)m_jazyky[i];
                    if (j.JeDvojjazycny) {
                        goal.Add(j);
                    }
                }
            }
            Jazyk[] arr = new Jazyk[goal.Count];
            for (int i = 0; i < goal.Count; i++) {
                arr[i] = goal[i];
            }
            c.BeginUpdate();
            c.DataSource = arr;
            c.DisplayMember = "Nazov";
            c.ValueMember = "ID";
            c.EndUpdate();
        }
        private static Jazyk m_jazykPodlaTriedy = null;
        private static Jazyk m_jazykPodlaPredmetu = null;

        /// <summary>
        /// Hashtable returns null for an unknown id instead of throwing.
        /// </summary>
        public static Jazyk Najdi(int id) {
            InitJazyky();
            return (Jazyk)(m_id2jazyk[id]);
        }

        /// <summary>
        /// The input is upper-cased and matched against the codes in list order, either exactly or
        /// as a prefix. "an" finds ANGLICKY, and "SK" finds Slovak before "SK+MAD". An empty string
        /// matches the empty entry 0.
        /// </summary>
        public static Jazyk NajdiSkratka(string skr) {
            if (skr == null) return null;
            skr = skr.ToUpper();
            InitJazyky();
            foreach (Jazyk j in m_jazyky) {
                if (j.kod == skr || (j.kod.Length > skr.Length && j.kod.Substring(0, skr.Length) == skr)) {
                    return j;
                }
            }
            return null;
        }

        /// <summary>
        /// Compares the trimmed, lower-cased text with the nominative, locative and instrumental
        /// Slovak forms and with the lower-cased code, so both "maďarským" and "sk+mad" resolve.
        /// The first match in list order wins, and an empty string gives entry 0.
        /// </summary>
        public static Jazyk Najdi(string s) {
            if (s == null) return null;
            s = s.ToLower().Trim();
            InitJazyky();
            foreach (Jazyk j in m_jazyky) {
                if (j.jazyk == s ||
                    j.jazyku_akom == s ||
                    j.jazykom_akym == s ||
                    j.kod.ToLower() == s) {
                    return j;
                }
            }
            return null;
        }

        /// <summary>
        /// Bilingual entries also fall to the last branch, so id 202 returns "1", not "2".
        /// </summary>
        public string GetSVSBBkod() {
            if (ID == 2) {
                return "2";                            // maďarský
            } else if (ID == 9) {
                return "3";                            // ukrajinský
            } else {
                return "1";                            // iné jazyky vzdelávania sú preň slovenský
            }

        }

        public override string ToString() {
            return jazyk;
        }
    }
}
