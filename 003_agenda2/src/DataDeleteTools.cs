/*
 * Finds which records in the form's in-memory dataset still point at a given ID, and returns
 * either readable Slovak descriptions of them or a yes/no answer. Every lookup goes through the
 * MainForm held in m_Form, which supplies the dataset, the name formatting, the data manager and
 * the current school year. The Fill*RefTables methods load the extra tables that the matching
 * Get*References scans read, so rows that were never loaded are not seen. The predmet, platba and
 * kruzok scans stop at maxPocet entries and add a trailing "..." entry.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Data.OleDb;
using System.Collections;
using MainTools;

namespace agenda2
{
    /// <summary>
    /// Reference finder bound to one form; it has no state of its own beyond that form.
    /// </summary>
    public class DataDeleteTools
    {
        /// <summary>
        /// Source of the dataset, m_DataFormat, m_DataManag, m_CurrentYear and the database
        /// connection used by every method.
        /// </summary>
        private MainForm m_Form; 

        public DataDeleteTools(MainForm aForm)
        {
            m_Form = aForm;
        }



        #region Odbory

        /// <summary>
        /// Lists the classes, sorted by name, and then the students, sorted by surname and first
        /// name, whose OdborID equals the given ID. A class with no name is shown by its TriedaID
        /// instead.
        /// </summary>
        public ArrayList GetOdborReferences(int OdborID)
        {
            ArrayList refs = new ArrayList();

            // The ID is pasted into a DataTable filter expression, so it is compared as a number.
            MainDataSet.TriedaRow[] triedy = (MainDataSet.TriedaRow[])(m_Form.GetDataSet().Trieda.Select("OdborID=" + OdborID, "Meno"));
            if (triedy != null)
                if (triedy.Length > 0)
                    foreach (MainDataSet.TriedaRow tr in triedy)
                        if (tr.IsMenoNull())
                            refs.Add("Trieda ID=" + tr.TriedaID);
                        else
                            refs.Add("Trieda '" + tr.Meno + "'");

            // Each student is described through GetStudentNameFullPlusTrieda, so one entry is
            // added per matching student row.
            MainDataSet.StudentRow[] studenti = (MainDataSet.StudentRow[])(m_Form.GetDataSet().Student.Select("OdborID=" + OdborID, "p_priezvisko,p_meno"));

            if (studenti != null)
                if (studenti.Length > 0)
                    foreach (MainDataSet.StudentRow sr in studenti)
                        refs.Add(m_Form.m_DataFormat.GetStudentNameFullPlusTrieda(sr));

            return refs;
        }

        #endregion


        #region DovodyPrerusenia

        /// <summary>
        /// Lists students whose study interruptions use the given reason. Passing DateTime.MinValue
        /// as ibaAktivne checks every interruption interval; any other date checks only the
        /// interruption GetPravePrerusene returns for that date.
        /// </summary>
        public List<String> GetDovodPreruseniaReferences(int DovodPreruseniaID, DateTime ibaAktivne)
        {
            List<String> refs = new List<String>();

            foreach (MainDataSet.StudentRow sr in m_Form.GetDataSet().Student)
            {
                // The interruption intervals are built from the student's per-year extra row and
                // the global row, both found by the same StudentID and Kopia.
                MainDataSet.StudentExtraRow ser = m_Form.GetDataSet().StudentExtra.FindByStudentIDYearIDKopia(sr.StudentID, sr.YearID, sr.Kopia);
                MainDataSet.StudentGlobalRow sgr = m_Form.GetDataSet().StudentGlobal.FindByStudentIDKopia(sr.StudentID, sr.Kopia);
                AgendaIntervaly<AgendaIntervalPrerusenieStudia> prerusenia = AgendaIntervaly<AgendaIntervalPrerusenieStudia>.Init(ser, sgr);

                bool ok = false;

                // MinValue acts as the flag meaning "any interruption, whatever its date".
                if (ibaAktivne == DateTime.MinValue)
                    foreach (AgendaInterval<AgendaIntervalPrerusenieStudia> prer in prerusenia.GetIntervaly())
                    {
                        // The first matching interval is enough, so the loop breaks on it.
                        if (prer.Data.DovodPrerusenia == DovodPreruseniaID)
                        {
                            ok = true;
                            break;
                        }
                    }
                else
                {
                    // If no interruption is active on that date, the student is not listed.
                    AgendaInterval<AgendaIntervalPrerusenieStudia> aktivnePrer = prerusenia.GetPravePrerusene(ibaAktivne);
                    if (aktivnePrer != null)
                        if (aktivnePrer.Data.DovodPrerusenia == DovodPreruseniaID)
                            ok = true;
                }
                if (ok)
                    refs.Add(m_Form.m_DataFormat.GetStudentNameFullPlusTrieda(sr));
            }

            return refs;
        }

        #endregion

        #region Oddelenia

        /// <summary>
        /// Returns the names (p_meno) of subjects assigned to the given department. Subjects with a
        /// null OddelenieID are skipped before the comparison.
        /// </summary>
        public List<string> GetOddelenieReferences(int OddelenieID)
        {
            List<String> refs = new List<String>();

            foreach (MainDataSet.PredmetRow pr in m_Form.GetDataSet().Predmet)
            {
                if (!pr.IsOddelenieIDNull() && pr.OddelenieID == OddelenieID)
                    refs.Add(pr["p_meno"].ToString());
            }

            return refs;
        }

        #endregion


        #region KniznicaTypy

        /// <summary>
        /// Lists books of the given library type as "Kniha '&lt;p_nazov&gt;'".
        /// </summary>
        public ArrayList GetKniznicaTypReferences(int KniznicaTypID)
        {
            ArrayList knih = new ArrayList();

            MainDataSet.KniznicaRow[] knihy = (MainDataSet.KniznicaRow[])(m_Form.GetDataSet().Kniznica.Select("p_kniznica_typ=" + KniznicaTypID));
            if (knihy != null)
                if (knihy.Length > 0)
                    foreach (MainDataSet.KniznicaRow r in knihy)
                        knih.Add("Kniha '" + r["p_nazov"].ToString() + "'");

            return knih;
        }

        #endregion

        #region TematickeCelky

        /// <summary>
        /// Gives reasons why a thematic unit cannot simply be removed, rather than a list of
        /// referencing rows. It adds a message when the unit belongs to plan 0 or to a plan other
        /// than the form's current one. It also adds the number of sub-units when the unit has no
        /// derived parent row.
        /// </summary>
        public ArrayList GetTematickyCelokReferences(MainDataSet.TematickyCelokRow tcr)
        {
            ArrayList refs = new ArrayList();

            // The two messages exclude each other. Plan 0 takes precedence, so with the form on
            // plan 7, a unit with plan 0 gets the first message and a unit with plan 3 gets the
            // second.
            if (tcr.PlanVzdelavaciID == 0)
                refs.Add("Tematický celok je rámcový - štátom predpísaný.");

            else if (tcr.PlanVzdelavaciID != m_Form.PlanVzdelavaciID)
                refs.Add("Tematický celok je odvodený - je možné ho zmazať editovaním vzdelávacieho plánu ku ktorému patrí.");

            // Sub-units are counted only for a unit that GetOdvodenyParentRiadok finds no parent
            // for.
            if (TematickyCelok.GetOdvodenyParentRiadok(m_Form, tcr) == null)
            {
                MainDataSet.TematickyCelokRow[] pocet = TematickyCelok.GetSubRiadky(m_Form, tcr, tcr.PlanVzdelavaciID);
                // With three sub-rows the message ends in "Počet pod-celkov: 3".
                if (pocet != null && pocet.Length > 0)
                    refs.Add("Počet pod-celkov: " + pocet.Length);
            }

            return refs;
        }

        #endregion

        #region Cinnost_Ucitel

        /// <summary>
        /// Lists teachers linked to the given activity through Cinnost_ucitel. Teachers for which
        /// FiltrujUcitela returns true are left out.
        /// </summary>
        public ArrayList GetCinnostReferences(int CinnostID)
        {
            ArrayList refs = new ArrayList();
            MainDataSet.Cinnost_ucitelRow[] ucitelia = (MainDataSet.Cinnost_ucitelRow[])(m_Form.GetDataSet().Cinnost_ucitel.Select("CinnostID=" + CinnostID));

            if (ucitelia != null)
                if (ucitelia.Length > 0)
                    foreach (MainDataSet.Cinnost_ucitelRow r in ucitelia)
                    {
                        // If the teacher row is not found, only the raw UcitelID is shown.
                        MainDataSet.UcitelRow u = m_Form.GetDataSet().Ucitel.FindByUcitelID(r.UcitelID);
                        if (!m_Form.FiltrujUcitela(u))
                            if (u == null)
                                refs.Add("Učiteľ " + r.UcitelID);
                            else
                                refs.Add("Učiteľ '" + m_Form.m_DataFormat.GetUcitelNameTitulyFull(u) + "'");
                    }
            return refs;
        }

        #endregion

        #region Skupina_Student
        /// <summary>
        /// Lists the students in a group. A membership row whose student cannot be found for its
        /// StudentID and YearID is skipped silently.
        /// </summary>
        public List<string> GetSkupinaReferences(int SkupinaID)
        {
            List<String> refs = new List<String>();

            MainDataSet.SkupinaStudentRow[] studenti = (MainDataSet.SkupinaStudentRow[])(m_Form.GetDataSet().SkupinaStudent.Select("SkupinaID=" + SkupinaID));

            if (studenti != null)
                if (studenti.Length > 0)
                    foreach (MainDataSet.SkupinaStudentRow r in studenti)
                    {
                        MainDataSet.StudentRow sr = m_Form.m_DataManag.FindStudentFromIDs(r.StudentID, r.YearID);
                        if (sr != null)
                            refs.Add(m_Form.m_DataFormat.GetStudentNameFullZiak(sr));
                    }
            return refs;
        }
        #endregion



        #region UcitelReferences
        /// <summary>
        /// Lists the classes where the teacher is class teacher (UcitelID_triedy) and then the
        /// classes where they are deputy (UcitelID_zastupca), across all loaded years.
        /// </summary>
        public ArrayList GetUcitelReferences(int UcitelID)
        {
            ArrayList refs = new ArrayList();

            MainDataSet.TriedaRow[] triedy = (MainDataSet.TriedaRow[])(m_Form.GetDataSet().Trieda.Select("UcitelID_triedy=" + UcitelID));
            // A class from another year gets the year text from Tools.GetYearString appended, so
            // two classes with the same name in different years stay distinguishable.
            if (triedy != null)
                if (triedy.Length > 0)
                    foreach (MainDataSet.TriedaRow tr in triedy)
                        refs.Add("Triedny v triede " + tr["Meno"].ToString()
                                + (tr.YearID != m_Form.m_CurrentYear ? " " + Tools.GetYearString(tr.YearID) : ""));

            // Same scan as above, on the deputy column.
            triedy = (MainDataSet.TriedaRow[])(m_Form.GetDataSet().Trieda.Select("UcitelID_zastupca=" + UcitelID));
            if (triedy != null)
                if (triedy.Length > 0)
                    foreach (MainDataSet.TriedaRow tr in triedy)
                        refs.Add("Zástupca v triede " + tr["Meno"].ToString()
                            + (tr.YearID != m_Form.m_CurrentYear ? " " + Tools.GetYearString(tr.YearID) : ""));

            return refs;
        }
        #endregion


        #region Budovy

        /// <summary>
        /// True when at least one room (Ucebna) lies in the given building.
        /// </summary>
        public bool isBudovaReferenced(int BudovaID)
        {
            System.Data.DataRow[] miestnosti = m_Form.GetDataSet().Ucebna.Select("BudovaID=" + BudovaID);

            return (miestnosti != null && miestnosti.Length > 0);
        }

        #endregion

        /// <summary>
        /// True when at least one teacher row has this employee type.
        /// </summary>
        public bool isZamestnanecTypReferenced(int ZamestnanecTypID)
        {
            System.Data.DataRow[] ucitelia = m_Form.GetDataSet().Ucitel.Select("TypZamestnanca=" + ZamestnanecTypID);

            return (ucitelia != null && ucitelia.Length > 0);
        }

        /// <summary>
        /// True when at least one textbook stock row uses this textbook type.
        /// </summary>
        public bool isUcebnicaTypReferenced(int UcebnicaTypID)
        {
            System.Data.DataRow[] ucebnice = m_Form.GetDataSet().SkladUcebnic.Select("UcebnicaTyp=" + UcebnicaTypID);

            return (ucebnice != null && ucebnice.Length > 0);
        }

        /// <summary>
        /// True when another education plan names this one as its p_master_plan.
        /// </summary>
        public bool isPlanVzdelavaciReferenced(int PlanVzdelavaciID)
        {
            System.Data.DataRow[] ucebnice = m_Form.GetDataSet().PlanVzdelavaci.Select("p_master_plan=" + PlanVzdelavaciID);

            return (ucebnice != null && ucebnice.Length > 0);
        }

        #region Skolenia
        /// <summary>
        /// Lists the teachers who attended the training. A missing teacher row still adds a generic
        /// entry, so the count of entries equals the count of link rows.
        /// </summary>
        public ArrayList GetSkolenieReferences(int SkolenieID)
        {
            ArrayList refs = new ArrayList();
            MainDataSet.SkolenieUcitelRow[] ucitelia = (MainDataSet.SkolenieUcitelRow[])(m_Form.GetDataSet().SkolenieUcitel.Select("SkolenieID=" + SkolenieID));

            if (ucitelia != null)
                if (ucitelia.Length > 0)
                    foreach (MainDataSet.SkolenieUcitelRow r in ucitelia)
                    {
                        MainDataSet.UcitelRow u = m_Form.GetDataSet().Ucitel.FindByUcitelID(r.UcitelID);

                        if (u == null)
                            refs.Add("Školenie má niektorý učiteľ.");
                        else
                            refs.Add("Školenie/aktivitu má učiteľ " + m_Form.m_DataFormat.GetUcitelNameTitulyFull(u));
                    }
            return refs;
        }
        #endregion

        #region Primacie Skusky
        /// <summary>
        /// Lists the students with a non-null, non-zero p_Vysledok for these entrance exams.
        /// Applicants whose result is null or 0 do not count.
        /// </summary>
        public ArrayList GetPrimacieSkuskyReferences(int PrimacieSkuskyID)
        {
            ArrayList refs = new ArrayList();
            MainDataSet.PrimackyRow[] primacky = (MainDataSet.PrimackyRow[])(m_Form.GetDataSet().Primacky.Select("PrimacieSkuskyID=" + PrimacieSkuskyID));

            if (primacky != null)
                if (primacky.Length > 0)
                    foreach (MainDataSet.PrimackyRow r in primacky)
                        if (!r.Isp_VysledokNull() && r.p_Vysledok != 0)
                        {
                            // The student is looked up in the current year, not in a year stored
                            // on the exam row, and is skipped if not found there.
                            MainDataSet.StudentRow s = m_Form.m_DataManag.FindStudentFromIDs(r.StudentID, m_Form.m_CurrentYear);
                            if (s != null)
                                refs.Add(m_Form.m_DataFormat.GetStudentNameFullPlusTrieda(s));
                        }
            return refs;
        }
        #endregion

        #region Komisia
        /// <summary>
        /// Returns the trimmed Nazov of each commission that uses the given room.
        /// </summary>
        public ArrayList GetUcebnaReferences(int UcebnaID)
        {
            ArrayList refs = new ArrayList();
            MainDataSet.KomisiaRow[] zaznamy = (MainDataSet.KomisiaRow[])(m_Form.GetDataSet().Komisia.Select("UcebnaID=" + UcebnaID));

            if (zaznamy != null)
                if (zaznamy.Length > 0)
                    foreach (MainDataSet.KomisiaRow r in zaznamy)
                    {
                        refs.Add(r["Nazov"].ToString().Trim());
                    }
            return refs;
        }
        #endregion



        #region Predmety

        /// <summary>
        /// Loads the graduation, report-card, grade, all-year class and Včelička tables, all under
        /// one connection. The flag returned by SafeOpenConnection is handed back to
        /// SafeCloseConnection after the fills. GetPredmetReferences reads these tables, so it only
        /// sees what this loaded.
        /// </summary>
        public void FillPredmetRefTables()
        {
            bool closeConn = m_Form.m_DataManag.SafeOpenConnection();
            m_Form.m_DataManag.FillMaturita();
            m_Form.m_DataManag.FillVysvedcenie();
            m_Form.m_DataManag.FillZnamky();
            m_Form.m_DataManag.FillTriedaAllYears();
            m_Form.m_DataManag.FillVcelickaAllYears();
            m_Form.m_DataManag.SafeCloseConnection(closeConn);
        }

        /// <summary>
        /// Searches classes, report cards, graduation exams, grades and Včelička rows for the
        /// subject, in that order. When ibaMinimalneTentoRok is true, rows from years before the
        /// current one are ignored. Once refs reaches maxPocet, "..." is added and the list
        /// returned, so it can hold maxPocet+1 entries. For example, with maxPocet 3 a third hit
        /// returns three names plus "...".
        /// </summary>
        public ArrayList GetPredmetReferences(int PredmetID, bool ibaMinimalneTentoRok, int maxPocet)
        {
            ArrayList refs = new ArrayList();

            // v triede predmety 
            MainDataSet.TriedaRow[] triedy = (MainDataSet.TriedaRow[])(m_Form.GetDataSet().Trieda.Select(null, "YearID,Meno"));
            // Every class's p_Predmety string is parsed with TriedaPredmet and its entries are
            // compared by PredmetID.
            foreach (MainDataSet.TriedaRow tr in triedy)
            {
                if (!ibaMinimalneTentoRok || tr.YearID >= m_Form.m_CurrentYear)
                {
                    TriedaPredmet triedaPredmet = new TriedaPredmet(m_Form);
                    triedaPredmet.InitFromString(tr["p_Predmety"].ToString());
                    int count = triedaPredmet.GetCount();
                    for (int i = 0; i < count; i++)
                    {
                        xTrPr trpr = triedaPredmet.Get(i);
                        if (trpr.PredmetID == PredmetID)
                        {
                            String refer = "";
                            // An empty name falls back to the ID, just like a null one.
                            if (tr.IsMenoNull() || tr.Meno == "")
                                refer = "Trieda ID=" + tr.TriedaID;
                            else
                                refer = "Trieda '" + tr.Meno + "'";
                            if (tr.YearID != m_Form.m_CurrentYear)
                                refer += " (" + MainTools.Tools.GetYearString(tr.YearID) + ")";
                            refs.Add(refer);

                            if (refs.Count >= maxPocet) { refs.Add("..."); return refs; }
                            // One entry per class, even if the subject appears in it more than
                            // once.
                            break;
                        }
                    }
                }
            }

            // vo vysvedceniach
            foreach (MainDataSet.VysvedcenieRow r in m_Form.GetDataSet().Vysvedcenie)
            {
                if (!ibaMinimalneTentoRok || r.YearID >= m_Form.m_CurrentYear)
                {
                    bool nasiel = false;
                    // A report card holds the subject in one of 24 PredmetID columns, 6 PVolitID
                    // columns or 4 VolitID columns. The columns are scanned in that order until
                    // the first match. DBNull columns are skipped before the int cast.
                    for (int c = 1; c <= 24; c++)
                        if (r["PredmetID" + c] != System.DBNull.Value && (int)r["PredmetID" + c] == PredmetID)
                        { nasiel = true; break; }
                    if (!nasiel)
                        for (int c = 1; c <= 6; c++)
                            if (r["PVolitID" + c] != System.DBNull.Value && (int)r["PVolitID" + c] == PredmetID)
                            { nasiel = true; break; }
                    if (!nasiel)
                        for (int c = 1; c <= 4; c++)
                            if (r["VolitID" + c] != System.DBNull.Value && (int)r["VolitID" + c] == PredmetID)
                            { nasiel = true; break; }
                    if (nasiel)
                    {
                        // The student is found by StudentID, YearID and Kopia. If that fails or
                        // the surname is null, the entry shows the StudentID instead.
                        MainDataSet.StudentRow sr = m_Form.GetDataSet().Student.FindByStudentIDYearIDKopia(r.StudentID, r.YearID, r.Kopia);
                        String refer = "";
                        if (sr == null || sr.Isp_priezviskoNull())
                            refer = "Vysvečenie ID=" + r.StudentID;
                        else
                            refer = "Vysvedčenie '" + m_Form.m_DataFormat.GetStudentNameFullPlusTrieda(sr) + "'";
                        if (r.YearID != m_Form.m_CurrentYear)
                            refer += " (" + MainTools.Tools.GetYearString(r.YearID) + ")";

                        refs.Add(refer);
                        if (refs.Count >= maxPocet) { refs.Add("..."); return refs; }
                    }
                }
            }

            // v maturitach
            foreach (MainDataSet.MaturitaRow r in m_Form.GetDataSet().Maturita)
            {
                // A graduation row with no YearID always passes the year filter.
                if (!ibaMinimalneTentoRok || r.IsYearIDNull() || r.YearID >= m_Form.m_CurrentYear)
                    for (int i = 1; i <= 7; i++)
                    {
                        // Maps i to the column suffix. For i from 1 to 5 it gives p_maturita_p1 to
                        // p_maturita_p5, i=6 gives p_maturita_pd1 and i=7 gives p_maturita_pd2.
                        string maturitaCol = i <= 5 ? Convert.ToString(i) : "d" + (i - 5);
                        if (r["p_maturita_p" + maturitaCol] != DBNull.Value && (int)r["p_maturita_p" + maturitaCol] == PredmetID)
                        {
                            MainDataSet.StudentRow sr = m_Form.m_DataManag.FindStudentFromIDs(r.StudentID, m_Form.m_CurrentYear);
                            // A row is reported if the student exists in the current year or the
                            // row has a year; only rows with neither are dropped.
                            if (sr != null || !r.IsYearIDNull())
                            {
                                String refer = "";
                                if (sr == null || sr.Isp_priezviskoNull())
                                    refer = "Maturita ID=" + r.StudentID;
                                else
                                    refer = "Maturita '" + m_Form.m_DataFormat.GetStudentNameFullPlusTrieda(sr) + "'";
                                if (!r.IsYearIDNull() && r.YearID != m_Form.m_CurrentYear)
                                    refer += " (" + MainTools.Tools.GetYearString(r.YearID) + ")";
                                refs.Add(refer);

                                if (refs.Count >= maxPocet) { refs.Add("..."); return refs; }
                                // A graduation row is reported once, even if the subject fills
                                // several of its columns.
                                break;
                            }
                        }
                    }
            }

            // v znamkach
            foreach (DataRow ztr in m_Form.GetDataSet().Znamky.Select("PredmetID=" + PredmetID))
            {
                MainDataSet.ZnamkyRow r = (MainDataSet.ZnamkyRow)ztr;
                MainDataSet.StudentRow sr = m_Form.m_DataManag.FindStudentFromIDs(r.StudentID, r.YearID);
                String refer = "";
                if (sr == null || sr.Isp_priezviskoNull())
                    refer = "Známky ID=" + r.StudentID;
                else
                    refer = "Známky '" + m_Form.m_DataFormat.GetStudentNameFullPlusTrieda(sr) + "'";

                if (r.YearID != m_Form.m_CurrentYear)
                    refer += " (" + MainTools.Tools.GetYearString(r.YearID) + ")";
                refs.Add(refer);

                if (refs.Count >= maxPocet) { refs.Add("..."); return refs; }
            }

            // v vcelke
            foreach (DataRow vtr in m_Form.GetDataSet().Vcelicka.Select("PredmetID=" + PredmetID))
            {
                MainDataSet.VcelickaRow r = (MainDataSet.VcelickaRow)vtr;
                MainDataSet.StudentRow sr = m_Form.m_DataManag.FindStudentFromIDs(r.StudentID, r.YearID);
                String refer = "";
                if (sr == null || sr.Isp_priezviskoNull())
                    refer = "Vcelička ID=" + r.StudentID;
                else
                    refer = "Včelička '" + m_Form.m_DataFormat.GetStudentNameFullPlusTrieda(sr) + "'";

                if (r.YearID != m_Form.m_CurrentYear)
                    refer += " (" + MainTools.Tools.GetYearString(r.YearID) + ")";
                refs.Add(refer);

                if (refs.Count >= maxPocet) { refs.Add("..."); return refs; }
            }


            // ak je to v databaze, ale v cache to nieje
            if (refs.Count == 0)
            {
                // OleDb binds ? placeholders by position, so the parameters below must be added in
                // the same order as the placeholders.
                string sql = "Select count(*) FROM Znamky where PredmetID=?";
                if (ibaMinimalneTentoRok)
                    sql += " and YearID>=?";

                OleDbCommand cmd = new OleDbCommand(sql, m_Form.m_db.mainDBConnection);
                cmd.Parameters.AddWithValue("@PredmetID", PredmetID);
                if (ibaMinimalneTentoRok)
                    cmd.Parameters.AddWithValue("@YearID", m_Form.m_CurrentYear);
                bool closeConn = m_Form.m_DataManag.SafeOpenConnection();
                object val = cmd.ExecuteScalar();
                m_Form.m_DataManag.SafeCloseConnection(closeConn);
                if (val != null)
                    if ((int)val > 0)
                    {
                        // The database count gives one summary line, not names.
                        refs.Add("Niektorí žiaci majú zadané známky");
                        if (refs.Count >= maxPocet) { refs.Add("..."); return refs; }
                    }
            }

            return refs;
        }

        #endregion

        #region Platby

        /// <summary>
        /// Loads the classes and circle-student rows that GetPlatbaReferences scans, under one
        /// connection.
        /// </summary>
        public void FillPlatbaRefTables()
        {
            bool closeConn = m_Form.m_DataManag.SafeOpenConnection();
            m_Form.m_DataManag.FillTrieda();
            m_Form.m_DataManag.FillKruzkyStudenti();
            m_Form.m_DataManag.SafeCloseConnection(closeConn);
        }

        /// <summary>
        /// Lists current-year classes whose payment list contains the ID, then current-year
        /// students with a non-zero payment flag on a circle whose KruzokID equals the ID. It uses
        /// the same maxPocet and "..." cut-off as the subject search.
        /// </summary>
        public ArrayList GetPlatbaReferences(int PlatbaID, int maxPocet)
        {
            ArrayList refs = new ArrayList();

            // v triede platby
            MainDataSet.TriedaRow[] triedy = (MainDataSet.TriedaRow[])(m_Form.GetDataSet().Trieda.Select(null, "YearID,Meno"));    
            foreach (MainDataSet.TriedaRow tr in triedy)
            {
                if (tr.YearID == m_Form.m_CurrentYear)
                {
                    if (!tr.Isp_platbyNull())                    
                    {
                        // p_platby is a ';'-separated list of IDs compared as whole strings. For
                        // "3;12;5", ID 12 matches and ID 1 does not.
                        string[] sd = tr.p_platby.Split(';');
                        foreach (string p in sd)
                        {
                            if (PlatbaID.ToString() == p)
                            {
                                String refer = "";
                                if (tr.IsMenoNull() || tr.Meno == "")
                                    refer = "Trieda ID=" + tr.TriedaID;
                                else
                                    refer = "Trieda '" + tr.Meno + "'";
                                if (tr.YearID != m_Form.m_CurrentYear)
                                    refer += " (" + MainTools.Tools.GetYearString(tr.YearID) + ")";
                                refs.Add(refer);

                                if (refs.Count >= maxPocet) { refs.Add("..."); return refs; }
                                // One entry per class, even for repeated IDs in its list.
                                break;
                            }
                        }
                    }
                }
            }

            foreach (MainDataSet.KruzokStudentRow ksr in m_Form.GetDataSet().KruzokStudent)
            {
                if (ksr.YearID == m_Form.m_CurrentYear &&
                    ! ksr.Isp_platbaNull()  &&
                    ksr.p_platba != 0 &&
                    ksr.KruzokID == PlatbaID)
                {
                    MainDataSet.StudentRow sr = m_Form.m_DataManag.FindStudentFromIDs(ksr.StudentID, ksr.YearID);

                    String refer = m_Form.m_DataFormat.GetStudentNameFullPlusTrieda(sr);                    
                    refs.Add(refer);

                    if (refs.Count >= maxPocet) { refs.Add("..."); return refs; }                    
                }
            }

            return refs;
        }
        #endregion

        #region Kruzky

        /// <summary>
        /// Loads only the circle-student rows, which GetKruzokReferences scans.
        /// </summary>
        public void FillKruzokRefTables()
        {
            bool closeConn = m_Form.m_DataManag.SafeOpenConnection();            
            m_Form.m_DataManag.FillKruzkyStudenti();
            m_Form.m_DataManag.SafeCloseConnection(closeConn);
        }

        /// <summary>
        /// Lists current-year members of a circle, counting only those whose p_platba is null or 0.
        /// Paying members are left to GetPlatbaReferences. It uses the same maxPocet cut-off and
        /// "..." entry.
        /// </summary>
        public ArrayList GetKruzokReferences(int KruzokID, int maxPocet)
        {
            ArrayList refs = new ArrayList();
            foreach (MainDataSet.KruzokStudentRow ksr in m_Form.GetDataSet().KruzokStudent)
            {
                if (ksr.YearID == m_Form.m_CurrentYear)
                {
                    if (ksr.Isp_platbaNull() || ksr.p_platba == 0)  // ziaci co platia za kruzok sa neberu
                    {
                        if (ksr.KruzokID == KruzokID)
                        {
                            MainDataSet.StudentRow sr = m_Form.m_DataManag.FindStudentFromIDs(ksr.StudentID, ksr.YearID);

                            String refer = m_Form.m_DataFormat.GetStudentNameFullPlusTrieda(sr);
                            refs.Add(refer);

                            if (refs.Count >= maxPocet) { refs.Add("..."); return refs; }
                        }
                    }
                }
            }

            return refs;
        }

        #endregion






        /// <summary>
        /// Joins the entries with ", " and returns an empty string for an empty list. The foreach
        /// casts each element to string, so a non-string element throws InvalidCastException.
        /// </summary>
        public static string JoinRefs(ArrayList refs)
        {
            StringBuilder str = new StringBuilder();

            bool first = true;
            foreach (string rf in refs)
            {
                // The flag keeps the separator out of the front: ["A","B"] gives "A, B".
                if (first) first = false; else str.Append(", ");
                str.Append(rf);
            }
            return str.ToString();
        }
    }
}
