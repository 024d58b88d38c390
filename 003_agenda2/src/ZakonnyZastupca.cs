/*
 * Models one legal representative: a write-only ID and relationship, plus a first and last name.
 * The names are copied between this object and the father or mother columns of a student row.
 * LoadFromZiak reads the names from the row. SaveToDB writes them back and can push the row
 * through the form's data manager. JePrazdny reports whether both names are blank.
 */
using System;

namespace agenda2
{
    class ZakonnyZastupca
    {
        public enum Vztah
        {
            NEZADANE = 0,
            VZTAH_OTEC,
            VZTAH_MATKA,
            VZTAH_SAM,
            VZTAH_OPATERA
        }

        /// <summary>
        /// Selects which student-row columns are used. NEZADANE and ZIAK_EXTRA match neither branch
        /// in the load or save methods.
        /// </summary>
        public enum Ulozenie
        {
            NEZADANE = 0,
            ZIAK_OTEC,
            ZIAK_MATKA,
            ZIAK_EXTRA
        }

        private int m_ZakonnyZastupcaID = 0;
        public int ZakonnyZastupcaID
        {
            set { m_ZakonnyZastupcaID = value; }
        }

        private Vztah m_vztah = Vztah.NEZADANE;
        public Vztah vztah
        {
            set { m_vztah = value; }
        }

        private string m_meno = "";
        private string m_priezvisko = "";

        public ZakonnyZastupca()
        {
        }

        /// <summary>
        /// For any other Ulozenie value, the names keep their previous values, which are empty
        /// strings on a new object.
        /// </summary>
        public void LoadFromZiak(MainForm m_Form, MainDataSet.StudentRow sr, Ulozenie odkial)
        {
            if (odkial == Ulozenie.ZIAK_OTEC)
            {
                m_meno = sr["p_otec_meno"].ToString();
                m_priezvisko = sr["p_otec_priezvisko"].ToString();
            }
            else if (odkial == Ulozenie.ZIAK_MATKA)
            {
                m_meno = sr["p_matka_meno"].ToString();
                m_priezvisko = sr["p_matka_priezvisko"].ToString();
            }        
        }

        public bool SaveToDB(MainForm m_Form, MainDataSet.StudentRow sr, Ulozenie kam, bool doUpdate)
        {
            if (kam == Ulozenie.ZIAK_OTEC)
            {
                // A null name is stored as an empty string rather than null.
                sr.p_otec_meno = m_meno == null ? "" : m_meno;
                sr.p_otec_priezvisko = m_priezvisko == null ? "" : m_priezvisko;
            }
            else if (kam == Ulozenie.ZIAK_MATKA)
            {
                sr.p_matka_meno = m_meno == null ? "" : m_meno;
                sr.p_matka_priezvisko = m_priezvisko == null ? "" : m_priezvisko;
            }

            // When doUpdate is false, the row is changed in memory only and is not passed to
            // UpdateDataRowSimple.
            if (doUpdate == true)
            {
                m_Form.m_DataManag.UpdateDataRowSimple(sr);
            }

            // Every path returns true.
            return true;
        }

        /// <summary>
        /// Returns true when both names are null, empty or whitespace; for example, "  " and
        /// "Novak" gives false.
        /// </summary>
        public bool JePrazdny()
        {
            if (m_meno != null && m_meno.Trim() != "") return false;
            if (m_priezvisko != null && m_priezvisko.Trim() != "") return false;

            return true;
        }
    }
}
