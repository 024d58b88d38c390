/*
 * Rebuilds the grades grid model from scratch on each call: a new DataSet with one table, tZnamky,
 * holding a row per shown student and a set of columns chosen at run time. Selection state
 * (m_SelectedTrieda, the period resolved to m_Pohlad, m_selectedPredmetID, m_SelectedOdbor)
 * decides which subject columns come from the TriedaPredmet list and which event columns come from
 * ZnamkyUdalost rows. Every created column is also recorded as a ZnamkyDataGridStlpecUdalost in
 * m_udalosti and keyed by column name in m_udalostiStlpce. The m_DataManag tables are refilled
 * before any lookup into the form's MainDataSet. Hashtables and flags set along the way are read
 * by AddCustomDataTableZnamkyStyle and UpdateAllPriemery, which therefore run last, after the rows
 * exist.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Windows.Forms;
using Janus.Windows.GridEX;
using MainDataSetTableAdapters;
using MainDataSetTableAdapters.QueriesTableAdapters;
using System.Text;

namespace agenda2
{
    public partial class ZnamkyDataGrid : ZnamkyKruzkyCommon
    {
        #region FillDataGrid
        /// <summary>
        /// Has two modes. With m_bPrint set, the caller supplies m_SelectedTrieda and
        /// SelectedObdobie and the grid is left unbound. Otherwise both come from the form and the
        /// table is bound to the grid. The method returns early without a table when there is no
        /// Trieda selection, no period, an unknown period, no matching Trieda or Skupina row, or no
        /// half-year for the period. Outside print mode those returns hide the grid; every path
        /// ends the wait cursor.
        /// </summary>
        public void FillDataGrid()
        {
            // Runs before any DataFormat.pref_ value is read below: the sync label switch, the
            // ordering and naming templates, the Vcelicky half-year date and the column-hiding
            // switch all depend on it.
            DataFormat.InitPreferencie(m_Form);

            MainTools.Tools.EvidujRunLog("FillDataGrid");
            // The whole build runs while holding the monitor of this instance, so a call from
            // another thread on the same object waits until the current fill ends. Monitor locks
            // are reentrant, so a nested call on the same thread is not blocked.
            lock (this)
            {
                // Marks the table as being rebuilt and clears the modified flag, because the table
                // is discarded and built again below.
                m_bFillInProgress = true;
                m_bModified = false;

                // Only the interactive grid is unbound here. In print mode the on-screen grid
                // keeps its current binding.
                if (!m_bPrint)
                {
                    m_Form.GetDataGridZnamky().DataBindings.Clear();
                }
                m_Form.BeginWaitCursor();

                // A new DataSet replaces m_DSZnamky on every call, so no rows, columns or changes
                // from an earlier fill carry over.
                m_DSZnamky = new DataSet("DSZnamky");
                DataTable tbl = new DataTable("tZnamky");
                DataColumn col;
                // StudentID identifies each row; marker rows carry negative values (-4, -3, -2,
                // -1), and the non-empty check near the end skips them by testing StudentID > 0.
                // Kopia joins StudentID in the keys "StudentID#Kopia" used for several lookups.
                col = new DataColumn("StudentID", typeof(int));
                DataColumn coKopia = new DataColumn("Kopia", typeof(int));
                tbl.Columns.Add(col); tbl.Columns.Add(coKopia);
                col = new DataColumn("OdborID", typeof(int));
                tbl.Columns.Add(col);
                // StudentPor takes p_cislo_katalogu for real students and fixed values for marker
                // rows.
                col = new DataColumn("StudentPor", typeof(int));
                tbl.Columns.Add(col);

                col = new DataColumn("StudentName");
                tbl.Columns.Add(col);

                // Created now but added to the table only when the behaviour subject is shown. Its
                // name is the text of Const.PREDMET_SPRAVANIE_ID, the same id that LoadZnamka
                // later gets for that subject.
                DataColumn colPredmetIDSpravanie = new DataColumn(Const.PREDMET_SPRAVANIE_ID.ToString());

                // Holds the year/level label built for each student. It stays hidden unless
                // students with different labels are shown together.
                DataColumn colRocnikStupen = new DataColumn("RocnikStupen", typeof(string));
                tbl.Columns.Add(colRocnikStupen);

                m_DSZnamky.Tables.Add(tbl);

                // In print mode the selection must already be set; -1 ends the fill and resets
                // m_bFillInProgress.
                if (m_bPrint)
                {
                    if (m_SelectedTrieda == -1)
                    {
                        m_Form.EndWaitCursor();
                        m_bFillInProgress = false;
                        return;
                    }
                }
                else
                {
                    // Interactive mode reads the Trieda or Skupina id from the form. -1 means
                    // nothing is selected, and the grid is hidden.
                    m_SelectedTrieda = m_Form.GetSelectedTrieda();
                    if (m_SelectedTrieda == -1)
                    {
                        m_Form.GetDataGridZnamky().Visible = false;
                        m_Form.EndWaitCursor();
                        return;
                    }

                    //dopisat do labelu sync stav
                    if (DataFormat.pref_znamkovanie_zobrazit_sync_cas)
                    {
                        string labelSyncText = "";
                        // Two candidate stamps: the stored changelog_stamp and the latest stamp
                        // for the current year. The later one, compared as text, is kept.
                        string datumPoslednehoSync = m_Form.m_DataManag.GetDBSetting("changelog_stamp");
                        string latestSourceStamp = CymezaZnamkyData.GetStamp(m_Form.m_CurrentYear);

                        // An empty stored stamp is replaced by the source stamp, even when that is
                        // also empty. A non-empty source stamp also wins when it sorts after the
                        // stored one. The comparison is textual (CompareTo), so it works only if
                        // both stamps sort as text in time order.
                        if (String.IsNullOrEmpty(datumPoslednehoSync)
                            || (!String.IsNullOrEmpty(latestSourceStamp) && datumPoslednehoSync.CompareTo(latestSourceStamp) < 0)
                            )
                        {
                            datumPoslednehoSync = latestSourceStamp;
                        }
                        // Stamps older than 30 days are dropped. The limit is formatted with the
                        // same "datum_db" format so the text comparison lines up. For example, a
                        // stamp 40 days old sorts before the limit and is blanked.
                        DateTime datumOdKedyNepocitat = DateTime.Now.AddDays(-30);
                        if (datumPoslednehoSync != null && datumPoslednehoSync.CompareTo(DataProp.GetDatumPropertyValue(datumOdKedyNepocitat, "datum_db")) < 0)
                        {
                            datumPoslednehoSync = "";
                        }

                        // The id_skoly_ok_cas stamp gets the same 30-day rule. A null or empty
                        // value is left as it is.
                        string sIDSkolyOk = m_Form.m_DataManag.GetDBSetting("id_skoly_ok_cas");
                        if (sIDSkolyOk != null && sIDSkolyOk != "" && sIDSkolyOk.CompareTo(DataProp.GetDatumPropertyValue(datumOdKedyNepocitat, "datum_db")) < 0)
                        {
                            sIDSkolyOk = "";
                        }

                        DateTime casSync = new DateTime();

                        // String.CompareTo(null) returns a positive value, so a missing
                        // id_skoly_ok_cas lets any non-empty grade stamp win. When the grade stamp
                        // is empty or not later, the id_skoly_ok_cas branch is used instead, with
                        // the other label text.
                        if (!String.IsNullOrEmpty(datumPoslednehoSync) && datumPoslednehoSync.CompareTo(sIDSkolyOk) > 0)
                        {
                            // posledny je cas pre nahrane znamky 
                            if (datumPoslednehoSync != "")
                            {
                                casSync = DataFormat.ParseDateTime(datumPoslednehoSync);
                                labelSyncText = "Posledné načítanie údajov z www stránky:";
                            }
                        }
                        else
                        {
                            // posledny je cas SK ok pre vrchnu zdrojovu skolu  
                            if (sIDSkolyOk != "")
                            {
                                casSync = DataFormat.ParseDateTime(sIDSkolyOk);
                                labelSyncText = "Posledná synchronizácia s www stránkou:";
                            }
                        }

                        // casSync stays at default(DateTime), which equals DateTime.MinValue, when
                        // neither branch parsed a stamp. The label then stays empty and is hidden.
                        if (casSync != DateTime.MinValue)
                        {
                            labelSyncText += " ";

                            // The date part is compared as formatted text with today's and
                            // yesterday's dates. A match is replaced by a relative word, and the
                            // "cas_His" time is appended after it.
                            string datumSync = DataProp.GetDatumPropertyValue(casSync, "datum");

                            if (datumSync == DataProp.GetDatumPropertyValue(DateTime.Now, "datum"))
                            {
                                datumSync = "dnes";
                            }
                            else
                            {
                                if (datumSync == DataProp.GetDatumPropertyValue(DateTime.Now.AddDays(-1), "datum"))
                                {
                                    datumSync = "včera";
                                }
                            }

                            labelSyncText += datumSync + " " + DataProp.GetDatumPropertyValue(casSync, "cas_His");
                        }

                        // Visibility follows the text, so an empty label is never shown even when
                        // the preference is on.
                        m_Form.HAO.m_controlZnamkyVysvedcenieDetail.labelPoslednySync.Text = labelSyncText;
                        m_Form.HAO.m_controlZnamkyVysvedcenieDetail.labelPoslednySync.Visible = (labelSyncText != "");
                    }
                    else
                        m_Form.HAO.m_controlZnamkyVysvedcenieDetail.labelPoslednySync.Visible = false;
                }

                string sPohlad;
                if (m_bPrint)
                {
                    // The print caller provides the period text directly. The interactive path
                    // takes it from the form, and an empty value hides the grid.
                    sPohlad = SelectedObdobie;
                }
                else
                {
                    sPohlad = m_Form.HT.GetSelectedPohlad();
                    if ((sPohlad == null) || (sPohlad == ""))
                    {
                        m_Form.GetDataGridZnamky().Visible = false;
                        m_Form.EndWaitCursor();
                        return;
                    }
                }

                // GetSelectedPohladID maps the period text to a row index of m_Kategorie; -1 means
                // the text matched none.
                m_Pohlad = GetSelectedPohladID(sPohlad);
                if (m_Pohlad == -1)
                {
                    if (!m_bPrint)
                    {
                        m_Form.GetDataGridZnamky().Visible = false;
                    }
                    m_Form.EndWaitCursor();
                    return;
                }

                // SelectedObdobie is reset to column 1 of the matched m_Kategorie row. This is the
                // code that KtoryJePolrok, the "KL" prefix test and the Mesiac comparisons below
                // all work on.
                SelectedObdobie = m_Kategorie[m_Pohlad, 1];

                // Both flags are always false when printing. Interactively, each needs its
                // checkbox on the detail control and its cached registration flag.
                // m_znamkyDoplnokUvadzat later decides whether the other half-year's certificate
                // values are collected into the doplnok hashtables.
                m_znamkyDoplnokUvadzat = false;
                if (!m_bPrint)
                {
                    if (m_Form.HAO.m_controlZnamkyVysvedcenieDetail.checkVysvedcenieOpacneUvadzat.Checked && MainForm.m_reg2008cached)
                        m_znamkyDoplnokUvadzat = true;
                }
                m_znamkyVysvedcenieUpozornenia = false;
                if (!m_bPrint)
                {
                    if (m_Form.HAO.m_controlZnamkyVysvedcenieDetail.checkVysvedcenieUpozornenia.Checked && MainForm.m_reg2010cached)
                        m_znamkyVysvedcenieUpozornenia = true;
                }

                MainTools.Tools.EvidujRunLog("FillDataGrid: " + m_SelectedTrieda + "," + SelectedObdobie);

                // The flag returned here is passed back to SafeCloseConnection after the fills,
                // pairing the two calls around every Fill call in between.
                bool bConRealyOpened = m_Form.m_DataManag.SafeOpenConnection();

                //znamky

                if (m_Form.m_DataManag.SchoolTypeJeStredna())
                    m_Form.m_DataManag.FillMaturita();

                // All these tables must be loaded before the code below looks them up. Students,
                // StudentPredmet, Vysvedcenie, ZnamkyUdalost, Vcelicka, StudentProperty and
                // SkupinaStudent rows are all read from the form's dataset later in this method.
                m_Form.m_DataManag.FillStudentWithExtra();

                m_Form.m_DataManag.FillZnamky();
                m_Form.m_DataManag.FillVysvedcenie();
                m_Form.m_DataManag.FillZnamkyUdalost();
                m_Form.m_DataManag.FillStudentPredmet();
                m_Form.m_DataManag.FillDochadzka();
                m_Form.m_DataManag.FillVcelicka();
                m_Form.m_DataManag.FillStudentProperty();
                m_Form.m_DataManag.FillSkupinaStudent();
            
                m_Form.m_DataManag.SafeCloseConnection(bConRealyOpened);

                // m_ezd is loaded only from year 2013 onward; otherwise it stays null. Every
                // jeWebUdalost test below checks for null first, so with no m_ezd every event
                // counts as not from the web.
                m_ezd = null;
                if (m_Form.m_CurrentYear >= 2013)
                    m_ezd = CymezaZnamkyData.FillData(m_Form, null, false);

                // Created empty only when GetSchoolType returns "5" or "7". For any other type it
                // stays null, so code reading it must handle null.
                m_studentHlavnyPredmet = null;
                if (m_Form.m_DataManag.GetSchoolType() == "5" || m_Form.m_DataManag.GetSchoolType() == "7")
                {
                    m_studentHlavnyPredmet = new Hashtable();
                }

                // Filled in the student loop under "StudentID#Kopia" keys, and only in the
                // certificate view with all subjects.
                m_studentKopia2typProspechu = new Dictionary<string, TypProspechuZiakRok>();

                // The selected id is first looked up as a Trieda for the current year. Only when
                // that fails is the same id looked up as a Skupina, so a Trieda row takes
                // precedence when both exist.
                MainDataSet.TriedaRow triedaRow = m_Form.GetDataSet().Trieda.FindByTriedaIDYearID(m_SelectedTrieda, m_Form.m_CurrentYear);
                MainDataSet.SkupinaRow skupinaRow = null;

                MainDataSet.SkupinaStudentRow[] arrSSRow;

                DataRow aRowZdroj = null;
                if (triedaRow == null)
                {
                    skupinaRow = m_Form.GetDataSet().Skupina.FindBySkupinaIDYearID(m_SelectedTrieda, m_Form.m_CurrentYear);

                    // If neither a Trieda nor a Skupina matches, the fill stops here and the grid
                    // is hidden.
                    if (skupinaRow == null)
                    {
                        if (!m_bPrint)
                        {
                            m_Form.GetDataGridZnamky().Visible = false;
                        }
                        m_Form.EndWaitCursor();
                        return;
                    }
                    // aRowZdroj is whichever row was found; its p_Predmety text drives the subject
                    // list. m_triedaCiSkupina records which kind it is (true for Trieda), and many
                    // later checks depend on it.
                    aRowZdroj = skupinaRow;
                    m_triedaCiSkupina = false;
                }
                else
                {
                    aRowZdroj = triedaRow;
                    m_triedaCiSkupina = true;
                }

                // Per-fill lookup tables are recreated so entries from a previous selection cannot
                // leak into this one.
                m_stlpceNezaradeneNezobrazovat = new Hashtable();
                m_znamkyDoplnokPolrok = new Hashtable();
                m_znamkyDoplnokTeraz = new Hashtable();

                m_studentVypocitanyProspech = new Hashtable();
                m_studentVypocitanyPriemer = new Hashtable();

                if (triedaRow != null)
                {
                    MainTools.Tools.EvidujRunLog("FillDataGrid-Trieda: " + triedaRow.TriedaID + ", odbor: " + m_SelectedOdbor);
                }
                else if (skupinaRow != null)
                {
                    MainTools.Tools.EvidujRunLog("FillDataGrid-Skupina: " + skupinaRow.SkupinaID + ", odbor: " + m_SelectedOdbor);
                }
                else
                {
                    MainTools.Tools.EvidujRunLog("FillDataGrid-Ani trieda, ani skupina: " + m_SelectedTrieda + ", odbor: " + m_SelectedOdbor);
                }

                //pridaj riadky s pocet bodov, vahou atd..
                m_pocetZnamkovychStlpcov = 0;

                // The p_Predmety text is parsed by TriedaPredmet.InitFromString below into the
                // xTrPr entries iterated in the column and student loops.
                string sTrPr = aRowZdroj["p_Predmety"].ToString();
                m_nTypProspechu = m_Form.m_DataManag.GetTypProspechu(triedaRow);


                // The behaviour column is added when all subjects (-1) or the behaviour subject
                // itself is selected, and only if UkazatAjSpravanie agrees. It counts as a grade
                // column.
                if ((m_selectedPredmetID == -1) || (m_selectedPredmetID == Const.PREDMET_SPRAVANIE_ID))
                {
                    if (UkazatAjSpravanie())
                    {
                        tbl.Columns.Add(colPredmetIDSpravanie);
                        m_pocetZnamkovychStlpcov++;
                    }
                }

                m_stlpecSlovneHodnotenie = new Hashtable();

                MainTools.Tools.EvidujRunLog("FillDataGrid-Predmet: " + SelectedPredmet + ", typ: " + SelectedPredmetTyp);
                m_TrPr = new TriedaPredmet(m_Form);
                m_TrPr.InitFromString(sTrPr);
                // With an odbor filter set, m_TrPr is replaced by the subset from
                // GetTriedaPredmetOdbor. m_SelectedOdbor must parse as an int here; int.Parse
                // throws FormatException otherwise.
                if (m_SelectedOdbor != "")
                    m_TrPr = m_TrPr.GetTriedaPredmetOdbor(int.Parse(m_SelectedOdbor));

                //priemery
                m_bViemStudentPriemer = true;
                if (SelectedPredmet == Const.PREDMET_SPRAVANIE_ID)
                    m_bViemStudentPriemer = false;
                if ((!m_triedaCiSkupina) && (IsVsetkyPredmety()))
                    m_bViemStudentPriemer = false;

                // The ranking by average follows the average flag but also needs m_reg2010cached.
                m_bPoradiePriemer = m_bViemStudentPriemer;
                if (!MainForm.m_reg2010cached)
                    m_bPoradiePriemer = false;

                m_bPriebeznyUzaver = m_bPoradiePriemer && !IsVsetkyPredmety();
                m_bPriebeznyUzaver = false;
                
                // The Vcelicky column appears only for a single selected subject and never in
                // print.
                m_bVcelickyStlpec = true;
                if (m_selectedPredmetID == -1)
                    m_bVcelickyStlpec = false;
                if (m_bPrint)
                    m_bVcelickyStlpec = false;

                //udalosti, ktore maju specialny stlpec
                m_udalosti = new List<ZnamkyDataGridStlpecUdalost>();
                m_udalostiStlpce = new Dictionary<string, ZnamkyDataGridStlpecUdalost>();
                m_udalostiZoskupene = new Dictionary<int, ZnamkyDataGridStlpecUdalost>();
                m_udalostiVsetky = new Dictionary<int, ZnamkyUdalost>();

                int nTrPr = m_TrPr.GetCount();
                for (int i = 0; i < nTrPr; i++)
                {
                    xTrPr aTrPr = m_TrPr.Get(i);

                    // A subject limited to one half-year is skipped in the other one. For example,
                    // polrokOd = polrokDo = 2 is skipped while m_selectedPolrok is 1. A subject
                    // spanning both half-years is never skipped here.
                    if (aTrPr.polrokOd == aTrPr.polrokDo && m_selectedPolrok != aTrPr.polrokOd)
                        continue; //ak v tomto polroku predmet neni, preskoc
                    // With one subject selected, only the entry matching both PredmetID and TypID
                    // is kept. With all subjects and an odbor filter, only entries that MaOdbor
                    // accepts are kept.
                    if ((m_selectedPredmetID != -1) && (aTrPr.PredmetID != SelectedPredmet || aTrPr.TypID != SelectedPredmetTyp))
                        continue;
                    if (m_selectedPredmetID == -1)
                        if (m_SelectedOdbor != "")
                            if (!aTrPr.MaOdbor(int.Parse(m_SelectedOdbor)))
                                continue;

                    // A subject the user cannot read gets no column, and it also disables the
                    // student average, because the average would otherwise be computed without
                    // that subject.
                    if (!UserRights.IsRead(m_Form.m_UserRights.GetRightZnamkyTriedaPredmet(SelectedTrieda, aTrPr.PredmetID)))
                    {
                        m_bViemStudentPriemer = false;
                        continue;
                    }

                    // The formatted subject id is used both as the descriptor Index and as the
                    // DataColumn name. Later cell writes like rr[u.Index] depend on the two being
                    // equal.
                    string sCol = aTrPr.GetPredmetIDFormated();
                    // The third argument is true only in an all-subjects view that is not the
                    // certificate view.
                    ZnamkyDataGridStlpecUdalost trudalos = new ZnamkyDataGridStlpecUdalost(sCol, null, IsVsetkyPredmety() && !this.IsPohladVysvedcenie(), false, false);
                    m_udalosti.Add(trudalos);
                    m_udalostiStlpce[trudalos.Index] = trudalos;

                    DataColumn coPredmet = new DataColumn(sCol, typeof(string));
                    // Columns.Add throws DuplicateNameException when two entries format to the
                    // same name. The message is shown and the counter and both hashtables are
                    // skipped, but the descriptor already added to m_udalosti stays.
                    try
                    {
                        tbl.Columns.Add(coPredmet);
                        m_pocetZnamkovychStlpcov++;

                        // For a single subject outside the classification and certificate views,
                        // the column starts as hidden-when-empty. It is turned back on near the
                        // end if any student has a value in it.
                        if ((m_selectedPredmetID != -1) && (!IsPohladKlasifikacia()) && !this.IsPohladVysvedcenie())  //iba pri roznych udalostiach nechceme filter
                            m_stlpceNezaradeneNezobrazovat.Add(coPredmet.ColumnName, true);

                        // These prosperity types mark every subject column true in
                        // m_stlpecSlovneHodnotenie.
                        if ((m_nTypProspechu == 14) || (m_nTypProspechu == 12))
                            m_stlpecSlovneHodnotenie.Add(sCol, true);

                        // These types take the flag from the subject for the current half-year,
                        // SlovneHodnotenie1 or SlovneHodnotenie2, as chosen by KtoryJePolrok of
                        // the period.
                        if ((m_nTypProspechu == 16) || (m_nTypProspechu == 17))
                        {
                            if (KtoryJePolrok(SelectedObdobie) == 1)
                                m_stlpecSlovneHodnotenie.Add(sCol, aTrPr.SlovneHodnotenie1);
                            else
                                m_stlpecSlovneHodnotenie.Add(sCol, aTrPr.SlovneHodnotenie2);

                        }
                    }
                    catch
                    {
                        evberaMessageBox.Show("Rovnaký predmet na vysvedčení:" + aTrPr.Skratka, "evbeRa Agenda - Chybové hlásenie");
                    }
                }

                if (!m_bPrint)
                {
                    // The detail control gets the class type only for a Trieda. A Skupina passes
                    // null and false. The second argument is true only in the certificate view
                    // with all subjects.
                    TypProspechu ak = TypProspechu.Najdi(m_nTypProspechu);
                    if (m_Form.HAO.m_controlZnamkyVysvedcenieDetail != null)
                    {
                        if (m_triedaCiSkupina)
                            m_Form.HAO.m_controlZnamkyVysvedcenieDetail.SetTypProspechu(ak, (IsPohladVysvedcenie() && IsVsetkyPredmety()));
                        else
                            m_Form.HAO.m_controlZnamkyVysvedcenieDetail.SetTypProspechu(null, false);
                    }
                }


                MainTools.Tools.EvidujRunLog("FillDataGrid-nTrPr: " + nTrPr);

                // One subject selected: event columns come from that subject's events. All
                // subjects (else branch): events of every readable subject are gathered instead.
                if (!IsVsetkyPredmety())
                {
                    //ak je klasifikacia zobrazujeme mesiace. Zobrazi priradene stlpce.
                    if (!m_bPrint)
                        m_pridajSparovaneUdalostiZaVsetkyMesiace = false;

                   
                    
                    // GetUdalostiPreTrieduCiSkupinu also fills this dictionary. Its per-UdalostID
                    // flag becomes the third constructor argument of the event's column below.
                    Dictionary<int, bool> dictUdalostiVsetkyMesiace = new Dictionary<int, bool>();
                    List<MainDataSet.ZnamkyUdalostRow> udalosti = GetUdalostiPreTrieduCiSkupinu(m_selectedPredmetID, SelectedTrieda, dictUdalostiVsetkyMesiace);
                    if (udalosti != null)
                        for (int i = 0; i < udalosti.Count; i++)
                        {
                            MainDataSet.ZnamkyUdalostRow rU = udalosti[i];

                            // Every event is recorded before any month filtering. Dictionary.Add
                            // throws ArgumentException if the same UdalostID is returned twice.
                            m_udalostiVsetky.Add(rU.UdalostID, new ZnamkyUdalost(rU));
                        }

                    // Outside the certificate view, each event matching the period gets its own
                    // column. In the certificate view only the grouped all@ columns are built.
                    if (!this.IsPohladVysvedcenie())
                    {
                        //normalne stlpce
                        if (!m_bPrint)
                            m_pridajSparovaneUdalostiZaVsetkyMesiace = true;

                        if (udalosti != null)
                            for (int i = 0; i < udalosti.Count; i++)
                            {
                                MainDataSet.ZnamkyUdalostRow rU = udalosti[i];

                                // Events without Mesiac never get their own column. For a period
                                // code starting with "KL" none are added here either.
                                if (rU.IsMesiacNull())
                                    continue;

                                if (m_Kategorie[m_Pohlad, 1].StartsWith("KL"))
                                {
                                    continue; //klasifikacia theraz nic, mesiace zobrazi stlpce sparovane 
                                }
                                else
                                {
                                    // Other periods keep events whose Mesiac equals the period
                                    // code itself, "polrok" plus its half-year number, or "rok".
                                    // For example, with a period in the second half-year, Mesiac
                                    // "polrok2" and "rok" pass and "polrok1" does not.
                                    if ((rU.Mesiac == m_Kategorie[m_Pohlad, 1])
                                        || (rU.Mesiac == "polrok" + KtoryJePolrok(m_Kategorie[m_Pohlad, 1]))
                                        || (rU.Mesiac == "rok"))
                                    {
                                    }
                                    else
                                        continue;
                                }

                                bool jeWebUdalost = (m_ezd != null && m_ezd.ExistujeZnamkyUdalost(rU.UdalostID));

                                // Interactively the flag was just set to true, so only non-web
                                // events get their own column here. Web events appear only through
                                // the all@ grouped columns.
                                if (!m_pridajSparovaneUdalostiZaVsetkyMesiace || !jeWebUdalost)
                                {
                                    // Column names follow "subject#event". For example, subject 7
                                    // and event 120 give "7#120".
                                    string sIndex = m_selectedPredmetID + "#" + rU.UdalostID;
                                    bool nezaradena = (dictUdalostiVsetkyMesiace.ContainsKey(rU.UdalostID)) && (dictUdalostiVsetkyMesiace[rU.UdalostID]);
                                    ZnamkyDataGridStlpecUdalost trudalos = new ZnamkyDataGridStlpecUdalost(sIndex, rU, nezaradena, false, jeWebUdalost);
                                    m_udalosti.Add(trudalos);
                                    m_udalostiStlpce[trudalos.Index] = trudalos;

                                    DataColumn coPredmet = new DataColumn(sIndex);

                                    try
                                    {
                                        tbl.Columns.Add(coPredmet);
                                    }
                                    catch
                                    {
                                        evberaMessageBox.Show("Rovnaká udalosť (?)", "evbeRa Agenda - Chybové hlásenie");
                                    }
                                }

                            }
                    }
                    else
                    {
                        //stlpce sparovane
                        if (!m_bPrint)
                            m_pridajSparovaneUdalostiZaVsetkyMesiace = true;
                    }

                    //pridaj stlpec sparovane za vsetky udalosti
                    if (m_pridajSparovaneUdalostiZaVsetkyMesiace)
                    {
                        // The base grouped column "all@<subject>#0" is always created when
                        // grouping is on, and it is registered as hidden while empty.
                        string sIndex = "all@" + m_selectedPredmetID + "#0";
                        ZnamkyDataGridStlpecUdalost trudalos = new ZnamkyDataGridStlpecUdalost(sIndex, null, true, true, false);
                        m_udalosti.Add(trudalos);
                        m_udalostiStlpce[trudalos.Index] = trudalos;

                        DataColumn aColAll = new DataColumn(sIndex);
                        tbl.Columns.Add(aColAll);
                        m_stlpceNezaradeneNezobrazovat.Add(aColAll.ColumnName, true);

                        if (udalosti != null)
                        {
                            for (int i = 0; i < udalosti.Count; i++)
                            {
                                MainDataSet.ZnamkyUdalostRow rU = udalosti[i];

                                //iba udalosti pre vybrane obdobie. rok vsade
                                if ((!this.m_SparovaneUdalostiZaVsetkyMesiace_IbaPolrok) || (KtoryJePolrok(rU["Mesiac"].ToString()) == m_selectedPolrok)
                                    || (rU["Mesiac"].ToString() == "rok")
                                    )
                                {
                                    bool jeWebUdalost = (m_ezd != null && m_ezd.ExistujeZnamkyUdalost(rU.UdalostID));     
                                            
                                    bool bOk = false;
                                    // An event joins an existing summary column only when name,
                                    // weight, event type, teacher id (all compared as text) and
                                    // the web flag all match. For example, two non-web events both
                                    // weighted 2, with the same name, type and teacher, share the
                                    // column created for the first one.
                                    for (int k = 0; k < m_udalosti.Count; k++)
                                    {
                                        ZnamkyDataGridStlpecUdalost aUdj = m_udalosti[k];
                                        if (aUdj.Sumarny)
                                            if (aUdj.Meno == rU["p_meno"].ToString())
                                                if (aUdj.Vaha.ToString() == rU["p_vaha"].ToString())
                                                    if (aUdj.TypUdalosti.ToString() == rU["p_typ_udalosti"].ToString())
                                                        if (aUdj.UcitelID.ToString() == rU["UcitelID"].ToString())
                                                            if (aUdj.ZWebu == jeWebUdalost)
                                                            {
                                                                bOk = true;
                                                                m_udalostiZoskupene[rU.UdalostID] = aUdj;
                                                                break;
                                                            }
                                    }

                                    // With no match, the event gets its own
                                    // "all@subject#UdalostID" column and becomes the group that
                                    // later matching events join.
                                    if (!bOk)
                                    {
                                        sIndex = "all@" + m_selectedPredmetID + "#" + rU.UdalostID;
                                        trudalos = new ZnamkyDataGridStlpecUdalost(sIndex, rU, true, true, jeWebUdalost);
                                        m_udalosti.Add(trudalos);
                                        m_udalostiStlpce[trudalos.Index] = trudalos;
                                        m_udalostiZoskupene[rU.UdalostID] = trudalos;

                                        DataColumn coPredmet = new DataColumn(sIndex);

                                        try
                                        {
                                            tbl.Columns.Add(coPredmet);
                                        }
                                        catch
                                        {
                                            MessageBox.Show("Rovnaká udalosť (?)", "evbeRa Agenda - Chybové hlásenie");
                                        }
                                    }
                                }
                            }
                        }
                    }


                    //pridanie chybania ospravedlnene po, nie
                    if (m_selectedPredmetID != 1)
                    {
                        // Unless m_selectedPredmetID is 1, absence columns are added. Outside the
                        // certificate view these are the excused and unexcused pair, plus the
                        // all@chybanie column interactively. The certificate view adds only
                        // all@chybanie.
                        if (!this.IsPohladVysvedcenie())
                        {
                            DataColumn coOsprav = new DataColumn("chybanie_o");
                            tbl.Columns.Add(coOsprav);
                            DataColumn coNeosprav = new DataColumn("chybanie_n");
                            tbl.Columns.Add(coNeosprav);
                            if (!m_bPrint)
                            {
                                DataColumn coSumarny = new DataColumn("all@chybanie");
                                tbl.Columns.Add(coSumarny);
                            }
                        }
                        else
                        {
                            DataColumn coSumarny = new DataColumn("all@chybanie");
                            tbl.Columns.Add(coSumarny);
                        }
                    }
                }
                else
                {
                    
                    // In the all-subjects branch, event columns are gathered only outside the
                    // certificate view.
                    if (!this.IsPohladVysvedcenie())
                        for (int i = 0; i < m_TrPr.GetCount(); i++)
                        {
                            xTrPr aTrPr = m_TrPr.Get(i);
                            if (m_SelectedOdbor != "")
                                if (!aTrPr.MaOdbor(int.Parse(m_SelectedOdbor)))
                                    continue;

                            // Only the entry whose TypID equals GetPredmetTyp for that PredmetID
                            // contributes events. This keeps other type entries of the same
                            // subject from adding the same events again.
                            if (m_TrPr.GetPredmetTyp(aTrPr.PredmetID) != aTrPr.TypID)
                                continue; //z {1,2}, uz je tu aj 5

                            // No read right skips the subject's events and, as in the subject
                            // loop, switches off the average.
                            if (!UserRights.IsRead(m_Form.m_UserRights.GetRightZnamkyTriedaPredmet(SelectedTrieda, aTrPr.PredmetID)))
                            {
                                m_bViemStudentPriemer = false;
                                continue;
                            }

                            Dictionary<int, bool> dictUdalostiVsetkyMesiace = new Dictionary<int, bool>();
                            List<MainDataSet.ZnamkyUdalostRow> udalosti = GetUdalostiPreTrieduCiSkupinu(aTrPr.PredmetID, SelectedTrieda, dictUdalostiVsetkyMesiace);
                            if (udalosti != null && udalosti.Count > 0)
                                for (int j = 0; j < udalosti.Count; j++)
                                {
                                    MainDataSet.ZnamkyUdalostRow rU = udalosti[j];

                                    m_udalostiVsetky.Add(rU.UdalostID, new ZnamkyUdalost(rU));

                                    if (rU.IsMesiacNull())
                                        continue;

                                    if (m_Kategorie[m_Pohlad, 1].StartsWith("KL"))
                                    {
                                        continue; //ani v prvom ani druhom polroku neukazeme nezaradene klasifikacie
                                    }
                                    else
                                    {
                                        // Unlike the single-subject branch, this filter also
                                        // accepts Mesiac "P" plus the half-year number.
                                        if ((rU.Mesiac == m_Kategorie[m_Pohlad, 1])
                                             || (rU.Mesiac == "polrok" + KtoryJePolrok(m_Kategorie[m_Pohlad, 1]))
                                             || (rU.Mesiac == "P" + KtoryJePolrok(m_Kategorie[m_Pohlad, 1]))
                                             || (rU.Mesiac == "rok")
                                            )
                                        {
                                        }
                                        else
                                            continue;
                                    }

                                    string sIndex = aTrPr.PredmetID + "#" + rU.UdalostID;


                                    // Here every event column gets the third argument true, and
                                    // each one also counts toward m_pocetZnamkovychStlpcov.
                                    ZnamkyDataGridStlpecUdalost trudalos = new ZnamkyDataGridStlpecUdalost(sIndex, rU, true, false, (m_ezd != null && m_ezd.ExistujeZnamkyUdalost(rU.UdalostID)));
                                    m_udalosti.Add(trudalos);
                                    m_udalostiStlpce[trudalos.Index] = trudalos;

                                    DataColumn coPredmet = new DataColumn(sIndex);
                                    try
                                    {
                                        tbl.Columns.Add(coPredmet);

                                        m_pocetZnamkovychStlpcov++;
                                    }
                                    catch
                                    {
                                        evberaMessageBox.Show(m_Form, "Rovnaká udalosť (?)", "evbeRa Agenda - Chybové hlásenie");
                                    }
                                }
                        }
                }

                //doplnok k vysvedceniu
                m_ZaujmovKruzokInyPolrok = new Hashtable();

                // The certificate view with all subjects or the behaviour subject gets absence
                // total columns. With all subjects it also gets Priemer (and its ranking) when an
                // average is known, plus the p_zaujmovkruzok, p_prospech and p_vysvedeniedolozka
                // columns.
                if (IsPohladVysvedcenie() && (IsVsetkyPredmety() || SelectedPredmet == Const.PREDMET_SPRAVANIE_ID))
                {
                    if (IsVsetkyPredmety() && m_bViemStudentPriemer)
                    {
                        tbl.Columns.Add("Priemer", typeof(string));
                        if (m_bPoradiePriemer)
                            tbl.Columns.Add("PoradiePriemer", typeof(string));
                    }

                    DataColumn coOspra = new DataColumn("p_ospravedlnene"); tbl.Columns.Add(coOspra);
                    coOspra = new DataColumn("p_neospravedlnene"); tbl.Columns.Add(coOspra);
                    // The teoria and prax pairs exist only when PouzivaSaPrax is true. arrCol
                    // below lists the same names under the same check, so every name the student
                    // loop reads from it has a column.
                    if (m_Form.m_DataFormat.PouzivaSaPrax())
                    {
                        coOspra = new DataColumn("p_ospravedlnene_teoria"); tbl.Columns.Add(coOspra);
                        coOspra = new DataColumn("p_neospravedlnene_teoria"); tbl.Columns.Add(coOspra);
                    }
                    if (m_Form.m_DataFormat.PouzivaSaPrax())
                    {
                        coOspra = new DataColumn("p_ospravedlnene_prax"); tbl.Columns.Add(coOspra);
                        coOspra = new DataColumn("p_neospravedlnene_prax"); tbl.Columns.Add(coOspra);
                    }

                    if (IsVsetkyPredmety())
                    {
                        coOspra = new DataColumn("p_zaujmovkruzok"); tbl.Columns.Add(coOspra);
                        if (m_bViemStudentPriemer)
                        {
                            coOspra = new DataColumn("p_prospech"); tbl.Columns.Add(coOspra);
                        }
                        coOspra = new DataColumn("p_vysvedeniedolozka"); tbl.Columns.Add(coOspra);
                    }
                }
                else
                    if ((!IsVsetkyPredmety()) && m_bViemStudentPriemer)
                {
                    tbl.Columns.Add("Priemer", typeof(string));

                    if (m_bPoradiePriemer)
                        tbl.Columns.Add("PoradiePriemer", typeof(string));
                    if (m_bPriebeznyUzaver)
                        tbl.Columns.Add("PriebeznyUzaver", typeof(int));
                }

                if (m_bVcelickyStlpec)
                {
                    tbl.Columns.Add("Vcelicky", typeof(string));
                }

                // Header rows are added only if ExistujeUdalostZaradena reports an assigned event.
                // They carry StudentID -4 (event names, not in the certificate view), -3 (weights)
                // and -2 (grading kind). Kopia and OdborID stay null in them.
                if (ExistujeUdalostZaradena())
                {
                    if (!this.IsPohladVysvedcenie())
                    {
                        DataRow rrU = tbl.NewRow();
                        
                        rrU["StudentID"] = -4;
                        rrU["StudentPor"] = -4;
                        rrU["StudentName"] = " Názov:";

                        foreach (ZnamkyDataGridStlpecUdalost u in m_udalosti)
                        {
                            // Each descriptor writes into the column named by its Index, so names
                            // and the two rows below line up with the columns built above.
                            rrU[u.Index] = u.Meno;
                        }


                        tbl.Rows.Add(rrU);
                    }

                    DataRow rr = tbl.NewRow();

                    
                    
                    rr["StudentID"] = -3;
                    rr["StudentPor"] = -3;
                    rr["StudentName"] = " Váha/Počet bodov:";

                    foreach (ZnamkyDataGridStlpecUdalost u in m_udalosti)
                    {
                        // Descriptors with ZnamkyUdalostID 0, such as plain subject columns and
                        // the base all@ column, get an empty cell instead of a weight.
                        rr[u.Index] = (u.ZnamkyUdalostID == 0) ? "" : MainTools.Tools.DoubleToStr(u.Vaha);
                    }


                    tbl.Rows.Add(rr);

                    rr = tbl.NewRow();
                    
                    rr["StudentID"] = -2;
                    rr["StudentPor"] = -2;
                    rr["StudentName"] = " Známky/Body:";

                    foreach (ZnamkyDataGridStlpecUdalost u in m_udalosti)
                    {
                        string s = "";
                        // TypUdalosti 1, 2 and 3 map to their labels; any other value leaves the
                        // cell empty. NajskorPriemer appends "*" to the label.
                        switch (u.TypUdalosti)
                        {
                            case 1:
                                s = "Známky";
                                break;
                            case 2:
                                s = "Body";
                                break;
                            case 3:
                                s = "Percentá";
                                break;
                        }
                        if (u.NajskorPriemer)
                            s += "*";
                        rr[u.Index] = (u.ZnamkyUdalostID == 0) ? "" : s;
                    }


                    tbl.Rows.Add(rr);
                }

                // Students are sorted by the preference text when set, else by p_priezvisko then
                // p_meno. Each comma-separated part must match a Student column name exactly or
                // the default is used. For example, "p_meno, p_priezvisko" fails because of the
                // space before the second part.
                string sOrderBy = "p_priezvisko,p_meno";

                if (DataFormat.pref_znamkovanie_usporiadanie != "")
                    sOrderBy = DataFormat.pref_znamkovanie_usporiadanie;


                string[] stlpceOrderBy = sOrderBy.Split(',');
                foreach (string s in stlpceOrderBy)
                {
                    if (!m_Form.GetDataSet().Student.Columns.Contains(s))
                    {
                        sOrderBy = "p_priezvisko,p_meno";
                        break;
                    }
                }

                MainTools.Tools.EvidujRunLog("FillDataGrid-S");
                
                // Students are selected by TriedaID equal to the selected id, in the chosen order.
                // For a Skupina this usually yields nothing, which triggers the SkupinaStudent
                // path below.
                MainDataSet.StudentRow[] arrStudentNasTrieda = 
                    (MainDataSet.StudentRow[])(m_Form.GetDataSet().Student.Select(
                        "TriedaID=" + SelectedTrieda, sOrderBy));

                if ((!m_triedaCiSkupina) && (arrStudentNasTrieda.Length == 0))
                {
                    //ak je to skupina, zober studentov skupiny
                    List<MainDataSet.StudentRow> studentiSkupiny = new List<MainDataSet.StudentRow>();
                    // Each SkupinaStudent row is resolved through FindStudentFromIDs with its own
                    // YearID. Rows with no matching student are dropped, and the order follows the
                    // SkupinaStudent rows rather than sOrderBy.
                    arrSSRow = ((MainDataSet.SkupinaStudentRow[])(m_Form.GetDataSet().SkupinaStudent.Select("SkupinaID=" + SelectedTrieda)));

                    foreach (MainDataSet.SkupinaStudentRow aSSRow in arrSSRow)
                    {
                        MainDataSet.StudentRow aStudRow =
                            m_Form.m_DataManag.FindStudentFromIDs(aSSRow.StudentID,
                                aSSRow.YearID);
                        if (aStudRow != null)
                            studentiSkupiny.Add(aStudRow);
                    }
                    arrStudentNasTrieda = studentiSkupiny.ToArray();
                }

                m_student2rocnik = new Hashtable();
                m_student2zus_stupen = new Hashtable();

                // Counts students hidden by FiltrujOdidenehoZiaka, for the empty-list message
                // after the loop.
                int pocetStudentovOdidenych = 0;

                // Base names of the certificate absence columns. Each is read from Vysvedcenie as
                // "<name>_<half-year>".
                ArrayList arrCol = new ArrayList();
                arrCol.Add("p_ospravedlnene");
                arrCol.Add("p_neospravedlnene");
                if (m_Form.m_DataFormat.PouzivaSaPrax())
                {
                    arrCol.Add("p_ospravedlnene_teoria");
                    arrCol.Add("p_neospravedlnene_teoria");
                    arrCol.Add("p_ospravedlnene_prax");
                    arrCol.Add("p_neospravedlnene_prax");
                }

                // Counts students per RocnikStupen label. Only whether more than one distinct
                // label exists is used afterwards.
                Dictionary<string, int> udalostiRocnikZusStupenPocty = new Dictionary<string, int>();

                for (int i = 0; i < arrStudentNasTrieda.GetLength(0); i++)
                {
                    MainDataSet.StudentRow rStudent = arrStudentNasTrieda[i];
                    int studentID = rStudent.StudentID;

                    // The odbor comes from the student first, then from the Trieda row. For a
                    // Skupina that row is found through the student's own TriedaID and YearID.
                    // With neither, "-1" is used, so it is never empty afterwards.
                    string sOdborID = rStudent["OdborID"].ToString();

                    //aby sme mohli skupiny z preferencii a inde, inde sa pouziva tato premenna a triedarow. Optimalne je toto zrusit a vsade pouzivat tento row.
                    MainDataSet.TriedaRow aTriedaRow = triedaRow;

                    if (sOdborID == "")
                    {
                        if ((aTriedaRow == null) && (!m_triedaCiSkupina) && (!rStudent.IsTriedaIDNull()))
                            aTriedaRow = m_Form.GetDataSet().Trieda.FindByTriedaIDYearID(rStudent.TriedaID, rStudent.YearID);

                        if (aTriedaRow != null)
                            sOdborID = aTriedaRow["OdborID"].ToString();
                    }

                    if (sOdborID == "")
                        sOdborID = "-1";

                    //vyber odbor, zobraz iba neodidenych
                    if ((m_SelectedOdbor != "") && (sOdborID != m_SelectedOdbor))
                    {
                        continue;
                    }
                    // For a single subject, a StudentPredmet row under Const.STUDENT_PREDMET_NEMA
                    // with p_uci_sa null or 0 removes the student.
                    if (SelectedPredmet != -1)
                    {
                        MainDataSet.StudentPredmetRow rStudentPredmetNemaVyucuje =
                            m_Form.GetDataSet().StudentPredmet.FindByPredmetIDStudentIDUcitelIDYearID(SelectedPredmet, studentID, Const.STUDENT_PREDMET_NEMA, m_Form.m_CurrentYear);

                        if (rStudentPredmetNemaVyucuje != null)
                        {
                            if ((rStudentPredmetNemaVyucuje.Isp_uci_saNull()) || (rStudentPredmetNemaVyucuje.p_uci_sa == 0))
                                continue;
                        }

                        // When the current user has an id, the user's own StudentPredmet row with
                        // p_uci_sa null or 0 also hides the student, unless the user can read
                        // either the whole Trieda or the subject. A student with no row for this
                        // user stays.
                        int ucitelID = m_Form.m_UserRights.GetUserID();
                        if (ucitelID != -1)
                        {
                            MainDataSet.StudentPredmetRow rStudentPredmet =
                                m_Form.GetDataSet().StudentPredmet.FindByPredmetIDStudentIDUcitelIDYearID(SelectedPredmet,
                                    studentID, ucitelID, m_Form.m_CurrentYear);

                            if (rStudentPredmet != null)
                            {
                                if ((rStudentPredmet.Isp_uci_saNull()) || (rStudentPredmet.p_uci_sa == 0))
                                {
                                    UserRights.ReadEditFlag aRight = m_Form.m_UserRights.GetRightZnamkyTrieda(m_SelectedTrieda);
                                    UserRights.ReadEditFlag aRight2 = m_Form.m_UserRights.GetRightZnamkyPredmet(SelectedPredmet);

                                    if ((!UserRights.IsRead(aRight)) && (!UserRights.IsRead(aRight2)))
                                        continue; //neuci, nema rozsireny pristup
                                }
                            }
                        }
                    }

                    // Students filtered out for the period are counted and skipped before any row
                    // is created.
                    if (m_Form.FiltrujOdidenehoZiaka(rStudent, SelectedObdobie, PrerusenieParameter.ZADAVANIE_ZNAMOK))
                    {
                        pocetStudentovOdidenych++;
                        continue;
                    }


                    DataRow r = tbl.NewRow();

                    //koli kopiam
                    if (m_studentKopia2typProspechu != null && IsPohladVysvedcenie() && IsVsetkyPredmety())
                    {
                        TypProspechuZiakRok tpzr = new TypProspechuZiakRok();
                        MainDataSet.StudentPropertyRow aStudProp = m_Form.GetDataSet().StudentProperty.FindByKopiaPropertyStudentIDYearID(rStudent.Kopia, "TypProspechu", studentID, m_Form.m_CurrentYear);
                        if (aStudProp != null && !aStudProp.IsdataNull() && aStudProp.data != "")
                            tpzr.Load(aStudProp.data);
                        tpzr.PouziTriednyTypProspechu(m_nTypProspechu);
                        m_studentKopia2typProspechu[studentID + "#" + rStudent.Kopia] = tpzr;
                    }

                    r["StudentID"] = studentID;
                    r["Kopia"] = rStudent.Kopia;
                    r["StudentPor"] = rStudent["p_cislo_katalogu"];
                    string s = m_Form.m_DataFormat.GetStudentNameFull(rStudent);
                    // A non-empty naming template replaces the full name. {p_priezvisko} and
                    // {p_meno} are substituted with the trimmed values, and other text in the
                    // template stays as written.
                    if (DataFormat.pref_znamkovanie_zobrazenie != "")
                        s = DataFormat.pref_znamkovanie_zobrazenie.Replace(
                            "{p_priezvisko}", rStudent["p_priezvisko"].ToString().Trim()).Replace(
                            "{p_meno}", rStudent["p_meno"].ToString().Trim());
                    // In a Skupina view the student's class is appended in parentheses: the short
                    // name p_skratka when not blank, otherwise Meno.
                    if (!m_triedaCiSkupina)
                    {
                        if ((aTriedaRow == null) && (!rStudent.IsTriedaIDNull()))
                            aTriedaRow = m_Form.GetDataSet().Trieda.FindByTriedaIDYearID(rStudent.TriedaID, rStudent.YearID);
                        if (aTriedaRow != null)
                        {
                            if (!aTriedaRow.Isp_skratkaNull() && aTriedaRow.p_skratka.Trim() != "")
                                s += " (" + aTriedaRow.p_skratka.Trim() + ")";
                            else
                                if (!aTriedaRow.IsMenoNull() && aTriedaRow.Meno.Trim() != "")
                                    s += " (" + aTriedaRow.Meno.Trim() + ")";
                        }
                    }

                    r["StudentName"] = s;

                    if (sOdborID != "")
                        r["OdborID"] = MainTools.Tools.StrToInt(sOdborID, 0);
                    else
                        r["OdborID"] = DBNull.Value;

                    // The year comes from the student when set and non-zero, otherwise from the
                    // Trieda row; -1 means it is unknown. m_student2rocnik gets an entry only for
                    // a known year, while m_student2zus_stupen always gets one, defaulting to 0.
                    int nStudentRocnik = -1;
                    if ((!rStudent.Isp_rocnikNull()) && (rStudent.p_rocnik!= 0))
                        nStudentRocnik = rStudent.p_rocnik;
                    if (nStudentRocnik == -1)
                    {
                        if ((aTriedaRow == null) && (!rStudent.IsTriedaIDNull()))
                            aTriedaRow = m_Form.GetDataSet().Trieda.FindByTriedaIDYearID(rStudent.TriedaID, rStudent.YearID);

                        if (aTriedaRow != null)
                        {
                            if (!aTriedaRow.Isp_rocnikNull())
                                nStudentRocnik = aTriedaRow.p_rocnik;
                        }
                    }
                    int nStudentZUSStupen = 0;
                    if (! rStudent.Isp_zus_stupenNull())
                        nStudentZUSStupen = rStudent.p_zus_stupen;

                    if (nStudentRocnik != -1)
                        m_student2rocnik[studentID] = nStudentRocnik;

                    m_student2zus_stupen[studentID] = nStudentZUSStupen;

                    string rocnikStupen = "";

                    // With year 3 and level 0, the label is "3.". With a non-zero level, let
                    // GetStupenString return S and GetZusCastString return Z: the label becomes
                    // "S° Z časť 3. roč.". " r.š." is appended when GetRozsireneStudiumString
                    // returns "Áno". With an unknown year and level 0 the label is empty.
                    if (nStudentRocnik != -1)
                        rocnikStupen = rocnikStupen + nStudentRocnik.ToString() + ".";
                    if (nStudentZUSStupen != 0)
                    {
                        string zusStupenCast = "";
                        string sStupen = DataLoadingRowTools.GetStupenString(m_Form, nStudentZUSStupen, nStudentRocnik, true);
                        if ((sStupen != null) && (sStupen != ""))
                            zusStupenCast = zusStupenCast + " " + sStupen + "°"; //stupen
                        string sZus = DataLoadingRowTools.GetZusCastString(m_Form, nStudentZUSStupen, nStudentRocnik, true);
                        if ((sZus != null) && (sZus != ""))
                            zusStupenCast = zusStupenCast + " " + sZus + " časť"; //zus cast

                        rocnikStupen = (zusStupenCast.Trim() + " " + rocnikStupen + " roč.").Trim();

                        string sRS = DataLoadingRowTools.GetRozsireneStudiumString(m_Form, nStudentZUSStupen);
                        if ((sRS != null) && (sRS == "Áno"))
                            rocnikStupen += " r.š.";
                    }

                    if (!udalostiRocnikZusStupenPocty.ContainsKey(rocnikStupen))
                        udalostiRocnikZusStupenPocty.Add(rocnikStupen, 1);
                    else
                        udalostiRocnikZusStupenPocty[rocnikStupen] = udalostiRocnikZusStupenPocty[rocnikStupen] + 1;

                    r["RocnikStupen"] = rocnikStupen;

                    // The row is added to the table before LoadZnamka fills its cells.
                    tbl.Rows.Add(r);

                    // The behaviour grade is loaded under the same condition that created its
                    // column. The last argument is true only when behaviour is the selected
                    // subject.
                    if ((m_selectedPredmetID == -1) || (m_selectedPredmetID == Const.PREDMET_SPRAVANIE_ID))
                        if (UkazatAjSpravanie())
                        {
                            LoadZnamka(studentID, rStudent.Kopia, Const.PREDMET_SPRAVANIE_ID, 0, r, m_selectedPredmetID == Const.PREDMET_SPRAVANIE_ID);
                        }
                    // This mirrors the column loop's filters (subject match, odbor, read right) so
                    // grades are loaded only for subjects that can have columns. The last argument
                    // is true outside the certificate view.
                    for (int j = 0; j < m_TrPr.GetCount(); j++)
                    {
                        xTrPr aTrPr = m_TrPr.Get(j);

                        int nPredmetID = aTrPr.PredmetID;
                        if ((IsVsetkyPredmety()) || ((nPredmetID == SelectedPredmet) && (aTrPr.TypID == SelectedPredmetTyp)))
                        {
                            if (m_selectedPredmetID != -1 || !(m_SelectedOdbor != "") || aTrPr.MaOdbor(int.Parse(m_SelectedOdbor)))
                            {

                                if (UserRights.IsRead(m_Form.m_UserRights.GetRightZnamkyTriedaPredmet(SelectedTrieda, nPredmetID)))
                                {
                                    bool bNezaradeneZnamky = false;
                                    if (!this.IsPohladVysvedcenie())
                                        bNezaradeneZnamky = true;

                                    LoadZnamka(studentID, rStudent.Kopia, nPredmetID, aTrPr.TypID, r, bNezaradeneZnamky);
                                }
                            }
                        }
                    }

                    if (IsPohladVysvedcenie() && (IsVsetkyPredmety() || SelectedPredmet == Const.PREDMET_SPRAVANIE_ID))
                    {
                        // A missing Vysvedcenie row for the student, year and Kopia ends the
                        // program. OK first shows the start page and runs SkontrolujDatabazu. With
                        // either answer, Application.Exit is called and the method returns.
                        MainDataSet.VysvedcenieRow rVysvedcenieInyPolrok = m_Form.GetDataSet().Vysvedcenie.FindByStudentIDYearIDKopia(studentID, m_Form.m_CurrentYear, rStudent.Kopia);

                        if (rVysvedcenieInyPolrok == null)
                        {
                            DialogResult vysl = evberaMessageBox.Show("V databáze sa našla chyba, ktorú je nutné napraviť. Má sa pokračovať v náprave databázy?\n\n(Náprava môže trvať niekoľko desiatok sekúnd. Program sa následne zavrie. Pri ďalšom spustení bude fungovať správne.)",
                                                    "evbeRa Agenda - Chybové hlásenie",
                                                    MessageBoxButtons.OKCancel,
                                                    MessageBoxIcon.Error);
                            if (vysl == DialogResult.OK)
                            {
                                m_Form.ShowStartPage();
                                m_Form.m_currentlyShowing = Const.CONST_SHOWING_NOTHING;
                                AdminPage.SkontrolujDatabazu(null, m_Form);
                            }

                            System.Windows.Forms.Application.Exit();
                            return;
                        }

                        // A period that maps to no half-year shows an error and stops the
                        // fill.
                        int nPolrok = GetPolrok();
                        if (nPolrok == -1)
                        {
                            evberaMessageBox.Show("Chyba", "evbeRa Agenda - Chybové hlásenie");
                            if (!m_bPrint)
                            {
                                m_Form.GetDataGridZnamky().Visible = false;
                            }
                            m_Form.EndWaitCursor();
                            m_bFillInProgress = false;
                            return;
                        }

                        // nPolrok picks the current half-year's columns and 3 - nPolrok the other
                        // one's. For example, with nPolrok 1 the code reads "p_ospravedlnene_1"
                        // now and "p_ospravedlnene_2" for the doplnok values.
                        foreach (string sCol in arrCol)
                        {
                            // A teoria value is the base value minus the prax value, floored at 0.
                            // For example, 20 and 6 give 14, while 20 and 25 give 0. If either
                            // value is null, the base value is copied unchanged. The unboxing
                            // casts require both values to be boxed doubles.
                            if (sCol.Contains("_teoria"))
                            {
                                //pocetna - odratana
                                object oPocetna = rVysvedcenieInyPolrok[sCol.Replace("_teoria","") + "_" + nPolrok];
                                object oOdratana = rVysvedcenieInyPolrok[sCol.Replace("_teoria", "_prax") + "_" + nPolrok];

                                if (oOdratana == null || oOdratana == DBNull.Value || oPocetna == null || oPocetna == DBNull.Value)
                                    r[sCol] = oPocetna;
                                else
                                {
                                    double dOdratana = (double)oOdratana;
                                    double dPocetna = (double)oPocetna;
                                    r[sCol] = Math.Max(0, dPocetna - dOdratana);
                                }
                                // The other half-year gets the same subtraction. Its result and
                                // the current cell are stored as text under "StudentID_column",
                                // for example "812_p_ospravedlnene_teoria".
                                if (m_znamkyDoplnokUvadzat)
                                {
                                    object oPocetna_doplnok = rVysvedcenieInyPolrok[sCol.Replace("_teoria", "") + "_" + (3 - nPolrok)];
                                    object oOdratana_doplnok = rVysvedcenieInyPolrok[sCol.Replace("_teoria", "_prax") + "_" + (3 - nPolrok)];

                                    object vysledokDopln = null;
                                    if (oOdratana_doplnok == null || oOdratana_doplnok == DBNull.Value || oPocetna_doplnok == null || oPocetna_doplnok == DBNull.Value)
                                        vysledokDopln = oPocetna_doplnok;
                                    else
                                    {
                                        double dOdratana_doplnok = (double)oOdratana_doplnok;
                                        double dPocetna_doplnok = (double)oPocetna_doplnok;
                                        vysledokDopln = Math.Max(0, dPocetna_doplnok - dOdratana_doplnok);
                                    }

                                    string sParam = studentID + "_" + sCol;
                                    m_znamkyDoplnokPolrok[sParam] = vysledokDopln.ToString();
                                    m_znamkyDoplnokTeraz[sParam] = r[sCol].ToString();
                                }
                            }
                            else
                            {
                                // Columns other than teoria are copied straight from the current
                                // half-year. With doplnok on, the other half-year's value and the
                                // current one are kept as text.
                                r[sCol] = rVysvedcenieInyPolrok[sCol + "_" + nPolrok];

                                if (m_znamkyDoplnokUvadzat)
                                {
                                    string sParam = studentID + "_" + sCol;
                                    m_znamkyDoplnokPolrok[sParam] = rVysvedcenieInyPolrok[sCol + "_" + (3 - nPolrok)].ToString();
                                    m_znamkyDoplnokTeraz[sParam] = rVysvedcenieInyPolrok[sCol + "_" + nPolrok].ToString();
                                }
                            }
                        }

                        if (IsVsetkyPredmety())
                        {
                            // p_vysvedeniedolozka has no half-year suffix, so it is copied as is.
                            // The other half-year's p_zaujmovkruzok goes to
                            // m_ZaujmovKruzokInyPolrok. Hashtable.Add throws if the same
                            // StudentID#Kopia key comes twice.
                            r["p_zaujmovkruzok"] = rVysvedcenieInyPolrok["p_zaujmovkruzok_" + nPolrok];
                            m_ZaujmovKruzokInyPolrok.Add(studentID + "#" + rStudent.Kopia, rVysvedcenieInyPolrok["p_zaujmovkruzok_" + (3 - nPolrok)].ToString());
                            r["p_vysvedeniedolozka"] = rVysvedcenieInyPolrok["p_vysvedeniedolozka"];
                        }
                    }

                    if (m_bVcelickyStlpec)
                    {
                        StringBuilder sb = new StringBuilder();
                        string filter = "StudentID=" + studentID;
                        // Records dated on or after pref_datum_polrok_1 belong to the second
                        // half-year, and earlier ones to the first. A positive SelectedPredmet
                        // also limits the records to that subject.
                        filter += " AND p_datum" + ((KtoryJePolrok(SelectedObdobie) == 2) ? ">=" : "<")
                            + MainTools.Tools.DateTimeInQuery(DataFormat.pref_datum_polrok_1);
                        if (SelectedPredmet > 0)
                            filter += " and PredmetID=" + SelectedPredmet;

                        MainDataSet.VcelickaRow[] arrVcelicka = (MainDataSet.VcelickaRow[])m_Form.GetDataSet().Vcelicka.Select(filter, "p_datum");

                        // Produces comma-separated p_typ values in date order, with 0 for null and
                        // a leading "!" when p_datum_view is set. For example, types 1, 2 (viewed)
                        // and null give "1,!2,0".
                        foreach (MainDataSet.VcelickaRow aRowVcelicka in arrVcelicka)
                        {
                            int nTyp = (aRowVcelicka.Isp_typNull() ? 0 : aRowVcelicka.p_typ);
                            if (sb.Length > 0)
                                sb.Append(',');
                            if (!aRowVcelicka.Isp_datum_viewNull())
                                sb.Append('!');
                            sb.Append(nTyp);
                        }

                        r["Vcelicky"] = sb.ToString();
                    }
                }

                // The RocnikStupen column stays visible only when the shown students have at least
                // two different labels.
                m_bRocnikStupenStlpec = (udalostiRocnikZusStupenPocty.Count > 1);

                MainTools.Tools.EvidujRunLog("FillDataGrid-T");

                // The hint appears only when the table has no rows at all while some students were
                // filtered out. Any header row makes Rows.Count non-zero, and then the hint is not
                // shown.
                if ((tbl.Rows.Count == 0) && (pocetStudentovOdidenych > 0) && (MainForm.m_reg2008cached) && (!m_bPrint))
                {
                    MsgHelp aMsg = new MsgHelp("Zoznam neobsahuje žiadneho žiaka. Ak majú Vaši žiaci nastavený dátum ukončenia štúdia na skorší dátum, ako je dátum ich klasifikácie, nie sú zobrazení v zozname. Nastavte si prosím správny dátum klasifikácie žiakov, pomocou menu Nastavenie - Preferencie... - Dátumy.", 1007);
                    aMsg.ShowDialog(m_Form);
                    aMsg.Dispose();
                }

                // A notes row is added for the certificate view with all subjects, for any
                // certificate view when m_reg2010cached is set, or when
                // ExistujeUdalostSingleColumn reports true.
                bool bPridajVseobecnePoznamky = IsPohladVysvedcenie() && IsVsetkyPredmety();

                if (!bPridajVseobecnePoznamky && MainForm.m_reg2010cached && this.IsPohladVysvedcenie())
                    bPridajVseobecnePoznamky = true;

                if (!bPridajVseobecnePoznamky && ExistujeUdalostSingleColumn())
                    bPridajVseobecnePoznamky = true;


                if ( bPridajVseobecnePoznamky )
                {
                    DataRow r = tbl.NewRow();

                    // StudentID -1 marks this row. StudentPor 9999 is larger than the catalogue
                    // numbers in the table, and the StudentID > 0 test below excludes it like the
                    // header rows.
                    r["StudentID"] = -1;
                    r["StudentPor"] = 9999;
                    r["StudentName"] = "Žžž";

                    tbl.Rows.Add(r);
                }


                m_Form.GetDataGridZnamky().CaptionVisible = false;
                // Hidden mapping keeps StudentID, OdborID and, unless needed, RocnikStupen out of
                // the visible columns while their values stay in the rows.
                m_DSZnamky.Tables["tZnamky"].Columns["StudentID"].ColumnMapping = MappingType.Hidden;
                m_DSZnamky.Tables["tZnamky"].Columns["OdborID"].ColumnMapping = MappingType.Hidden;

                if (!m_bRocnikStupenStlpec)
                {
                    m_DSZnamky.Tables["tZnamky"].Columns["RocnikStupen"].ColumnMapping = MappingType.Hidden;
                }

                
                // When the preference is off, each column registered as hidden-while-empty is
                // switched to shown once any real student row (StudentID > 0) has a non-empty
                // value in it. The keys are copied first, because assigning into the Hashtable
                // while enumerating its Keys makes the enumerator throw InvalidOperationException.
                if (!DataFormat.pref_znamkovanie_povolit_nezaradene)
                {
                    //pokus sa zapnut stlpce, ktore spadaju i pod iny predmet ako selectedPredmetID
                    List<string> aList = new List<string>(); //zoznam sa meni v cykle foreach(m_stlpceNezaradeneNezobrazovat.Keys)
                    foreach (string sKey in m_stlpceNezaradeneNezobrazovat.Keys)
                        aList.Add(sKey);
                    
                    foreach (string sKey in aList)
                    {
                        bool bOk = false;
                        foreach (DataRow aRow in tbl.Rows)
                        {
                            if ((int)aRow["StudentID"] > 0)
                                if (aRow[sKey].ToString() != "")
                                {
                                    bOk = true;
                                    break;
                                }
                        }
                        if (bOk)
                            m_stlpceNezaradeneNezobrazovat[sKey] = false;
                    }
                }

                if (!m_bPrint)
                {
                    // Styles are built before binding, so the table and all the lookups filled
                    // above must be complete by this point.
                    AddCustomDataTableZnamkyStyle();
                    m_Form.GetDataGridZnamky().SetDataBinding(m_DSZnamky, "tZnamky");

                    // The list behind the CurrencyManager is a DataView. Turning off AllowNew and
                    // AllowDelete stops the grid from adding or removing rows, so the marker and
                    // student rows stay as built.
                    CurrencyManager aC = (CurrencyManager)m_Form.BindingContext[
                        m_Form.GetDataGridZnamky().DataSource, m_Form.GetDataGridZnamky().DataMember];
                    ((DataView)aC.List).AllowNew = false;
                    ((DataView)aC.List).AllowDelete = false;

                    m_Form.GetDataGridZnamky().Visible = true;

                    if ((m_Form.HAO != null) && (m_Form.HAO.m_controlZnamkyVysvedcenieDetail != null))
                    {
                        m_Form.HAO.m_controlZnamkyVysvedcenieDetail.UpdateButtonsVisibility();
                    }
                }
                MainTools.Tools.EvidujRunLog("FillDataGrid-U");

                // UpdateAllPriemery runs in both modes, after all rows are loaded.
                UpdateAllPriemery();

                // AcceptChanges sets every row to Unchanged, so only edits made after the fill
                // show up as changes.
                tbl.AcceptChanges();
                m_Form.EndWaitCursor();
                m_bFillInProgress = false;
            }

            // Reached only when the method does not return early; the early returns skip this log
            // entry.
            MainTools.Tools.EvidujRunLog("FillDataGrid-End.");
        }
        #endregion
    }
}
