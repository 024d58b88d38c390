/*
 * Wraps one PlanPredmet data row as an editable plan item. The constructor parses the packed
 * p_predmety and p_hodiny strings into three parts: a type, a subject list or an area, and a map
 * from grade to hours. Save packs these back into the same row. For subject items,
 * FixVzdelavaciaOblast derives the area from the Predmet table each time the list changes. Hours
 * can be read per grade, summed, set, or added and subtracted between items. PlanVzdelavaci relies
 * on that when it merges change entries into a master plan. A copy of the hours as loaded is kept
 * apart from the edited map.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace agenda2 {
    public class PlanPredmet {
        /// <summary>
        /// Key for a single hours entry that covers every grade. GetSpoluHodiny and ZapocitajHodiny
        /// treat a map that holds it differently from one with only per-grade keys.
        /// </summary>
        public const int HODINA_VSETKY_ROCNIKY = -1;
        private MainForm m_Form;
        private MainDataSet.PlanPredmetRow m_dataRow;

        /// <summary>
        /// The master-plan item this one replaces, set by PlanVzdelavaci. Save in this class does
        /// not write it.
        /// </summary>
        private PlanPredmet m_povodca;

        private TypPredmetov m_typ;
        /// <summary>
        /// Subject IDs. Both setters keep it free of repeats.
        /// </summary>
        private List<int> m_predmety;
        private VzdelavaciaOblast m_vzdelavaciaOblast;
        /// <summary>
        /// Grade to hours. It stays null until a parsed pair or SetHodiny creates it, and every
        /// reader checks for null.
        /// </summary>
        private Dictionary<int, double> m_hodiny;
        /// <summary>
        /// Copy of m_hodiny taken at load. SetHodiny and ZapocitajHodiny never touch it, so
        /// GetHodinyDB keeps returning the stored values.
        /// </summary>
        private Dictionary<int, double> m_hodinyVdb;

        public PlanPredmet(MainForm aForm, MainDataSet.PlanPredmetRow ppr) {
            m_Form = aForm;    // povinne: musi to predchadzat ostatnym volaniam!
            m_dataRow = ppr;
            // p_predmety is the type number, ';', then its list. For example "2;5,7" gives a group
            // of subjects 5 and 7, "3;X" an area found by X, and "4;" free hours. Any other
            // leading number leaves Typ at 0, which matches no member, and leaves both the list
            // and the area null.
            string[] pom = m_dataRow["p_predmety"].ToString().Split(';');
            switch (MainTools.Tools.StrToInt(pom[0], 0)) {
                case 1:
                    Typ = TypPredmetov.JEDEN_PREDMET;
                    m_predmety = new List<int>();
                    int filter = MainTools.Tools.StrToInt(pom[1], 0);

                    m_predmety.Add(filter);
                    FixVzdelavaciaOblast();
                    break;
                case 2:
                    Typ = TypPredmetov.SKUPINA_PREDMETOV;
                    m_predmety = new List<int>();
                 
                    foreach(string strFilter in pom[1].Split(','))
                    {
                        int filterPredmet = MainTools.Tools.StrToInt(strFilter, 0);

                        m_predmety.Add(filterPredmet);
                    }

                    FixVzdelavaciaOblast();
                    break;
                case 3:
                    Typ = TypPredmetov.VZDELAVACIA_OBLAST;
                    m_vzdelavaciaOblast = VzdelavaciaOblast.Najdi(pom[1]);
                    break;
                case 4:
                    Typ = TypPredmetov.DISPONIBILNE_HODINY;
                    m_vzdelavaciaOblast = null;
                    break;
                default:
                    break;
            }
            // p_hodiny is grade,hours pairs separated by ';'. For example "1,2.5;2,3;" gives {1:
            // 2.5, 2: 3}. Empty segments, such as the one after a trailing ';', and pairs with
            // fewer than two parts are skipped. A repeated grade keeps its last value.
            foreach (string hodiny in m_dataRow["p_hodiny"].ToString().Split(';')) {
                if (hodiny != "") {
                    string[] hodiny_cas = hodiny.Split(',');
                    if (hodiny_cas.Length >= 2) {
                        // -2 is passed as the second argument and rejected right after, because -1
                        // is a valid key (HODINA_VSETKY_ROCNIKY).
                        int cas = MainTools.Tools.StrToInt(hodiny_cas[0], -2);
                        if (cas != -2) {
                            double h = MainTools.Tools.StrToDouble(hodiny_cas[1], 0);
                            if (m_hodiny == null) {
                                m_hodiny = new Dictionary<int, double>();
                            }
                            m_hodiny[cas] = h;
                        }
                    }
                }
            }
            if (m_hodiny != null) {
                m_hodinyVdb = new Dictionary<int, double>();
                foreach (int key in m_hodiny.Keys) {
                    m_hodinyVdb[key] = m_hodiny[key];
                }
            }
        }

        public int PlanPredmetID {
            get { return m_dataRow.PlanPredmetID; }
        }

        public string Nazov {
            get { return m_dataRow["p_nazov"].ToString(); }
            set { m_dataRow.p_nazov = value; }
        }

        /// <summary>
        /// Writes the type and list back in the format the constructor parses. A group [5, 7]
        /// becomes "2;5,7" and a single-subject item writes only its first ID, e.g. "1;5". Area
        /// items write the area's ID, and free-hours items write just "4;".
        /// </summary>
        public bool Save() {
            StringBuilder sb = new StringBuilder();
            sb.Append(((int)Typ).ToString());
            sb.Append(';');
            if (Typ == TypPredmetov.JEDEN_PREDMET || Typ == TypPredmetov.SKUPINA_PREDMETOV) {
                if (m_predmety != null) {
                    bool prvyPredmet = true;
                    foreach (int p in m_predmety) {
                        if (prvyPredmet) {
                            prvyPredmet = false;
                        }
                        else {
                            sb.Append(',');
                        }

                        sb.Append(p);

                        if (Typ == TypPredmetov.JEDEN_PREDMET) {
                            break;
                        }
                    }
                }
            }
            else if (Typ == TypPredmetov.VZDELAVACIA_OBLAST) {
                sb.Append(m_vzdelavaciaOblast.ID);
            }
            else if (Typ == TypPredmetov.DISPONIBILNE_HODINY) {
                // nepotrebuje ziadny zoznam
            }
            // ulozi predmety
            m_dataRow.p_predmety = sb.ToString();
            
            // hodiny
            sb = new StringBuilder();
            // Each pair is written as grade,value followed by ';', e.g. {1: 2.5} gives "1,2.5;".
            // The constructor skips the empty tail. Any ',' in the formatted number becomes '.',
            // because ',' already separates grade from value.
            if (m_hodiny != null) {
                foreach (int cas in m_hodiny.Keys) {
                    double hod = (double)m_hodiny[cas];
                    sb.Append(cas.ToString());
                    sb.Append(',');
                    sb.Append(MainTools.Tools.DoubleToStr(hod, 2).Replace(',', '.'));
                    sb.Append(';');
                }
            }
            m_dataRow.p_hodiny = sb.ToString();

            return true;
        }

        public PlanPredmet.TypPredmetov Typ {
            get { return m_typ; }
            set { m_typ = value; }
        }

        /// <summary>
        /// The getter re-derives the area from the subjects first, so a value set here on a subject
        /// item can be overwritten on the next read.
        /// </summary>
        public VzdelavaciaOblast VzdelavaciaOblast {
            get {
                FixVzdelavaciaOblast();
                return m_vzdelavaciaOblast;
            }
            set { m_vzdelavaciaOblast = value; }
        }

        /// <summary>
        /// Keeps only the boxed int elements of val and drops repeats in first-seen order, then
        /// re-derives the area. For example [5, null, 7, 5, "x"] gives [5, 7].
        /// </summary>
        public void SetPredmety(System.Collections.ArrayList val) {
            List<int> nl = new List<int>();
            foreach (object o in val) {
                if (o != null && o is int) {
                    if (!nl.Contains((int)o)) {
                        nl.Add((int)o);
                    }
                }
            }

            m_predmety = nl;
            FixVzdelavaciaOblast();
        }

        /// <summary>
        /// The getter returns the stored list itself. The setter copies value without repeats
        /// (value must not be null) and re-derives the area.
        /// </summary>
        public List<int> Predmety {
            get { return m_predmety; }
            set {
                List<int> nl = new List<int>();
                foreach (int p in value) {
                    if (!nl.Contains(p)) {
                        nl.Add(p);
                    }
                }

                m_predmety = nl;
                FixVzdelavaciaOblast();
            }
        }

        /// <summary>
        /// Area items keep their chosen area. For other items, subjects with no row or no area are
        /// ignored; if all the rest share one area it is taken, two different areas give null, and
        /// if none has an area the old value stays. For example 5 (A), 7 (none), 9 (A) gives A,
        /// while 5 (A), 9 (B) gives null.
        /// </summary>
        void FixVzdelavaciaOblast() {
            if (Typ != PlanPredmet.TypPredmetov.VZDELAVACIA_OBLAST && m_predmety != null) {
                bool preruseny = false;
                VzdelavaciaOblast pomOblast = null;
                foreach (int p in m_predmety) {
                    MainDataSet.PredmetRow pr = m_Form.GetDataSet().Predmet.FindByPredmetID(p);
                    if (pr != null && !pr.Isp_vzdelavacia_oblastNull()) {
                        VzdelavaciaOblast vo = VzdelavaciaOblast.Najdi(pr.p_vzdelavacia_oblast);
                        if (pomOblast == null) {
                            pomOblast = vo;
                        }
                        else {
                            if (pomOblast != vo) {
                                pomOblast = null;
                                preruseny = true;
                                break;
                            }
                        }
                    }
                }
                // preruseny separates "areas differ", which stores null, from "no area found",
                // which keeps the current value.
                if (pomOblast != null || preruseny) {
                    m_vzdelavaciaOblast = pomOblast;
                }
            }
        }

        public bool GetHodinyVsetkyRocniky() {
            if (m_hodiny == null) {
                return false;
            }
            if (m_hodiny.ContainsKey(HODINA_VSETKY_ROCNIKY)) {
                return true;
            }
            return false;
        }

        /// <summary>
        /// A missing map or grade reads as 0, so an absent grade looks the same as one set to 0.
        /// </summary>
        public double GetHodiny(int rocnik) {
            if (m_hodiny == null) {
                return 0;
            }
            if (!m_hodiny.ContainsKey(rocnik)) {
                return 0;
            }
            return (double)m_hodiny[rocnik];
        }
        /// <summary>
        /// Vráti databázovú hodnotu
        /// </summary>
        public double GetHodinyDB(int rocnik) {
            if (m_hodinyVdb == null) {
                return 0;
            }
            if (!m_hodinyVdb.ContainsKey(rocnik)) {
                return 0;
            }
            return (double)m_hodinyVdb[rocnik];
        }

        // rocnikDo = -1 znamena za vsetky
        public double GetSpoluHodiny(int rocnikDo, bool vynasobitPoctomTyzdnovZaRok) {
            // If an all-grades entry exists, only it is returned (times 32 when asked) and
            // rocnikDo is ignored. Otherwise the per-grade values up to rocnikDo are summed, each
            // multiplied by DataFormat.GetMaturitaDodatokPocetTyzdnov(grade) when asked. For
            // example {1: 2, 2: 3, 3: 1} gives 5 with rocnikDo 2 and 6 with rocnikDo 0.
            double sucet = 0;
            if (m_hodiny != null) {
                if (GetHodinyVsetkyRocniky() == true) {
                    double val = GetHodiny(HODINA_VSETKY_ROCNIKY);
                    if (vynasobitPoctomTyzdnovZaRok) {
                        val *= 32;
                    }
                    return val;
                }
                else {
                    foreach (int rocnik in m_hodiny.Keys) {
                        if (rocnikDo <= 0 || rocnik <= rocnikDo) {
                            double val = (double)m_hodiny[rocnik];
                            if (vynasobitPoctomTyzdnovZaRok) {
                                val *= DataFormat.GetMaturitaDodatokPocetTyzdnov(rocnik);
                            }
                            sucet += val;
                        }
                    }
                }
            }
            return sucet;
        }

        public void SetHodiny(int rocnik, double hodiny) {
            if (m_hodiny == null) {
                m_hodiny = new Dictionary<int, double>();
            }
            m_hodiny[rocnik] = hodiny;
        }

        /// <summary>
        /// Drops only the all-grades entry, so any per-grade values take effect again in
        /// GetSpoluHodiny.
        /// </summary>
        public void ResetHodinyVsetkyRocniky() {
            if (m_hodiny != null && m_hodiny.ContainsKey(HODINA_VSETKY_ROCNIKY)) {
                m_hodiny.Remove(HODINA_VSETKY_ROCNIKY);
            }
        }

        /// <summary>
        /// Builds display text. A group lists subject abbreviations from m_Form.m_DataFormat after
        /// "Jeden z predmetov: ", e.g. "Jeden z predmetov: A, B". Area and free-hours items get a
        /// fixed label. Single subjects, and area items with no area, give an empty string.
        /// </summary>
        public string Poznamka {
            get {
                StringBuilder txt = new StringBuilder();
                if (Typ == TypPredmetov.SKUPINA_PREDMETOV) {
                    txt.Append("Jeden z predmetov");
                    List<int> filter = m_predmety;
                    if (filter != null) {
                        bool prvyPredmet = true;
                        foreach (int p in filter) {
                            if (prvyPredmet) {
                                prvyPredmet = false;
                                txt.Append(": ");
                            }
                            else {
                                txt.Append(", ");
                            }
                            txt.Append(m_Form.m_DataFormat.GetPredmetSkratka(p));
                        }
                    }
                } else if (Typ == TypPredmetov.VZDELAVACIA_OBLAST) {
                    if (VzdelavaciaOblast != null) {
                        txt.Append("Predmet zo vzd. oblasti: " + VzdelavaciaOblast.Nazov);
                    }
                } else if(Typ==TypPredmetov.DISPONIBILNE_HODINY) {
                    txt.Append("Voliteľné predmety");
                }
                return txt.ToString();
            }
        }

        /// <summary>
        /// Adds znamienko (1 or -1) times pp's hours into this item. If this item has an all-grades
        /// entry, pp's all-grades value and then pp's grades 0–29 are folded into that one entry,
        /// stopping early if pp also has an all-grades entry. Otherwise each grade 0–29 gets its
        /// own sum. For example, this {-1: 10} with pp {1: 2, 2: 3} and -1 gives {-1: 5}, and this
        /// {1: 4} with pp {1: 1, 2: 2} and +1 gives {1: 5, 2: 2}.
        /// </summary>
        private void ZapocitajHodiny(PlanPredmet pp, int znamienko) {
            double vsetky = GetHodiny(HODINA_VSETKY_ROCNIKY);
            double vsetky2 = pp.GetHodiny(HODINA_VSETKY_ROCNIKY);
            if (GetHodinyVsetkyRocniky()) {
                SetHodiny(HODINA_VSETKY_ROCNIKY, vsetky + znamienko * vsetky2);
                vsetky = GetHodiny(HODINA_VSETKY_ROCNIKY);
                if (pp.GetHodinyVsetkyRocniky()) { 
                    // uz je to napocitane
                    return;
                }
            }
            // najprv sa napocitaju hodiny
            for (int i = 0; i < 30; i++) {
                double rv = GetHodiny(i);
                double rv2 = pp.GetHodiny(i);
                if (rv != 0 || rv2 != 0) {
                    if (GetHodinyVsetkyRocniky()) {
                        // vsetky carries the running all-grades total, so it is re-read after each
                        // write.
                        SetHodiny(HODINA_VSETKY_ROCNIKY, vsetky + znamienko * rv2);
                        vsetky = GetHodiny(HODINA_VSETKY_ROCNIKY);
                    } else {
                        SetHodiny(i, rv + znamienko * rv2);
                    }
                }
            }
        }

        /// <summary>
        /// PlanVzdelavaci.Prepocitaj uses this pair to shift hours between the free-hours item,
        /// replaced items and their replacements.
        /// </summary>
        public void PripocitajHodiny(PlanPredmet pp) {
            ZapocitajHodiny(pp, 1);
        }

        public void OdpocitajHodiny(PlanPredmet pp) {
            ZapocitajHodiny(pp, -1);
        }   

        public PlanPredmet Povodca {
            get { return m_povodca; }
            set { m_povodca = value; }
        }
        /// <summary>
        /// Values match the leading number of p_predmety that the constructor reads and Save
        /// writes.
        /// </summary>
        public enum TypPredmetov {
            JEDEN_PREDMET = 1,
            SKUPINA_PREDMETOV = 2,
            VZDELAVACIA_OBLAST = 3,
            DISPONIBILNE_HODINY = 4,
        }
    }
}
