/*
 * Builds one class-and-subject cell for the current year and writes its teacher rights back. Init
 * counts the class's students and those taking the subject, reads the subject's type from the
 * class's p_Predmety string, and fills m_polickoUcitel with the teachers returned by
 * UciteliaCoMajuPravoNaZnamky. Callers may change that public list before calling Save. Save
 * reconciles the Rights table against the list: it ensures RightTypeID 7 rows for listed teachers
 * and deletes them for others, and it sets flag 1 on matching type 4 and type 6 rows of unlisted
 * teachers. If anything changed, Save writes the table, refills it and refreshes the cell.
 */
using System.Collections;



namespace agenda2
{
	public class ZTPUpolicko
	{
        public MainForm		m_Form;

        private int			m_TriedaID;
        private int			m_PredmetID;

        private int			m_pocetZiakovTriedy;
        private int			m_pocetZiakovPredmetu;
        
        /// <summary>
        /// Cache for TypyPredmetovVTriede; null until that property is first read, and never
        /// cleared afterwards.
        /// </summary>
        private xTrPr.PredmetTyp[]	m_TypyPredmetov = null;
        /// <summary>
        /// Stays TypNedefinovany when PredmetID is not positive or when Init skips the class
        /// lookup.
        /// </summary>
        private xTrPr.PredmetTyp	m_TriedaPredmetDefaultTyp = xTrPr.PredmetTyp.TypNedefinovany;// tyt je ulozeny typ Triedu.Predmetu [TypID]


        /// <summary>
        /// Holds ZTPUpolickoUcitel items; MaUcitela and Save treat it as the full set of teachers
        /// that should hold type 7 rights for this cell.
        /// </summary>
        public ArrayList		m_polickoUcitel = new ArrayList();

        /// <summary>
        /// Runs all three lookups in Init.
        /// </summary>
        public ZTPUpolicko(MainForm aForm, int TriedaID, int PredmetID)
        {
            m_Form = aForm;
            m_TriedaID = TriedaID;
            m_PredmetID = PredmetID;
            Init(true, true, true);
        }

        public ZTPUpolicko(MainForm aForm, int TriedaID, int PredmetID, bool ajPocetZiakov, bool ajUcitelov, bool ajTriedaMaPredmet)
        {
            m_Form = aForm;
            m_TriedaID = TriedaID;
            m_PredmetID = PredmetID;
            Init(ajPocetZiakov, ajUcitelov, ajTriedaMaPredmet);
        }

        /// <summary>
        /// The constructors set m_TriedaID and m_PredmetID before calling Init, because every query
        /// here reads them through the properties.
        /// </summary>
        private void Init(bool ajPocetZiakov, bool ajUcitelov, bool ajTriedaMaPredmet)
        {
            m_pocetZiakovTriedy = 0;
            m_pocetZiakovPredmetu = 0;
            if (ajPocetZiakov)
            {
                MainDataSet.StudentRow[] rowsZiak = (MainDataSet.StudentRow[])m_Form.GetDataSet().Student.Select("TriedaID=" + TriedaID);
                foreach (MainDataSet.StudentRow row in rowsZiak)
                {
                    int ZiakID = row.StudentID;
                    // A student for whom FiltrujOdidenehoZiaka returns true is left out of both
                    // counts.
                    if (m_Form.FiltrujOdidenehoZiaka(row, null, PrerusenieParameter.AKTUALNE))
                        continue;
                    if (m_PredmetID > 0)
                    {
                        MainDataSet.StudentPredmetRow rowSP = m_Form.GetDataSet().StudentPredmet.FindByPredmetIDStudentIDUcitelIDYearID(m_PredmetID, ZiakID, Const.STUDENT_PREDMET_NEMA, m_Form.m_CurrentYear);
                        // && binds tighter than ||, so a student counts when no
                        // STUDENT_PREDMET_NEMA row exists, or when that row has a non-null,
                        // nonzero p_uci_sa; a row with p_uci_sa null or 0 excludes the student.
                        if (rowSP == null || !rowSP.Isp_uci_saNull() && rowSP.p_uci_sa != 0)
                        {
                            m_pocetZiakovPredmetu++;
                        }
                    }
                    m_pocetZiakovTriedy++;
                }
            }
            // Returning here also skips the teacher lookup, so m_polickoUcitel stays empty for a
            // PredmetID of 0 or less even when ajUcitelov is true.
            if (m_PredmetID <= 0)
            {
                m_TriedaPredmetDefaultTyp = xTrPr.PredmetTyp.TypNedefinovany;
                return;
            }
            if (ajTriedaMaPredmet)
            {
                // FindByTriedaIDYearID returns null when no row matches, and the indexer on the
                // next lines would then throw.
                MainDataSet.TriedaRow rowTrieda = m_Form.GetDataSet().Trieda.FindByTriedaIDYearID(this.TriedaID, m_Form.m_CurrentYear);
                TriedaPredmet tp = new TriedaPredmet(m_Form);
                tp.InitFromString(rowTrieda["p_Predmety"].ToString());
                xTrPr.PredmetTyp TriedaPredmetTyp = tp.GetPredmetTyp(PredmetID);
                // PredmetID 1 is always TypPovinny, whatever the class string says.
                if (PredmetID == 1)// Triedny_ucitel
                    m_TriedaPredmetDefaultTyp = xTrPr.PredmetTyp.TypPovinny;
                else if (TriedaPredmetTyp != xTrPr.PredmetTyp.TypNedefinovany)
                    m_TriedaPredmetDefaultTyp = TriedaPredmetTyp;
                else
                    m_TriedaPredmetDefaultTyp = xTrPr.PredmetTyp.TypNedefinovany;
            }
            else
                m_TriedaPredmetDefaultTyp = xTrPr.PredmetTyp.TypNedefinovany;
            if (ajUcitelov)
            {
                MainDataSet.UcitelRow[] rowsU = ZiakTriedaPredmetUcitel.UciteliaCoMajuPravoNaZnamky(m_Form.GetDataSet(),
                    this.TriedaID, this.PredmetID, true, true, true, false, false);
                foreach (MainDataSet.UcitelRow rowU in rowsU)
                {
                    ZTPUpolickoUcitel zu = new ZTPUpolickoUcitel(this, rowU.UcitelID);
                    this.m_polickoUcitel.Add(zu);
                }
            }
        }

        public int TriedaID
        {
            get { return m_TriedaID; }
        }

        public int PredmetID
        {
            get { return m_PredmetID; }
        }

        public xTrPr.PredmetTyp DefaultPredmetTyp
        {
            get { return m_TriedaPredmetDefaultTyp; }
        }
        /// <summary>
        /// This is false whenever Init was told to skip the class lookup, even if the class does
        /// list the subject.
        /// </summary>
        public bool TriedaMaPredmet
        {
            get { return m_TriedaPredmetDefaultTyp != xTrPr.PredmetTyp.TypNedefinovany; }
        }

        public xTrPr.PredmetTyp[] TypyPredmetovVTriede
        {
            get
            {
                if (this.m_TypyPredmetov == null)
                {
                    MainDataSet.TriedaRow rowTrieda = m_Form.GetDataSet().Trieda.FindByTriedaIDYearID(this.TriedaID, m_Form.m_CurrentYear);
                    TriedaPredmet tp = new TriedaPredmet(m_Form);
                    tp.InitFromString(rowTrieda["p_Predmety"].ToString());
                    ArrayList tpList = new ArrayList();
                    // Every entry whose PredmetID matches is collected, so the array can hold
                    // several types or none at all.
                    for (int j = 0; j < tp.GetCount(); j++)
                    {
                        if (tp.Get(j).PredmetID == this.PredmetID)
                            tpList.Add(tp.Get(j).TypID);
                    }
                    this.m_TypyPredmetov = new xTrPr.PredmetTyp[tpList.Count];
                    for (int j = 0; j < tpList.Count; j++)
                    {
                        this.m_TypyPredmetov[j] = (xTrPr.PredmetTyp)tpList[j];
                    }                    
                }

                return this.m_TypyPredmetov;
            }
        }

        public int PocetZiakovTriedy
        {
            get { return m_pocetZiakovTriedy; }        
        }

        public int PocetZiakovPredmetu
        {
            get { return m_pocetZiakovPredmetu; }
        }

        /// <summary>
        /// Throws ArgumentOutOfRangeException for an index outside the list.
        /// </summary>
        public ZTPUpolickoUcitel PolickoUcitel(int index)
        {
            return (ZTPUpolickoUcitel)m_polickoUcitel[index];
        }

        public bool MaUcitela(int UcitelID)
        {
            foreach (ZTPUpolickoUcitel zu in m_polickoUcitel)
            {
                if (zu.UcitelID == UcitelID)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// The method returns true only when type 4 or type 6 rows were changed; adding or deleting
        /// type 7 rows only sets zmena.
        /// </summary>
        public bool Save()
        {
            bool zmenaInychPrav = false;
            bool zmena = false;
            MainDataSet.RightsRow[] rowsR = null;
            foreach (ZTPUpolickoUcitel zu in m_polickoUcitel)
            {
                // Only the first matching row is checked or updated; any further duplicates are
                // left as they are.
                rowsR = (MainDataSet.RightsRow[])m_Form.GetDataSet().Rights.Select("UcitelID=" + zu.UcitelID + " AND TriedaID=" + TriedaID + " AND PredmetID=" + PredmetID + " AND RightTypeID=" + 7);
                if (rowsR == null || rowsR.Length == 0)
                {
                    MainDataSet.RightsRow rowR = m_Form.GetDataSet().Rights.NewRightsRow();
                    rowR.ID = m_Form.m_DataManag.GetNewID();
                    rowR.UcitelID = zu.UcitelID;
                    rowR.TriedaID = TriedaID;
                    rowR.PredmetID = PredmetID;
                    rowR.RightTypeID = 7;
                    rowR.p_read_edit_flag = 0;
                    // New rows also carry the deprecated string of PREDMET_TRIEDA_ZNAMKY, looked
                    // up through the right-type map.
                    rowR.p_RightType = ((UserRight)UserRights.GetRightTypeIDToUserRight()[UserRights.RightTypes.PREDMET_TRIEDA_ZNAMKY]).DeprecatedRightTypeString;
                    m_Form.GetDataSet().Rights.AddRightsRow(rowR);
                    zmena = true;
                }
                else if (rowsR[0].Isp_read_edit_flagNull() || !UserRights.IsWrite((UserRights.ReadEditFlag)rowsR[0].p_read_edit_flag))
                {
                    rowsR[0].p_read_edit_flag = 0;
                    zmena = true;
                }
            }

            // Rows added above are returned here too, but they belong to listed teachers, so none
            // of them is deleted.
            rowsR = (MainDataSet.RightsRow[])m_Form.GetDataSet().Rights.Select("TriedaID=" + TriedaID + " AND PredmetID=" + PredmetID + " AND RightTypeID=" + 7);
            if (rowsR != null && rowsR.Length > 0)
            {
                foreach (MainDataSet.RightsRow rowR in rowsR)
                {
                    if (!MaUcitela(rowR.UcitelID))
                    {
                        // Select uses current rows by default, so rows deleted here do not show up
                        // in later queries.
                        rowR.Delete();
                        zmena = true;
                    }
                }
            }

            // Type 4 rows are matched by class only, across every subject, and only while their
            // flag is 0 or null.
            rowsR = (MainDataSet.RightsRow[])m_Form.GetDataSet().Rights.Select("TriedaID=" + TriedaID + " AND RightTypeID=" + 4 + " AND (p_read_edit_flag=" + 0 + " or (p_read_edit_flag is null))");
            if (rowsR != null && rowsR.Length > 0)
            {
                foreach (MainDataSet.RightsRow rowR in rowsR)
                {
                    if (!MaUcitela(rowR.UcitelID))
                    {
                        rowR.p_read_edit_flag = 1;
                        zmena = true;
                        zmenaInychPrav = true;
                    }
                }
            }

            // Type 6 rows are matched by subject only, across every class, with the same flag
            // condition.
            rowsR = (MainDataSet.RightsRow[])m_Form.GetDataSet().Rights.Select("PredmetID=" + PredmetID + " AND RightTypeID=" + 6 + " AND (p_read_edit_flag=" + 0 + " or (p_read_edit_flag is null))");
            if (rowsR != null && rowsR.Length > 0)
            {
                foreach (MainDataSet.RightsRow rowR in rowsR)
                {
                    if (!MaUcitela(rowR.UcitelID))
                    {
                        rowR.p_read_edit_flag = 1;
                        zmena = true;
                        zmenaInychPrav = true;
                    }
                }
            }

            if (zmena)
            {
                // Pending changes are written before the table is refilled, and the cell is
                // refreshed only after the reload.
                m_Form.m_DataManag.Update("Rights");
                m_Form.m_DataManag.FillSimple("Rights");
                m_Form.m_ZiakTriedaPredmetUcitel.UpdatePolicko(this);
            }
            return zmenaInychPrav;
        }
	}
}
