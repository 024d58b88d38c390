/*
 * Keeps the data for one student's maturita exam: a row of the Maturita table plus extra subject
 * slots stored as text in a StudentProperty row named "MaturitaExtra". GetProp and SetProp, and
 * the indexer over them, take a property name. If the Maturita table has a column of that name,
 * they read or write it directly. Otherwise they map the name's suffix to a MaturitaItem in
 * m_extraItems. That dictionary is parsed from the property row lazily, on first use. Changes to
 * it stay in memory until SaveStringExtraItems writes them back into the property row, creating or
 * deleting that row as needed.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace agenda2 {

    public class MaturitaFullRow {

        /// <summary>
        /// Used for the dataset and for the current year when the row has none.
        /// </summary>
        private MainForm m_Form;
        /// <summary>
        /// Year used both to find and to create the "MaturitaExtra" property row.
        /// </summary>
        private int YearID;
        private MainDataSet.MaturitaRow m_mr;
        /// <summary>
        /// The "MaturitaExtra" property row for this student and year; null when none exists yet or
        /// after SaveStringExtraItems deleted it.
        /// </summary>
        private MainDataSet.StudentPropertyRow m_pr;

        /// <summary>
        /// Extra subject slots keyed by poradie, prefixed with "d" for voluntary ones, e.g. "3" or
        /// "d2"; null until InitExtraItems runs.
        /// </summary>
        private Dictionary<string, MaturitaItem> m_extraItems;

        public MaturitaFullRow(MainForm aForm, MainDataSet.MaturitaRow mr) {
            m_Form = aForm;
            m_mr = mr;
            // YearID stays 0 when the row is null or its YearID is null.
            if (mr != null && !mr.IsYearIDNull())  YearID = mr.YearID;
            // A stored YearID of 0 is treated the same as a missing one.
            if (YearID == 0) YearID = aForm.m_CurrentYear;
            if (mr != null) {
                // Looks the property up with Kopia 0. A null mr leaves m_pr null, and the other
                // members then fail on m_mr.
                m_pr = m_Form.GetDataSet().StudentProperty.FindByKopiaPropertyStudentIDYearID(0, "MaturitaExtra", mr.StudentID, YearID);
            }
        }

        private void InitExtraItems() {
            if (ExtraItemsInitialized()) return;
            // With no property row, an empty string is parsed, which yields an empty dictionary
            // rather than null.
            LoadStringExtraItems(m_pr == null ? "" : m_pr["data"].ToString());
        }

        public int StudentID {
            get { return m_mr.StudentID; }
        }
        public int Opakovanie {
            get { return m_mr.Opakovanie; }
        }

        public int KtoraOpravnaExistuje() {
            // Sorted by poradie descending, so the first row returned has the highest poradie.
            MainDataSet.MaturitaOpravnaRow[] rowsO = (MainDataSet.MaturitaOpravnaRow[])m_Form.GetDataSet().MaturitaOpravna.Select("StudentID=" + StudentID, "poradie DESC");
            // Returns on the first iteration; 0 below means the student has no MaturitaOpravna
            // rows.
            foreach (MainDataSet.MaturitaOpravnaRow r in rowsO) return r.poradie;           
            return 0;
        }

        /// <summary>
        /// Searches slots "1" to "7" and then "d1" to "d3" for the one whose subject equals
        /// PredmetID, and returns that suffix or null.
        /// </summary>
        public string NajdiKoncovkuPredmetu(int PredmetID) {
            for (int i = 1; i <= 10; i++) {
                // Example: i = 8 gives "d1" and i = 10 gives "d3".
                string koncovka = i <= 7 ? ("" + i) : ("d" + (i - 7));
                // Goes through GetProp, so a slot may come from a Maturita column or from the
                // extra items.
                object o = GetProp("p_maturita_p" + koncovka);
                if (o != System.DBNull.Value) {
                    // The cast needs a boxed int, as produced by LoadStringExtraItems or stored in
                    // the table.
                    int predID = (int)o;
                    if (predID == PredmetID) {
                        return koncovka;
                    }
                }
            }
            return null;
        }

        private bool ExtraItemsInitialized() {
            return (!(m_extraItems == null));
        }

        public bool LoadStringExtraItems(string s) {
            // Replaces any earlier dictionary, so unsaved changes made through SetProp are
            // discarded.
            m_extraItems = new Dictionary<string, MaturitaItem>();
            //500;;32;{;}600;;38;{;}700;;33;{;}10;;10;{;}80;;9;{;}50;;7;{;}60;;16;{;}30;;4;
            string[] items = MainTools.Tools.Split(s, "{;}");
            // Records are separated by "{;}" and fields by ';', in the order listed below.
            foreach (string item in items) {
                string[] p = item.Split(';');
                //0 - poradie; 
                //1 - "d" = dobrovolny
                //2 - p_maturita_p (predmet); 
                //3 - p_uroven; 
                //4 - p_komisia; 
                //5 - p_ucebna;
                //6 - p_maturita_z ()
                //7 - p_percentil ()
                //8 - p_pisomna ()
                //9 - p_cas (yyyy-MM-dd-mm-HH)
                //10 - p_hodnotenia
                //11 - p_cislo_temy
                //12 - p_ustna
                //13 - p_praktik
                //14 - p_skupina
                if (p.Length >= 5) {
                    // int.Parse throws on a non-numeric poradie.
                    int poradie = int.Parse(p[0]);
                    // Records with poradie 0 or less are skipped.
                    if (poradie > 0) {
                        bool dobrovolny = p[1] == "d";
                        MaturitaItem mi = new MaturitaItem();
                        mi.dobrovolny = dobrovolny;
                        mi.poradie = poradie;
                        // Example: "2;d;15;;;" gives key "d2" with subject 15, an empty level, and
                        // DBNull commission and room.
                        if (p[2] == "") mi.p_maturita_p = System.DBNull.Value;
                        else mi.p_maturita_p = int.Parse(p[2]);
                        mi.p_uroven = p.Length > 3 && p[3] != "" ? p[3] : "";
                        if (p[4] == "") mi.p_komisia = System.DBNull.Value;
                        else mi.p_komisia = int.Parse(p[4]);
                        if (p[5] == "") mi.p_ucebna = System.DBNull.Value;
                        else mi.p_ucebna = int.Parse(p[5]);
                        mi.p_maturita_z = p.Length > 6 ? p[6] : "";
                        mi.p_percentil = p.Length > 7 ? p[7] : "";
                        mi.p_pisomna = p.Length > 8 ? p[8] : "";
                        mi.p_cas = p.Length > 9 && p[9] != ""? (object) MainTools.Tools.ParseDateTime(p[9]) : System.DBNull.Value;
                        // SaveStringExtraItems writes ';' as ',' in this field, and this turns it
                        // back. The other text fields keep the comma.
                        mi.p_hodnotenia = p.Length > 10? p[10].Replace(',', ';') : "";
                        mi.p_cislo_temy = p.Length > 11 ? p[11] : "";
                        mi.p_ustna = p.Length > 12 ? p[12] : "";
                        mi.p_praktik = p.Length > 13 ? p[13] : "";
                        if (p.Length > 14 && p[14] != "") mi.p_skupina = int.Parse(p[14]);
                        else mi.p_skupina= System.DBNull.Value;
                        // A later record with the same key overwrites the earlier one.
                        m_extraItems[(dobrovolny ? "d" : "") + poradie] = mi;
                    }
                }
            }
            return true;
        }

        public bool SaveStringExtraItems() {
            // Makes sure there is a dictionary to save even if nothing was read before.
            InitExtraItems();

            //500;;32;{;}600;;38;{;}700;;33;{;}10;;10;{;}80;;9;{;}50;;7;{;}60;;16;{;}30;;4;
            StringBuilder sb = new StringBuilder();
            foreach (string k in m_extraItems.Keys) {
                MaturitaItem mi = m_extraItems[k];
                // Slots without a subject (Nic) are left out of the string, so they disappear on
                // the next load.
                if (!mi.Nic) {
                    // The separator goes only between records, not before the first one.
                    if (sb.Length > 0) sb.Append("{;}");
                    //0 - poradie; 
                    sb.Append(mi.poradie.ToString());
                    //1 - "d" = dobrovolny
                    sb.Append(";");
                    sb.Append(mi.dobrovolny ? "d" : "");
                    //2 - p_maturita_p (
                    sb.Append(";");
                    sb.Append(mi.p_maturita_p == null ? "" : mi.p_maturita_p.ToString());
                    //3 - p_uroven; 
                    sb.Append(";");
                    // Any ';' in text fields becomes ',' so that it cannot split a field on the
                    // next load.
                    sb.Append(mi.p_uroven == null ? "" : mi.p_uroven.ToString().Replace(';',','));
                    //4 - p_komisia; 
                    sb.Append(";");
                    sb.Append(mi.p_komisia == null ? "" : mi.p_komisia.ToString());
                    //5 - p_ucebna;
                    sb.Append(";");
                    sb.Append(mi.p_ucebna == null ? "" : mi.p_ucebna.ToString());
                    //6 - p_maturita_z
                    sb.Append(";");
                    sb.Append(mi.p_maturita_z == null ? "" : mi.p_maturita_z.ToString().Replace(';', ','));
                    //7 - p_percentil
                    sb.Append(";");
                    sb.Append(mi.p_percentil == null ? "" : mi.p_percentil.ToString().Replace(';', ','));
                    //8 - p_pisomna
                    sb.Append(";");
                    sb.Append(mi.p_pisomna == null ? "" : mi.p_pisomna.ToString().Replace(';', ','));
                    //9 - p_cas
                    sb.Append(";");
                    // The time is written through the "datum_db" format; LoadStringExtraItems
                    // reads it back with Tools.ParseDateTime.
                    sb.Append(mi.p_cas == null || mi.p_cas == System.DBNull.Value ? "" : DataProp.GetDatumPropertyValue(mi.p_cas, "datum_db"));
                    //10 - p_hodnotenia
                    sb.Append(";");
                    sb.Append(mi.p_hodnotenia == null ? "" : mi.p_hodnotenia.Replace(';', ','));
                    //11 - p_cislo_temy
                    sb.Append(";");
                    sb.Append(mi.p_cislo_temy == null ? "" : mi.p_cislo_temy.ToString().Replace(';',','));
                    //12 - p_ustna
                    sb.Append(";");
                    sb.Append(mi.p_ustna == null ? "" : mi.p_ustna.ToString().Replace(';', ','));
                    //13 - p_praktik
                    sb.Append(";");
                    sb.Append(mi.p_praktik == null ? "" : mi.p_praktik.ToString().Replace(';', ','));
                    //14 - p_skupina
                    sb.Append(";");
                    sb.Append(mi.p_skupina == null ? "" : mi.p_skupina.ToString());
                }
            }
            string s = sb.ToString();
            // When no slot has a subject, the property row is deleted instead of being kept with
            // empty data.
            if (s.Length == 0) {
                if (m_pr != null) {
                    m_pr.Delete();
                    m_pr = null;
                }
            } else {
                // The first save for a student creates the property row with the same keys the
                // constructor searches by: Kopia 0, "MaturitaExtra", StudentID and YearID.
                if (m_pr == null) {
                    m_pr = m_Form.GetDataSet().StudentProperty.NewStudentPropertyRow();
                    m_pr.StudentID = m_mr.StudentID;
                    m_pr.Kopia = 0;
                    m_pr.Property = "MaturitaExtra";
                    m_pr.YearID = YearID;
                    m_Form.GetDataSet().StudentProperty.AddStudentPropertyRow(m_pr);
                }
                m_pr.data = s;
            }

            return true;
        }

        /// <summary>
        /// Returns the slot for the given poradie and voluntary flag, or null when it does not
        /// exist.
        /// </summary>
        private MaturitaItem GetMaturitaItem(int poradie, bool dobrovolny) {
            InitExtraItems();
            if (m_extraItems == null) return null;
            if (m_extraItems.ContainsKey((dobrovolny ? "d" : "") + poradie)) return m_extraItems[(dobrovolny ? "d" : "") + poradie];
            return null;
        }

        public object GetProp(string prop) {
            // Columns of the Maturita table take precedence over the extra items.
            if (m_mr.Table.Columns.Contains(prop)) {
                object o = m_mr[prop];
                // Null is returned as DBNull, so callers only need to check for DBNull.
                if (o == null) o = System.DBNull.Value;
                return o;
            }
            // The slot key is the last character, or the last two when the one before them is 'd'.
            // Example: "p_komisia_d2" gives "d2" and "p_komisia_3" gives "3".
            string koncovka = prop.Substring(prop.Length - 1);
            if (prop[prop.Length - 2] == 'd') koncovka = prop.Substring(prop.Length - 2);
            InitExtraItems();
            // A missing slot reads as DBNull for every field.
            if (!m_extraItems.ContainsKey(koncovka)) {
                return System.DBNull.Value;
            }           
            MaturitaItem mi = m_extraItems[koncovka];
            // "p_maturita_p" and "p_maturita_z" have no trailing underscore, so the suffix follows
            // them directly, e.g. "p_maturita_p3".
            if (prop.StartsWith("p_maturita_p")) {
                return mi.p_maturita_p;
            }
            if (prop.StartsWith("p_maturita_z")) {
                return mi.p_maturita_z;
            }
            if (prop.StartsWith("p_uroven_")) {
                return mi.p_uroven;
            }
            if (prop.StartsWith("p_komisia_")) {
                return mi.p_komisia;
            }
            if (prop.StartsWith("p_ucebna_")) {
                return mi.p_ucebna;
            }
            if (prop.StartsWith("p_percentil_")) {
                return mi.p_percentil;
            }
            if (prop.StartsWith("p_pisomna_")) {
                return mi.p_pisomna;
            }
            if (prop.StartsWith("p_cas_")) {
                return mi.p_cas;
            }
            if (prop.StartsWith("p_hodnotenia_")) {
                return mi.p_hodnotenia;
            }
            if (prop.StartsWith("p_cislo_temy_")) {
                return mi.p_cislo_temy;
            }
            if (prop.StartsWith("p_ustna_")) {
                return mi.p_ustna;
            }
            if (prop.StartsWith("p_praktik_")) {
                return mi.p_praktik;
            }
            if (prop.StartsWith("p_skupina_")) {
                return mi.p_skupina;
            }
            // A known slot with an unrecognized prefix also reads as DBNull.
            return System.DBNull.Value;
        }

        public void SetProp(string prop, object val) {
            // Null is stored as DBNull, as in GetProp.
            if (val == null) val = System.DBNull.Value;
            if (m_mr.Table.Columns.Contains(prop)) {
                m_mr[prop] = val;
                return;
            }
            string koncovka = prop.Substring(prop.Length - 1);
            bool dobrovolny = false;
            // The suffix rule is the same as in GetProp.
            if (prop[prop.Length - 2] == 'd') {
                dobrovolny = true;
                koncovka = prop.Substring(prop.Length - 2);
            }
            InitExtraItems();
            MaturitaItem mi = null;
            // Writing to a slot that does not exist creates it. It is only saved once it has a
            // subject.
            if (!m_extraItems.ContainsKey(koncovka)) {
                mi = new MaturitaItem();
                // poradie comes from the single digit of the key, e.g. "d2" gives 2; a non-digit
                // gives 0.
                mi.poradie = dobrovolny ? MainTools.Tools.StrToInt(koncovka.Substring(1, 1), 0) : MainTools.Tools.StrToInt(koncovka.Substring(0, 1), 0);
                mi.dobrovolny = dobrovolny;
                m_extraItems[koncovka] = mi;
            } else {
                mi = m_extraItems[koncovka];
            }
            if (prop.StartsWith("p_maturita_p")) {
                 mi.p_maturita_p= val;
              return;
            }
            if (prop.StartsWith("p_maturita_z")) {
                mi.p_maturita_z = val.ToString();
                return;
            }
            if (prop.StartsWith("p_uroven_")) {
                mi.p_uroven = val.ToString();
                return;
            }
            if (prop.StartsWith("p_komisia_")) {
                mi.p_komisia = val;
                return;
            }
            if (prop.StartsWith("p_ucebna_")) {
                mi.p_ucebna = val;
                return;
            }
            if (prop.StartsWith("p_percentil_")) {
                mi.p_percentil = val.ToString();
                return;
            }
            if (prop.StartsWith("p_pisomna_")) {
                mi.p_pisomna = val.ToString();
                return;
            }
            if (prop.StartsWith("p_cas_")) {
                mi.p_cas = val;
                return;
            }
            if (prop.StartsWith("p_hodnotenia_")) {
                mi.p_hodnotenia = val.ToString();
                return;
            }
            if (prop.StartsWith("p_cislo_temy_")) {
                mi.p_cislo_temy = val.ToString();
                return;
            }
            if (prop.StartsWith("p_ustna_")) {
                mi.p_ustna = val.ToString();
                return;
            }
            if (prop.StartsWith("p_praktik_")) {
                mi.p_praktik = val.ToString();
                return;
            }
            if (prop.StartsWith("p_skupina_")) {
                mi.p_skupina = val.ToString();
                return;
            }
            // Unlike GetProp, an unknown property name throws here.
            throw new AgendaDBException("Unknown column " + prop);
        }

        public object this[string prop] {
            get { return GetProp(prop); }
            set { SetProp(prop, value); }
        }

        public MainDataSet.MaturitaRow MaturitaRow { get { return m_mr; } }


    }


    /// <summary>
    /// One exam subject slot. Fields typed object hold DBNull when empty.
    /// </summary>
    public class MaturitaItem {
        public object p_maturita_p;
        public string p_uroven;
        public object p_komisia;
        public object p_ucebna;
        public object p_skupina;
        public string p_maturita_z;
        public string p_percentil;
        public string p_pisomna;
        public string p_ustna;
        public string p_praktik;
        public object p_cas;
        public string p_hodnotenia;
        public string p_cislo_temy;
        public int poradie;
        public bool dobrovolny;

        /// <summary>
        /// True when no subject is set; SaveStringExtraItems skips such slots.
        /// </summary>
        public bool Nic {
            get { return (p_maturita_p == null || p_maturita_p == System.DBNull.Value); }
        }



    }



}
