/*
 * Keeps the grade-event and report-card data of a grid in memory objects and writes edits back to
 * typed dataset rows. ZnamkyUdalost copies one event row, with defaults for null columns, and its
 * save method writes back only the values that differ. ZnamkyDataGridStlpecUdalost pairs such an
 * event with a grid column and flags, and returns fixed fallbacks when it was built without a row.
 * VysvedcenieFullRow reads and writes subjects and grades of a report row: positions up to a fixed
 * count per subject type live in numbered row columns, and higher positions live in three
 * hashtables. Those hashtables are filled lazily from a StudentProperty row's text and reach the
 * dataset only through SaveStringExtraItems.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using Janus.Windows.GridEX;

namespace agenda2
{
	/// <summary>
	/// Holds a copy of one event row's values; setter edits and Delete stay in memory until
	/// SaveToZnamkyUdalostRow applies them to a row.
	/// </summary>
	public class ZnamkyUdalost
	{
        private int m_ZnamkyUdalostID;
        private int m_PredmetID;
        private int m_UcitelID;
        private int m_TriedaID;
        private string m_meno = "";
        /// <summary>
        /// Weight used when the row's weight column is null; the wrapper's Vaha getter falls back
        /// to the same 20 when it has no event.
        /// </summary>
        private double m_vaha = 20;
        private int m_typ_udalosti;
        private bool m_najskor_priemer;
        private string m_mesiac;
        private int m_sirka_stlpca;
        private string m_farba;
        /// <summary>
        /// Set only by Delete; it makes the save delete the row instead of updating its columns.
        /// </summary>
        private bool m_deleted;

        /// <summary>
        /// Nullable columns are copied only when not null, so the field initializers (empty name,
        /// weight 20, zero numbers, null strings) stand for missing values; a null month still
        /// becomes "" because DBNull converts to an empty string.
        /// </summary>
        public ZnamkyUdalost(MainDataSet.ZnamkyUdalostRow zur)
        {
            m_ZnamkyUdalostID = zur.UdalostID;
            m_PredmetID = zur.PredmetID;
            m_meno = zur["p_meno"].ToString().Trim();
            m_mesiac = zur["Mesiac"].ToString();
            if (!zur.Isp_vahaNull())
            {
                m_vaha = zur.p_vaha;
            }
            if (!zur.Isp_typ_udalostiNull())
            {
                m_typ_udalosti = zur.p_typ_udalosti;
            }
            if (!zur.Isp_najskor_priemerNull())
            {
                // The column holds a number: 0 and -1 both give false and any other value gives
                // true, so 1 gives true and -1 gives false.
                m_najskor_priemer = (zur.p_najskor_priemer != 0 && zur.p_najskor_priemer != -1);
            }
            if (!zur.IsUcitelIDNull())
            {
                m_UcitelID = zur.UcitelID;
            }
            if (!zur.IsTriedaIDNull())
            {
                m_TriedaID = zur.TriedaID;
            }
            if (!zur.Isp_sirka_stlpcaNull())
            {
                m_sirka_stlpca = zur.p_sirka_stlpca;
            }
            if (!zur.Isp_farbaNull())
            {
                m_farba = zur.p_farba;
            }
        }

        /// <summary>
        /// Returns true when the row was deleted or at least one column was written. Only type,
        /// weight, name and width are written back; IDs, month, colour and the average flag are
        /// read but never written here. A null column counts as different, so it is always filled.
        /// </summary>
        public bool SaveToZnamkyUdalostRow(MainDataSet.ZnamkyUdalostRow zur)
        {
            bool changed = false;
            if (m_deleted)
            {
                zur.Delete();
                changed = true;
            }
            else
            {
                if (zur.Isp_typ_udalostiNull() || zur.p_typ_udalosti != m_typ_udalosti)
                {
                    zur.p_typ_udalosti = m_typ_udalosti;
                    changed = true;
                }
                if (zur.Isp_vahaNull() || zur.p_vaha != m_vaha)
                {
                    zur.p_vaha = m_vaha;
                    changed = true;
                }
                if (zur.Isp_menoNull() || zur.p_meno != m_meno)
                {
                    zur.p_meno = m_meno;
                    changed = true;
                }
                // A width of 0, which a null width column loads as, means "not set": the row's
                // width is then left as it is and never overwritten with 0.
                if (m_sirka_stlpca != 0)
                {
                    if (zur.Isp_sirka_stlpcaNull() || zur.p_sirka_stlpca != m_sirka_stlpca)
                    {
                        zur.p_sirka_stlpca = m_sirka_stlpca;
                        changed = true;
                    }
                }
            }
            return changed;
        }

        public int ZnamkyUdalostID { get { return m_ZnamkyUdalostID; } }
        public int PredmetID { get { return m_PredmetID; } }
        public int UcitelID { get { return m_UcitelID; } }
        public int TriedaID { get { return m_TriedaID; } }
        public string Meno { get { return m_meno; } set { m_meno = value; } }
        public double Vaha { get { return m_vaha; } set { m_vaha = value; } }
        public int TypUdalosti { get { return m_typ_udalosti; } set { m_typ_udalosti = value; } }
        public int SirkaStlpca { get { return m_sirka_stlpca; } set { m_sirka_stlpca = value; } }
        public bool NajskorPriemer { get { return m_najskor_priemer; } }
        public string Mesiac { get { return m_mesiac; } }
        public string Farba { get { return m_farba; } }
        public void Delete() { m_deleted = true; }
	}

	/// <summary>
	/// Binds one grid text column to an optional grade event plus read-only, summary and web flags;
	/// every event property delegates to the event or returns a fixed fallback.
	/// </summary>
	public class ZnamkyDataGridStlpecUdalost
    {
        private bool m_readOnly;
        private bool m_sumarny;
        private bool m_zwebu;
        private ZnamkyUdalost m_znamkyUdalost;
        private System.Windows.Forms.DataGridTextBoxColumn m_dgtbc;
        private string m_index;

        public ZnamkyDataGridStlpecUdalost(string index, 
            MainDataSet.ZnamkyUdalostRow zur,
            bool read_only,
            bool sumarny,
            bool zWebu)
        {
            m_index = index;
            // The column is read-only when either flag is set: read_only false with zWebu true
            // still gives true.
            m_readOnly = read_only?true:zWebu;
            m_sumarny = sumarny;
            m_zwebu = zWebu;
            // Without a row no event is built, so all getters below return their fallbacks and all
            // setters discard the value.
            if (zur != null)
            {
                m_znamkyUdalost = new ZnamkyUdalost(zur);
            }
        }

		public System.Windows.Forms.DataGridTextBoxColumn DataGridColumn
		{
			get
			{
				return m_dgtbc;
			}
			set
			{
				m_dgtbc = value;
			}
		}
        public string Index { get { return m_index; } }
        public bool ReadOnly { get { return m_readOnly; } }
        public bool Sumarny { get { return m_sumarny; } }
        public bool ZWebu { get { return m_zwebu; } }

        /// <summary>
        /// True when any column has a loaded event with a non-zero ID and is not a summary column;
        /// a null or empty list gives false. Columns without an event report ID 0, so they never
        /// count.
        /// </summary>
        public static bool ExistujeUdalostSingleColumn(List<ZnamkyDataGridStlpecUdalost> udalosti)
        {
            if (udalosti == null) return false;
            foreach (ZnamkyDataGridStlpecUdalost zdsu in udalosti)
            {
                if (zdsu.ZnamkyUdalostID != 0 && !zdsu.Sumarny)
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Same search as above but summary columns count too; true as soon as one column has a
        /// non-zero event ID.
        /// </summary>
        public static bool ExistujeUdalostZaradena(List<ZnamkyDataGridStlpecUdalost> udalosti)
        {
            if (udalosti == null) return false;
            foreach (ZnamkyDataGridStlpecUdalost zdsu in udalosti)
            {
                if (zdsu.ZnamkyUdalostID != 0)
                {
                    return true;
                }
            }
            return false;
        }
        public string Meno
        {
            get
            {
                if (m_znamkyUdalost != null)
                {
                    return m_znamkyUdalost.Meno;
                }
                return "";
            }
            set
            {
                if (m_znamkyUdalost != null)
                {
                    // Null is stored as "" and other names are trimmed, the same way the event
                    // constructor trims the name it reads.
                    m_znamkyUdalost.Meno = (value == null) ? "" : value.Trim();
                }
            }
        }
        public double Vaha
        {
            get
            {
                if (m_znamkyUdalost != null)
                {
                    return m_znamkyUdalost.Vaha;
                }
                return 20;
            }
            set
            {
                if (m_znamkyUdalost != null)
                {
                    m_znamkyUdalost.Vaha = value;
                }
            }
        }
        public int TypUdalosti
        {
            get
            {
                if (m_znamkyUdalost != null)
                {
                    return m_znamkyUdalost.TypUdalosti;
                }
                // The fallback 1 applies only without an event; a loaded event whose type column
                // was null reports 0.
                return 1;
            }
            set
            {
                if (m_znamkyUdalost != null)
                {
                    m_znamkyUdalost.TypUdalosti = value;
                }
            }
        }
        public int SirkaStlpca
        {
            get
            {
                if (m_znamkyUdalost != null)
                {
                    return m_znamkyUdalost.SirkaStlpca;
                }
                // The fallback 100 applies only without an event; a loaded event whose width
                // column was null reports 0.
                return 100;
            }
            set
            {
                if (m_znamkyUdalost != null)
                {
                    m_znamkyUdalost.SirkaStlpca = value;
                }
            }
        }
        public bool NajskorPriemer
        {
            get
            {
                if (m_znamkyUdalost != null)
                {
                    return m_znamkyUdalost.NajskorPriemer;
                }
                return false;
            }
        }
        public int PredmetID { 
            get 
            {
                if (m_znamkyUdalost != null)
                {
                    return m_znamkyUdalost.PredmetID;
                }
                return 0;
            } 
        }
        public int UcitelID
        {
            get
            {
                if (m_znamkyUdalost != null)
                {
                    return m_znamkyUdalost.UcitelID;
                }
                return 0;
            }
        }
        public int TriedaID
        {
            get
            {
                if (m_znamkyUdalost != null)
                {
                    return m_znamkyUdalost.TriedaID;
                }
                return 0;
            }
        }
        public int ZnamkyUdalostID
        {
            get
            {
                if (m_znamkyUdalost != null)
                {
                    return m_znamkyUdalost.ZnamkyUdalostID;
                }
                return 0;
            }
        }
        public string Mesiac
        {
            get
            {
                if (m_znamkyUdalost != null)
                {
                    return m_znamkyUdalost.Mesiac;
                }
                // Null here marks a column without an event, while a loaded event with a null
                // month column gives "".
                return null;
            }
        }
        public string Farba
        {
            get
            {
                if (m_znamkyUdalost != null)
                {
                    return m_znamkyUdalost.Farba;
                }
                return null;
            }
        }

        /// <summary>
        /// Returns false without an event, so callers cannot tell "no event" from "nothing
        /// changed".
        /// </summary>
        public bool SaveToZnamkyUdalostRow(MainDataSet.ZnamkyUdalostRow zur)
        {
            if (m_znamkyUdalost == null) return false;
            return m_znamkyUdalost.SaveToZnamkyUdalostRow(zur); 
        }

        public void Delete()
        {
            if (m_znamkyUdalost != null)
            {
                m_znamkyUdalost.Delete();
            }
        }

	}

    /// <summary>
    /// Gives access to one report row's subjects and grades by subject type and position. The
    /// numbered row columns hold low positions, and three position-keyed hashtables of
    /// VysvedcenieItem hold the rest. The hashtables stay null until first used, and m_pr is the
    /// "VysvedcenieExtra" property row that stores them, or null.
    /// </summary>
    public class VysvedcenieFullRow
    {
        MainForm m_Form;
        MainDataSet.VysvedcenieRow m_vr;
        MainDataSet.StudentPropertyRow m_pr;
        System.Collections.Hashtable m_povinneItems;
        System.Collections.Hashtable m_volitelneItems;
        System.Collections.Hashtable m_nepovinneItems;

        /// <summary>
        /// The property row is looked up by copy, property name, student and year; a null report
        /// row leaves m_pr null.
        /// </summary>
        public VysvedcenieFullRow(
            MainForm aForm,
            MainDataSet.VysvedcenieRow vr)
        {
            m_Form = aForm;
            m_vr = vr;
            if (vr != null)
            {
                m_pr = m_Form.GetDataSet().StudentProperty.FindByKopiaPropertyStudentIDYearID(
                    vr.Kopia, "VysvedcenieExtra", vr.StudentID, vr.YearID);
            }
        }

        /// <summary>
        /// Loads the hashtables once from the property row's data, or from an empty string when
        /// there is no row. m_povinneItems alone serves as the loaded marker, which works because
        /// every place that creates the tables creates all three.
        /// </summary>
        void InitExtraItems()
        {
            if (ExtraItemsInitialized()) return;
            LoadStringExtraItems(m_pr == null ? "" : m_pr["data"].ToString());
        }
        bool ExtraItemsInitialized()
        {
            return m_povinneItems != null;
        }
        /// <summary>
        /// Rebuilds all three tables from text and discards unsaved ones. Records look like
        /// "type;position;PredmetID;grade1;grade2", and empty fields become DBNull. For example
        /// "T;30;12;2;" with T the numeric type gives position 30, subject 12, first grade "2" and
        /// second grade DBNull. Records with fewer than five fields, an unknown type or a position
        /// of 0 or less are skipped. A later record with the same type and position replaces an
        /// earlier one. Non-numeric numbers make int.Parse throw.
        /// </summary>
        public bool LoadStringExtraItems(string s)
        {
            m_povinneItems = new System.Collections.Hashtable();
            m_volitelneItems = new System.Collections.Hashtable();
            m_nepovinneItems = new System.Collections.Hashtable();
            // Splits records on the "{;}" separator that SaveStringExtraItems writes between
            // records.
            string[] ss = MainTools.Tools.Split(s, "{;}");
            foreach (var s1 in ss)
            {
                string[] lst = s1.Split(';');
                if (lst.Length < 5) continue;
                int typ = int.Parse(lst[0]);
                // The tables must be created before this call: the lookup calls InitExtraItems,
                // which sees m_povinneItems already set and does not load again.
                System.Collections.Hashtable lst_vi = GetHashtableVysvedcenieItems((xTrPr.PredmetTyp)typ);
                if (lst_vi == null) continue;
                int poradie = int.Parse(lst[1]);
                if (poradie <= 0) continue;
                VysvedcenieItem vi = new VysvedcenieItem();
                vi.typ = (xTrPr.PredmetTyp)typ;
                vi.poradie = poradie;
                if (lst[2] == "")
                {
                    vi.PredmetID = DBNull.Value;
                }
                else
                {
                    vi.PredmetID = int.Parse(lst[2]);
                }
                if (lst[3] == "")
                {
                    vi.znamka1 = DBNull.Value;
                }
                else
                {
                    vi.znamka1 = lst[3];
                }
                if (lst[4] == "")
                {
                    vi.znamka2 = DBNull.Value;
                }
                else
                {
                    vi.znamka2 = lst[4];
                }
                lst_vi[poradie] = vi;
            }
            return true;
        }
        /// <summary>
        /// Writes the three tables back as the record text that LoadStringExtraItems reads, in the
        /// order compulsory, then optional, then non-compulsory. Hashtable key order is not fixed,
        /// but loading keys each record by position, so order within a type does not matter. Empty
        /// items (Nic) are skipped. Always returns true.
        /// </summary>
        public bool SaveStringExtraItems()
        {
            InitExtraItems();
            StringBuilder lst = new StringBuilder();
            object[,] zoz_items = new object[,] {
                {xTrPr.PredmetTyp.TypPovinny, m_povinneItems},
                {xTrPr.PredmetTyp.TypVolitelny, m_volitelneItems},
                {xTrPr.PredmetTyp.TypNepovinny, m_nepovinneItems}
            };
            for (int i = 0; i < zoz_items.GetLength(0); i++)
            {
                xTrPr.PredmetTyp typ = (xTrPr.PredmetTyp)zoz_items[i, 0];
                System.Collections.Hashtable hashtableItems = (System.Collections.Hashtable)zoz_items[i, 1];
                foreach (int poradie in hashtableItems.Keys)
                {
                    VysvedcenieItem vi = (VysvedcenieItem)hashtableItems[poradie];
                    if (vi.Nic) continue;
                    if (lst.Length > 0) lst.Append("{;}");
                    lst.Append((int)typ);
                    lst.Append(";");
                    lst.Append(poradie);
                    lst.Append(";");
                    // DBNull gives an empty field here, which loading turns back into DBNull, so
                    // missing values survive a round trip.
                    lst.Append(vi.PredmetID == null?"":vi.PredmetID.ToString());
                    lst.Append(";");
                    lst.Append(vi.znamka1 == null ? "" : vi.znamka1.ToString());
                    lst.Append(";");
                    lst.Append(vi.znamka2 == null ? "" : vi.znamka2.ToString());
                }
            }
            string s = lst.ToString();
            // With no records left the property row is deleted rather than left holding empty
            // data.
            if (s.Length == 0)
            {
                if (m_pr != null)
                {
                    m_pr.Delete();
                    // Cleared so that a later save with data creates a new property row instead of
                    // using the deleted one.
                    m_pr = null;
                }
            }
            else
            {
                if (m_pr == null)
                {
                    // A missing property row is created from the report row's student, copy and
                    // year, so this path needs m_vr to be set.
                    m_pr = m_Form.GetDataSet().StudentProperty.NewStudentPropertyRow();
                    m_pr.StudentID = m_vr.StudentID;
                    m_pr.Kopia = m_vr.Kopia;
                    m_pr.Property = "VysvedcenieExtra";
                    m_pr.YearID = m_vr.YearID;
                    m_Form.GetDataSet().StudentProperty.AddStudentPropertyRow(m_pr);
                }
                m_pr.data = s;
            }
            return true;
        }
        /// <summary>
        /// Empties every fixed subject and grade column. The counts 24, 4 and 6 match
        /// GetVysvedcenieRowMaxPoradie. Clear also replaces the tables with empty ones, which marks
        /// them as loaded, so the stored text is not read again and the next SaveStringExtraItems
        /// deletes the property row.
        /// </summary>
        public void Clear()
        {
            for (int i = 1; i <= 24; i++)
            {
                m_vr["PredmetID" + i] = DBNull.Value;
                m_vr["p_Znamka" + i + "_1"] = DBNull.Value;
                m_vr["p_Znamka" + i + "_2"] = DBNull.Value;
            }
            for (int i = 1; i <= 4; i++)
            {
                m_vr["VolitID" + i] = DBNull.Value;
                m_vr["p_VZnamka" + i + "_1"] = DBNull.Value;
                m_vr["p_VZnamka" + i + "_2"] = DBNull.Value;
            }
            for (int i = 1; i <= 6; i++)
            {
                m_vr["PVolitID" + i] = DBNull.Value;
                m_vr["p_PVZnamka" + i + "_1"] = DBNull.Value;
                m_vr["p_PVZnamka" + i + "_2"] = DBNull.Value;
            }
            m_povinneItems = new System.Collections.Hashtable();
            m_nepovinneItems = new System.Collections.Hashtable();
            m_volitelneItems = new System.Collections.Hashtable();
        }

        /// <summary>
        /// Returns null for any other type, including the undefined one; callers treat that as "no
        /// storage".
        /// </summary>
        System.Collections.Hashtable GetHashtableVysvedcenieItems(xTrPr.PredmetTyp typ)
        {
            InitExtraItems();
            switch (typ)
            {
                case xTrPr.PredmetTyp.TypPovinny: return m_povinneItems;
                case xTrPr.PredmetTyp.TypVolitelny: return m_volitelneItems;
                case xTrPr.PredmetTyp.TypNepovinny: return m_nepovinneItems;
            }
            return null;
        }
        VysvedcenieItem GetVysvedcenieItem(xTrPr.PredmetTyp typ, int poradie)
        {
            InitExtraItems();
            System.Collections.Hashtable hti = GetHashtableVysvedcenieItems(typ);
            if (hti == null) return null;
            if (hti.ContainsKey(poradie))
            {
                return (VysvedcenieItem)hti[poradie];
            }
            return null;
        }
        /// <summary>
        /// The optional type maps to the "PVolit" columns and the non-compulsory type to the
        /// "Volit" columns, with the counts given by GetVysvedcenieRowMaxPoradie below.
        /// </summary>
        public static string GetVysvedcenieRowPredmetIDOffset(xTrPr.PredmetTyp typ)
        {
            switch (typ)
            {
                case xTrPr.PredmetTyp.TypPovinny: return "PredmetID";
                case xTrPr.PredmetTyp.TypVolitelny: return "PVolitID";
                case xTrPr.PredmetTyp.TypNepovinny: return "VolitID";
            }
            return null;
        }
        /// <summary>
        /// A full grade column name is prefix, position, "_" and half-year, so optional position 3
        /// in half-year 2 is "p_PVZnamka3_2".
        /// </summary>
        public static string GetVysvedcenieRowZnamkaOffset(xTrPr.PredmetTyp typ)
        {
            switch (typ)
            {
                case xTrPr.PredmetTyp.TypPovinny: return "p_Znamka";
                case xTrPr.PredmetTyp.TypVolitelny: return "p_PVZnamka";
                case xTrPr.PredmetTyp.TypNepovinny: return "p_VZnamka";
            }
            return null;
        }
        /// <summary>
        /// Positions up to this count use row columns and higher ones use the hashtables; 0 means
        /// the type has no storage.
        /// </summary>
        public static int GetVysvedcenieRowMaxPoradie(xTrPr.PredmetTyp typ)
        {
            switch (typ)
            {
                case xTrPr.PredmetTyp.TypPovinny: return 24;
                case xTrPr.PredmetTyp.TypVolitelny: return 6;
                case xTrPr.PredmetTyp.TypNepovinny: return 4;
            }
            return 0;
        }
        #region public Predmet methods

        /// <summary>
        /// Upper bound that FindPredmetIndex searches. For the non-compulsory type it equals the
        /// row count of 4, so that search never reaches its hashtable.
        /// </summary>
        public static int GetVysvedceniePropertyMaxPoradie(xTrPr.PredmetTyp typ)
        {
            switch (typ)
            {
                case xTrPr.PredmetTyp.TypPovinny: return 50;
                case xTrPr.PredmetTyp.TypVolitelny: return 16;
                case xTrPr.PredmetTyp.TypNepovinny: return 4;
            }
            return 0;
        }
        /// <summary>
        /// Returns null for a bad position or type. A position within the row count is read from
        /// the column when a report row exists. Otherwise the value comes from the hashtable item,
        /// or DBNull when there is none. For example, compulsory position 30 is above 24 and is
        /// read from the table.
        /// </summary>
        public object GetPredmetID(xTrPr.PredmetTyp typ, int poradie)
        {
            if (poradie <= 0) return null;
            if (typ == xTrPr.PredmetTyp.TypNedefinovany) return null;
            int maxPoradie = GetVysvedcenieRowMaxPoradie(typ);
            if (maxPoradie == 0) return null;
            if (poradie <= maxPoradie && m_vr != null)
            {
                string offset = GetVysvedcenieRowPredmetIDOffset(typ);
                return m_vr[offset + poradie];
            }
            VysvedcenieItem vi = GetVysvedcenieItem(typ, poradie);
            if (vi == null) return DBNull.Value;
            return vi.PredmetID;
        }
        /// <summary>
        /// The half-year must be 1 or 2, or the result is null. Unlike GetPredmetID, a row-range
        /// position is read from m_vr without checking it for null.
        /// </summary>
        public object GetZnamka(
            xTrPr.PredmetTyp typ, int poradie, int polrok)
        {
            if (polrok != 1 && polrok != 2) return null;
            if (poradie <= 0) return null;
            if (typ == xTrPr.PredmetTyp.TypNedefinovany) return null;
            int maxPoradie = GetVysvedcenieRowMaxPoradie(typ);
            if (maxPoradie == 0) return null;
            if (poradie <= maxPoradie)
            {
                string offset = GetVysvedcenieRowZnamkaOffset(typ);
                return m_vr[offset + poradie + "_" + polrok];
            }
            VysvedcenieItem vi = GetVysvedcenieItem(typ, poradie);
            if (vi == null) return DBNull.Value;
            if (polrok == 1)
            {
                if (vi.znamka1 == null) return DBNull.Value;
                return vi.znamka1;
            }
            else
            {
                if (vi.znamka2 == null) return DBNull.Value;
                return vi.znamka2;
            }
        }
        /// <summary>
        /// A position above the row count creates a table item on demand. That change reaches the
        /// dataset only after SaveStringExtraItems.
        /// </summary>
        public bool SetPredmetID(xTrPr.PredmetTyp typ, int poradie, object PredmetID)
        {
            if (poradie <= 0) return false;
            if (typ == xTrPr.PredmetTyp.TypNedefinovany) return false;
            int maxPoradie = GetVysvedcenieRowMaxPoradie(typ);
            if (maxPoradie == 0) return false;
            if (poradie <= maxPoradie)
            {
                string offset = GetVysvedcenieRowPredmetIDOffset(typ);
                 m_vr[offset + poradie] = PredmetID;
            }
            else
            {
                VysvedcenieItem vi = GetVysvedcenieItem(typ, poradie);
                if (vi == null)
                {
                    vi = new VysvedcenieItem();
                    vi.typ = typ;
                    vi.poradie = poradie;
                    System.Collections.Hashtable hti = GetHashtableVysvedcenieItems(typ);
                    hti[poradie] = vi;
                }
                vi.PredmetID = PredmetID;
            }
            return true;
        }
        public bool SetZnamka(
            xTrPr.PredmetTyp typ, int poradie, int polrok, object znamka)
        {
            if (polrok != 1 && polrok != 2) return false;
            if (poradie <= 0) return false;
            if (typ == xTrPr.PredmetTyp.TypNedefinovany) return false;
            int maxPoradie = GetVysvedcenieRowMaxPoradie(typ);
            if (maxPoradie == 0) return false;
            // Only the first character is kept, so "12" is stored as "1". DBNull converts to ""
            // and passes through unchanged.
            if (znamka.ToString().Length > 1)
            {
                znamka = znamka.ToString().Substring(0, 1);
            }
            if (poradie <= maxPoradie)
            {
                string offset = GetVysvedcenieRowZnamkaOffset(typ);
                m_vr[offset + poradie + "_" + polrok] = znamka;
            }
            else
            {
                VysvedcenieItem vi = GetVysvedcenieItem(typ, poradie);
                if (vi == null)
                {
                    vi = new VysvedcenieItem();
                    vi.typ = typ;
                    vi.poradie = poradie;
                    System.Collections.Hashtable hti = GetHashtableVysvedcenieItems(typ);
                    hti[poradie] = vi;
                }
                if (polrok == 1)
                {
                    vi.znamka1 = znamka;
                }
                else
                {
                    vi.znamka2 = znamka;
                }
            }
            return true;
        }
        /// <summary>
        /// Real columns of the report row win. Other names are parsed as virtual columns, so
        /// "p_Znamka30_1" becomes compulsory position 30, half-year 1, read from the table. A
        /// suffix that is not a number makes int.Parse throw. Names matching no prefix give null.
        /// </summary>
        public object GetProp(string prop)
        {
            if (m_vr.Table.Columns.Contains(prop))
            {
                return m_vr[prop];
            }
            if (prop.StartsWith("PredmetID"))
            {
                return GetPredmetID(xTrPr.PredmetTyp.TypPovinny, int.Parse(prop.Substring("PredmetID".Length)));
            }
            if (prop.StartsWith("PVolitID"))
            {
                return GetPredmetID(xTrPr.PredmetTyp.TypVolitelny,  int.Parse(prop.Substring("PVolitID".Length)));
            }
            if (prop.StartsWith("VolitID"))
            {
                return GetPredmetID(xTrPr.PredmetTyp.TypNepovinny, int.Parse(prop.Substring("VolitID".Length)));
            }
            // "p_Znamka" cannot match "p_PVZnamka" or "p_VZnamka", and "PVolitID" is tested before
            // "VolitID", so each prefix reaches only its own branch.
            if (prop.StartsWith("p_Znamka"))
            {
                string[] lst = prop.Substring("p_Znamka".Length).Split('_');
                int poradie = int.Parse(lst[0]);
                int polrok = int.Parse(lst[1]);
                return GetZnamka(xTrPr.PredmetTyp.TypPovinny, poradie, polrok);
            }
            if (prop.StartsWith("p_PVZnamka"))
            {
                string[] lst = prop.Substring("p_PVZnamka".Length).Split('_');
                int poradie = int.Parse(lst[0]);
                int polrok = int.Parse(lst[1]);
                return GetZnamka(xTrPr.PredmetTyp.TypVolitelny, poradie, polrok);
            }
            if (prop.StartsWith("p_VZnamka"))
            {
                string[] lst = prop.Substring("p_VZnamka".Length).Split('_');
                int poradie = int.Parse(lst[0]);
                int polrok = int.Parse(lst[1]);
                return GetZnamka(xTrPr.PredmetTyp.TypNepovinny, poradie, polrok);
            }
            return null;
        }
        #endregion
        #region public Predmet find methods
        /// <summary>
        /// The undefined type searches only compulsory subjects. Otherwise positions 1 up to the
        /// property maximum are tried in order, and the first whose value is a boxed int equal to
        /// the ID wins. DBNull and null never match, and -1 means not found.
        /// </summary>
        public int FindPredmetIndex(int PredmetID, xTrPr.PredmetTyp typ)
        {
            if (typ == xTrPr.PredmetTyp.TypNedefinovany)
            {
                int idx =  FindPredmetIndex(PredmetID, xTrPr.PredmetTyp.TypPovinny);
                return idx;
            }
            int maxPoradie = GetVysvedceniePropertyMaxPoradie(typ);
            for (int i = 1; i <= maxPoradie; i++)
            {
                object obj = GetPredmetID(typ, i);
                if (obj != null && obj is int && (int)obj == PredmetID)
                {
                    return i;
                }
            }
            return -1;
        }
        #endregion
    }
    /// <summary>
    /// One subject entry above the row column range, keyed in its type's table by poradie.
    /// </summary>
    public class VysvedcenieItem
    {
        public object PredmetID;
        public object znamka1;
        public object znamka2;
        public int poradie;
        public xTrPr.PredmetTyp typ;
        public bool skolskyVzdelavaciProgram;
        /// <summary>
        /// Empty items are left out of the saved text. An item built by SetZnamka starts with a
        /// null PredmetID rather than DBNull, so it is not empty, and it is saved with an empty
        /// subject field that loads back as DBNull.
        /// </summary>
        public bool Nic
        {
            get
            {
                return PredmetID == DBNull.Value && 
                    (znamka1 == null || znamka1.ToString() == "")  &&
                    (znamka2 == null || znamka2.ToString() == "");
                
            }
        }
    }
}
