/*
 * Rebuilds a student's report-card row from the stored grade rows and saves the results for one
 * class or for all classes. PrepocitajVsetkyVysvedcenia loads the tables and may clear attendance
 * years. It then calls UpdateStudentVysvedcenieFromZnamky for each student. That method fills the
 * behaviour grades, then mandatory, then the two kinds of non-mandatory subjects, and recalculates
 * each half-year. Each subject and half-year goes through SetVysvedcenieEntry, which checks the
 * position and the subject type before writing the grade. Grade-type changes made along the way
 * are collected in a shared dictionary and written back to Znamky at the end.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Collections;
using System.Windows.Forms;
using MainTools;
using Janus.Windows.GridEX;


namespace agenda2
{
    public partial class DataManag
    {
        // updatne jedno vysvedcenie - ulozi do Vysvedcenia novy typ prospechu a znamky, ktore mu nalezia
        public void UpdateStudentVysvedcenieFromZnamky(int StudentID, int Kopia, TriedaPredmet m_TrPr, int nTypProspechu, bool zapocitatKomisionalneSkusky, Dictionary<string, int> zmenaTypuZnamky)
        {
            // The report-card row is keyed by student, the current year and Kopia. Every later
            // step writes into this row, so a missing row aborts the whole update after showing a
            // database-error message.
            MainDataSet.VysvedcenieRow vr = m_Form.GetDataSet().Vysvedcenie.FindByStudentIDYearIDKopia(StudentID, m_Form.m_CurrentYear, Kopia);

            if (vr == null)
            {
                evberaMessageBox.Show("Chyba v databáze. Spustite prosím funkciu Nástroje/Databáza/Skontroluj databázu.", "welnoZo - Chybové hlásenie", MessageBoxIcon.Exclamation);
                return;
            }

            // Looked up only to read the preferred main subject and instrument below; it may be
            // null, and then both preferences stay 0.
            MainDataSet.StudentExtraRow ser = m_Form.GetDataSet().StudentExtra.FindByStudentIDYearIDKopia(StudentID, m_Form.m_CurrentYear, Kopia);

            // Holds the per-student result types for the two half-years, read from the student's
            // "TypProspechu" property text when that text is non-empty. PouziTriednyTypProspechu
            // then applies the class-level type on top of it, and the half-year types it yields
            // drive both the behaviour step and RecalcVysvedcenie.
            TypProspechuZiakRok tpz = new TypProspechuZiakRok();
            MainDataSet.StudentPropertyRow spr = m_Form.GetDataSet().StudentProperty.FindByKopiaPropertyStudentIDYearID(Kopia, "TypProspechu", StudentID, m_Form.m_CurrentYear);
            if (spr != null)
            {
                if (!spr.IsdataNull() && spr.data != "")
                    tpz.Load(spr.data);
            }

            tpz.PouziTriednyTypProspechu(nTypProspechu);

            // naplnim hlavny_predmet a obligatny_nastroj, ak su 
            int pref_hlavny_predmet = 0;
            int pref_obligatny_nastroj = 0;

            // Only for the listed result types are the main-subject and instrument preferences
            // read; for any other type both stay 0, so the placeholder subject IDs below map to 0.
            switch (nTypProspechu)
            {
                case 7:
                case Const.TypProspechu_3_Zakladna:
                case 10:
                case Const.TypProspechu_15_2008_Zakladna:
                case Const.TypProspechu_18_2008_AbsolutoriumUmelecke_2_5:
                    if (ser != null)
                    {
                        if (!ser.Isp_hlavny_predmetNull())
                        {
                            pref_hlavny_predmet = ser.p_hlavny_predmet;
                            DataFormat.InitPreferencie(m_Form);
                        }
                        if (!ser.Isp_obligatny_nastrojNull())
                        {
                            pref_obligatny_nastroj = ser.p_obligatny_nastroj;
                        }
                    }; break;
            }



            // True when the student has any commission-exam row for the current year. It is then
            // passed to SetVysvedcenieEntry, which replaces a grade with the exam grade where one
            // exists.
            bool bKomisionalnaSkuska = false;
            if (zapocitatKomisionalneSkusky)
            {
                MainDataSet.KomisionalnaSkuskaRow[] ksrs =
                  (MainDataSet.KomisionalnaSkuskaRow[])m_Form.GetDataSet().KomisionalnaSkuska.Select("StudentID="+StudentID+" AND YearID="+m_Form.m_CurrentYear);
                if (ksrs != null && ksrs.Length > 0)
                    bKomisionalnaSkuska = true;
            }

            // drv is the same row seen as a plain DataRow, so behaviour columns can be set by
            // composed names such as "p_spravanie_1".
            DataRow drv = vr;
            VysvedcenieFullRow vfr = new VysvedcenieFullRow(m_Form, vr);
            // The wrapper is cleared so subjects and grades are placed from scratch; the
            // position-conflict checks in SetVysvedcenieEntry rely on the row starting empty.
            vfr.Clear();


            // =========================================
            // SPRAVANIE a DOCHADZKA Z VYSVEDCENIA
            // =========================================
            MainDataSet.ZnamkyRow[] zrs_spravanie =
              (MainDataSet.ZnamkyRow[])m_Form.GetDataSet().Znamky.Select(
                "StudentID = " + vr.StudentID.ToString() + " AND " +
                "PredmetID = " + Const.PREDMET_SPRAVANIE_ID);

            // Behaviour grades are copied only when exactly one behaviour grade row is found for
            // the student; zero or several rows leave both half-years empty.
            if (zrs_spravanie != null && zrs_spravanie.GetLength(0) == 1)
            {                                
                if (ZnamkyDataGrid.MaTypProspechuSpravanie(tpz.GetTypProspechu(1)) || 
                    ZnamkyDataGrid.MaTypProspechuSpravanie(tpz.GetTypProspechu(2)))
                {
                    MainDataSet.StudentPredmetRow sp = m_Form.GetDataSet().StudentPredmet.FindByPredmetIDStudentIDUcitelIDYearID(Const.PREDMET_SPRAVANIE_ID, StudentID, Const.STUDENT_PREDMET_NEMA, m_Form.m_CurrentYear);
                    // A StudentPredmet row whose p_uci_sa is null or 0 marks behaviour as not
                    // studied, so both half-years are emptied even when a grade exists.
                    if (sp != null && (sp.Isp_uci_saNull() || sp.p_uci_sa == 0))
                    {
                        drv["p_spravanie_1"] = DBNull.Value;
                        drv["p_spravanie_2"] = DBNull.Value;
                    }
                    else
                    {
                        for (int i = 1; i <= 2; i++)
                        {
                            if (ZnamkyDataGrid.MaTypProspechuSpravanie(tpz.GetTypProspechu(i)))
                            {
                                // For each half-year whose result type uses behaviour, the V1 or
                                // V2 value is converted through ZiskajZnamkuAjExtra. An empty cell
                                // stays DBNull.
                                drv["p_spravanie_" + i] = zrs_spravanie[0]["V" + i] != DBNull.Value ?
                                                                (object)ZnamkaMesiac.ZiskajZnamkuAjExtra(m_Form, zrs_spravanie[0], "V" + i).Znamka(0)
                                                                : DBNull.Value;
                            }
                            else
                            {
                                drv["p_spravanie_" + i] = DBNull.Value;
                            }
                        }
                    }
                }
                else
                {
                    drv["p_spravanie_1"] = DBNull.Value;
                    drv["p_spravanie_2"] = DBNull.Value;
                }
            }
            else
            {
                drv["p_spravanie_1"] = DBNull.Value;
                drv["p_spravanie_2"] = DBNull.Value;
            }

            // =========================================
            // hlavny_predmet, pred poc. povinnymi
            // =========================================
            int nPoradie = 0;
            // Set only when the main subject was actually placed at position 1. The two
            // mandatory-subject loops use it to skip that subject instead of placing it a second
            // time.
            bool bHlavnyAlebObligatnyOnefirst = false;
            // The main subject goes first only when the preference is on, a main subject is
            // chosen, and the class lists it as mandatory. It is then written to position 1 for
            // both half-years before any other mandatory subject.
            if (DataFormat.pref_hlavny_predmet_na_zaciatok && pref_hlavny_predmet > 0 && m_TrPr.GetPredmetTyp(pref_hlavny_predmet) == xTrPr.PredmetTyp.TypPovinny)
            {
                // HP
                bool bset1 = SetVysvedcenieEntry(vr, vfr, pref_hlavny_predmet, 1, "PredmetID", "p_Znamka", 1, xTrPr.PredmetTyp.TypPovinny, bKomisionalnaSkuska, m_TrPr, zmenaTypuZnamky);
                bool bset2 = SetVysvedcenieEntry(vr, vfr, pref_hlavny_predmet, 1, "PredmetID", "p_Znamka", 2, xTrPr.PredmetTyp.TypPovinny, bKomisionalnaSkuska, m_TrPr, zmenaTypuZnamky);
                if (bset1 || bset2)
                {
                    nPoradie = 1;
                    bHlavnyAlebObligatnyOnefirst = true;
                }
            }

            // HA OBLIGATORNE
            for (int i = 0; i < m_TrPr.GetCount(); i++)
            {
                xTrPr trPr = m_TrPr.Get(i);
                int iPredmetID = trPr.PredmetID;

                if (trPr.TypID != xTrPr.PredmetTyp.TypPovinny)
                    continue;

                if (trPr.NaPrvejVolnejPozicii)
                    continue;

                // The class can list placeholder IDs for the main subject and the instrument.
                // These are replaced by the student's own choices, which may be 0 when no
                // preference exists.
                if (iPredmetID == Const.PREDMET_HLAVNY_ID)
                    iPredmetID = pref_hlavny_predmet;

                if (iPredmetID == Const.PREDMET_OBLIGATNY_ID)
                    iPredmetID = pref_obligatny_nastroj;


                if (pref_hlavny_predmet > 0 && DataFormat.pref_hlavny_predmet_na_zaciatok && iPredmetID == pref_hlavny_predmet && bHlavnyAlebObligatnyOnefirst) // uz som to dal
                    continue;

                int iObdobie;

                // The subject starts at its PoradieNaVysvedOd position. When PoradieNaVysvedDo is
                // set, the loop moves to the first position where both half-years are still empty.
                iObdobie = trPr.PoradieNaVysvedOd;

                // najdi najblizsi wolny riadok, ak je "do" definovane
                if (trPr.PoradieNaVysvedDo != 0)
                {
                    // The loop stops before reaching Do, so Do itself is used without checking.
                    // Example: Od=3, Do=5, with positions 3 and 4 already filled, gives iObdobie
                    // 5, and any conflict there is reported by SetVysvedcenieEntry.
                    for (; trPr.PoradieNaVysvedDo > iObdobie; iObdobie++) // ostra nerovnost PoradieNaVysvedDo - jeden riadok navyse
                    {
                        if (vfr.GetZnamka(xTrPr.PredmetTyp.TypPovinny, iObdobie, 1) == DBNull.Value &&
                            vfr.GetZnamka(xTrPr.PredmetTyp.TypPovinny, iObdobie, 2) == DBNull.Value)
                            break;
                    }
                }

                bool bset1 = SetVysvedcenieEntry(vr, vfr, iPredmetID, iObdobie, "PredmetID", "p_Znamka", 1, xTrPr.PredmetTyp.TypPovinny, bKomisionalnaSkuska, m_TrPr, zmenaTypuZnamky);
                bool bset2 = SetVysvedcenieEntry(vr, vfr, iPredmetID, iObdobie, "PredmetID", "p_Znamka", 2, xTrPr.PredmetTyp.TypPovinny, bKomisionalnaSkuska, m_TrPr, zmenaTypuZnamky);

                // nPoradie tracks the highest fixed position filled in either half-year. The
                // floating subjects of the next loop are placed after it.
                if (bset1 || bset2)
                {
                    // With the main subject forced first, another subject also configured for
                    // position 1 triggers a console warning naming the student, and nPoradie is
                    // not raised.
                    if (pref_hlavny_predmet > 0 && DataFormat.pref_hlavny_predmet_na_zaciatok && trPr.PoradieNaVysvedOd == 1)
                    {
                        string student = m_Form.m_DataFormat.GetStudentNameFull(
                            m_Form.GetDataSet().Student.FindByStudentIDYearIDKopia(StudentID, m_Form.m_CurrentYear, Kopia)
                            );
                        m_Form.m_UserConsole.Add(student+": Na prvej pozícii nemôže byť aj hlavný predmet aj iný predmet. Pozrite v menu Nastavenie - Preferencie... - zaškrtávač Hlavný predmet má byť prvý v poradí.");
                    }
                    else if (nPoradie < iObdobie)
                    {
                        nPoradie = iObdobie;
                    }
                }
            }
            // Example: if the highest fixed position filled is 7, the floating mandatory subjects
            // start at 8.
            nPoradie++; // o 1 viac pre dalsie zadavanie povinnych predmetov na nenutanu poziciu

            // DDO
            for (int i = 0; i < m_TrPr.GetCount(); i++)
            {
                xTrPr trPr = m_TrPr.Get(i);
                int iPredmetID = trPr.PredmetID;

                if (trPr.TypID != xTrPr.PredmetTyp.TypPovinny)
                    continue;
                if (!trPr.NaPrvejVolnejPozicii)
                    continue;

                if (iPredmetID == Const.PREDMET_HLAVNY_ID)
                    iPredmetID = pref_hlavny_predmet;

                if (iPredmetID == Const.PREDMET_OBLIGATNY_ID)
                    iPredmetID = pref_obligatny_nastroj;

                if (DataFormat.pref_hlavny_predmet_na_zaciatok && iPredmetID == pref_hlavny_predmet && bHlavnyAlebObligatnyOnefirst) // uz som to dal
                    continue;

                bool bset1 = SetVysvedcenieEntry(vr, vfr, iPredmetID, nPoradie, "PredmetID", "p_Znamka", 1, xTrPr.PredmetTyp.TypPovinny, bKomisionalnaSkuska, m_TrPr, zmenaTypuZnamky);
                bool bset2 = SetVysvedcenieEntry(vr, vfr, iPredmetID, nPoradie, "PredmetID", "p_Znamka", 2, xTrPr.PredmetTyp.TypPovinny, bKomisionalnaSkuska, m_TrPr, zmenaTypuZnamky);
                if (bset1 || bset2)
                {
                    nPoradie++;
                }
            }


            // 2 x nepovinne
            for (int i = 0; i < 2; i++)
            {
                int iP = 1;
                string sP = "";
                string sO = "";
                xTrPr.PredmetTyp predmetTyp;
                if (i == 0)
                {
                    sP = "p_PVZnamka"; sO = "PVolitID";
                    predmetTyp = xTrPr.PredmetTyp.TypVolitelny;
                }
                else
                {
                    sP = "p_VZnamka"; sO = "VolitID";
                    predmetTyp = xTrPr.PredmetTyp.TypNepovinny;
                }

                for (int j = 0; j < m_TrPr.GetCount(); j++)
                {
                    xTrPr trPr = m_TrPr.Get(j);
                    int iPredmetID = trPr.PredmetID;

                    if (trPr.TypID != predmetTyp)
                        continue;

                    if (iPredmetID == Const.PREDMET_HLAVNY_ID)
                        iPredmetID = pref_hlavny_predmet;

                    if (iPredmetID == Const.PREDMET_OBLIGATNY_ID)
                        iPredmetID = pref_obligatny_nastroj;

                    bool bset1 = SetVysvedcenieEntry(vr, vfr, iPredmetID, iP, sO, sP, 1, predmetTyp, bKomisionalnaSkuska, m_TrPr, zmenaTypuZnamky);
                    bool bset2 = SetVysvedcenieEntry(vr, vfr, iPredmetID, iP, sO, sP, 2, predmetTyp, bKomisionalnaSkuska, m_TrPr, zmenaTypuZnamky);

                    if (bset1 || bset2)
                        iP++;
                }
            }


            // Prepocitam vysvedcenie
            for (int i = 1; i <= 2; i++)
            {
                RecalcVysvedcenie(drv, vfr, i, tpz.GetTypProspechu(i), m_TrPr);
            }

            // grantly a prospechove odmeny
            vfr.SaveStringExtraItems();

            // ulozim TypProspechu do DB
            vr.p_typprospech = nTypProspechu;
        }

        // vznikne z upraveneho (5.4.2005) SetVysvedcenieEntry
        public bool SetVysvedcenieEntry(MainDataSet.VysvedcenieRow rowVysved, VysvedcenieFullRow vfr, int predmetID, int poradie, string prefixPr, string prefixZnamka, int polrok, xTrPr.PredmetTyp TypID,
                                        bool zapocitatKomisionalnuSkusku, TriedaPredmet m_TrPr, Dictionary <string, int> zmenaTypuZnamky)
        {
            // Without the cached 2009 registration flag, positions are limited to 1..24 and
            // anything outside shows an error box.
            if (!MainForm.m_reg2009cached) {
                if (poradie < 1 || poradie > 24)
                {
                    evberaMessageBox.Show("Chyba, poradie predmetov", "welnoZo - Chybové hlásenie", MessageBoxIcon.Error);
                    return false;
                }
            }

            int studentID = rowVysved.StudentID;
            int yearID = rowVysved.YearID;

            MainDataSet.ZnamkyRow rowZnamky = m_Form.GetDataSet().Znamky.FindByPredmetIDStudentIDYearID(predmetID, studentID, yearID);
            // A grade counts only if the cell is non-null, non-empty and not "x" in either case;
            // otherwise nothing is written.
            if (rowZnamky != null && rowZnamky["V" + polrok] != DBNull.Value && rowZnamky["V" + polrok].ToString() != "" && rowZnamky["V" + polrok].ToString().ToLower() != "x")
            {
                MainDataSet.StudentPredmetRow spr = m_Form.GetDataSet().StudentPredmet.FindByPredmetIDStudentIDUcitelIDYearID(predmetID, studentID, Const.STUDENT_PREDMET_NEMA, yearID);
                if (spr != null)
                {
                    // A StudentPredmet row with p_uci_sa null or 0 means the student does not take
                    // the subject, so the grade is ignored even if present.
                    if (spr.Isp_uci_saNull() || spr.p_uci_sa == 0)
                    {
                        return false;
                    }
                }

                string sTyp = "";
                if (polrok == 1)
                    sTyp = "Typ1";
                if (polrok == 2)
                    sTyp = "Typ2";

                // An empty type column is filled with the class's type for the subject, or with
                // TypPovinny when no class data is given. The change is also recorded in
                // zmenaTypuZnamky so the caller can save it later.
                if (rowZnamky[sTyp].ToString() == "")
                {
                    // Neexistuje definovany typ predmetu => vlozim povinny
                    xTrPr.PredmetTyp typPredmetu = xTrPr.PredmetTyp.TypPovinny;

                    if (m_TrPr != null)
                    {
                        xTrPr.PredmetTyp typPredmetuTr = m_TrPr.GetPredmetTyp(predmetID);
                        if (typPredmetu != typPredmetuTr)
                            typPredmetu = typPredmetuTr;
                    }

                    rowZnamky[sTyp] = (int) typPredmetu;

                    if (zmenaTypuZnamky != null)
                        zmenaTypuZnamky[predmetID + "#" + studentID + "#" + yearID + "#" + sTyp] = (int) typPredmetu;
                }

                // When the stored type differs from the requested one, it is overwritten only if
                // the class lists the subject with the requested type and no second type. A
                // subject with two types keeps what is stored.
                if (rowZnamky[sTyp].ToString() != ((int)TypID).ToString() && m_TrPr != null)
                {
                    xTrPr.PredmetTyp t;
                    t = m_TrPr.GetPredmetTyp(predmetID);
                    xTrPr.PredmetTyp druhy = m_TrPr.GetPredmetDruhyTyp(predmetID);
                    if (t == TypID && (druhy == xTrPr.PredmetTyp.TypNedefinovany))
                    {
                        rowZnamky[sTyp] = (int)t;
                        if (zmenaTypuZnamky != null)
                            zmenaTypuZnamky[predmetID + "#" + studentID + "#" + yearID + "#" + sTyp] = (int) t;
                    }
                }


                bool bJumpTypUncomplete = false;
                // The stored type text "1", "2" or "3" must match TypPovinny, TypVolitelny or
                // TypNepovinny respectively, otherwise the entry is skipped. Any other stored
                // value does not block the entry.
                if (rowZnamky[sTyp].ToString() == "2" && TypID != xTrPr.PredmetTyp.TypVolitelny)
                    bJumpTypUncomplete = true;
                if (rowZnamky[sTyp].ToString() == "3" && TypID != xTrPr.PredmetTyp.TypNepovinny)
                    bJumpTypUncomplete = true;
                if (rowZnamky[sTyp].ToString() == "1" && TypID != xTrPr.PredmetTyp.TypPovinny)
                    bJumpTypUncomplete = true;

                if (!bJumpTypUncomplete)
                {
                    // 15.11.2005 - kontrola
                    if (prefixPr == "PVolitID" && poradie > 50)
                    {
                        string kontroluje = "";

                        kontroluje = m_Form.m_DataFormat.GetStudentNameFull(m_Form.m_DataManag.GetStudentName(studentID));
                        string s = kontroluje + " má viac voliteľných predmetov ako " + 50 + ".";
                        m_Form.m_UserConsole.Add(s);

                        return false;
                    }

                    if (prefixPr == "VolitID" && poradie > 4)
                    {
                        string kontroluje = "";

                        kontroluje = m_Form.m_DataFormat.GetStudentNameFull(m_Form.m_DataManag.GetStudentName(studentID));
                        string s = kontroluje + " má viac nepovinných predmetov ako " + 4 + ".";
                        m_Form.m_UserConsole.Add(s);

                        return false;
                    }

                    if (poradie > 50)
                    {
                        string kontroluje = "";

                        kontroluje = m_Form.m_DataFormat.GetStudentNameFull(m_Form.m_DataManag.GetStudentName(studentID));
                        string s = kontroluje + " má viac povinných predmetov ako " + 50 + ".";
                        m_Form.m_UserConsole.Add(s);

                        return false;
                    }

                    // A position already holding a different subject is a conflict and is reported
                    // with both subject abbreviations. The same subject at the same position is
                    // accepted, which lets the second half-year reuse the first half-year's slot.
                    object oRowPredmetDB = vfr.GetPredmetID(TypID, poradie);
                    if (oRowPredmetDB != DBNull.Value && ((int)oRowPredmetDB) != predmetID)
                    {
                        string kontroluje = "";

                        kontroluje = m_Form.m_DataFormat.GetStudentNameFullPlusTrieda(m_Form.m_DataManag.GetStudentName(studentID));
                        kontroluje += " má na pozícii " + poradie + " viac ako jeden predmet: ";
                        kontroluje = kontroluje + m_Form.m_DataFormat.GetPredmetSkratka((int) oRowPredmetDB) + " vs. " + m_Form.m_DataFormat.GetPredmetSkratka(predmetID);
                        m_Form.m_UserConsole.Add( kontroluje );

                        return false;
                    }

                    vfr.SetPredmetID(TypID, poradie, predmetID);
                    
                    // The grade text is the first value produced by ZiskajZnamkuAjExtra for the V1
                    // or V2 column.
                    string sZnamka = ZnamkaMesiac.ZiskajZnamkuAjExtra(m_Form, rowZnamky, "V" + polrok).Znamka(0);
                    if (zapocitatKomisionalnuSkusku)
                    {
                        // Only the commission exam with poradie 1 for this subject and half-year
                        // is used. Its grade replaces the regular one when
                        // GetKomisionalnaSkuskaZnamka returns a value.
                        MainDataSet.KomisionalnaSkuskaRow ksr =
                            m_Form.GetDataSet().KomisionalnaSkuska.FindByporadieYearIDStudentIDPredmetIDpolrok(1, yearID, studentID, predmetID, polrok);
                        string sZnamkaKs = DataManag.GetKomisionalnaSkuskaZnamka(ksr);

                        if (sZnamkaKs != null)
                            sZnamka = sZnamkaKs;
                    }

                    vfr.SetZnamka(TypID, poradie, polrok, sZnamka);

                    return true;
                }
                else
                    return false;
            }
            else
                return false;
        }

        /// <summary>
        /// Jednodduchy prototyp, ktory vyberie max znamku z pisomnej, ustnej a praktickej casti.
        /// </summary>
        /// <returns>Ak existuje prepocitana znamka, vracia stringovu reprezentaciu prepocitanej znamky.
        /// Komisionalne skusky maju znamku cislom od 1 do 5. V pripade, ze znamka nie je cislom, vracia null.
        /// </returns>
        public static string GetKomisionalnaSkuskaZnamka(MainDataSet.KomisionalnaSkuskaRow ksr)
        {
            // Returns null when there is no exam row or no positive grade can be found. The
            // overall p_hodnotenie wins when it parses to a positive number. Otherwise the largest
            // positive part grade is used; for example, written 2, oral 3 and practical empty give
            // "3".
            string sMaxZnamka = null;
            if (ksr != null)
            {
                string sZnamka = ksr["p_hodnotenie"].ToString();
                sZnamka = DataFormat.GetZnamkaFromString(sZnamka, null);
                int nZnamka = Tools.StrToInt(sZnamka, 0);

                if (nZnamka > 0)
                {
                    sMaxZnamka = nZnamka.ToString();
                }
                else
                {
                    int nMaxZnamka = 0;
                    foreach (string stlpec in new string[] { "p_pisomna", "p_ustna", "p_prakticka" })
                    {
                        sZnamka = ksr[stlpec].ToString();
                        sZnamka = DataFormat.GetZnamkaFromString(sZnamka, null);
                        if (sZnamka != null && sZnamka != "")
                        {
                            int nZnmk = Tools.StrToInt(sZnamka, 0);
                            if (nZnmk > 0)
                            {
                                if (nMaxZnamka == 0 || nZnmk > nMaxZnamka)
                                {
                                    nMaxZnamka = nZnmk;
                                }
                            }
                        }
                    }

                    // ------------------------------------------------------------
                    if (nMaxZnamka > 0)
                    {
                        sMaxZnamka = nMaxZnamka.ToString();
                    }
                }
            }
            return sMaxZnamka;
        }


        // --------------------------------------------------------------


        public bool PrepocitajVsetkyVysvedcenia(int TriedaID, bool updateConsole, bool zapocitatKomisionalneSkusky)
        {
            // Counts this run in the user-activity statistics before any data is loaded.
            m_Form.m_UserRights.IncrementActivity("n_generovat_vysvedcenia");

            // The connection is closed afterwards only if this call opened it, so a caller's open
            // connection stays open.
            bool bWasOpen = m_Form.m_DataManag.SafeOpenConnection();

            FillTrieda();
            FillStudentWithExtra();
            FillVysvedcenie();
            FillStudentProperty();
            FillZnamky();

            FillStudentPredmet();

            // Commission exams are loaded only when they will be applied, matching the flag passed
            // down to UpdateStudentVysvedcenieFromZnamky.
            if (zapocitatKomisionalneSkusky)
                 FillKomisionalnaSkuska();

            m_Form.m_DataManag.SafeCloseConnection(bWasOpen);


            CymezaZnamkyData.FillData(m_Form, "Znamky", false);

            if (updateConsole)
                m_Form.m_UserConsole.Clear();

            // pokusy counts the students in scope and sets the progress maximum. h0 maps each
            // class ID to a table that counts students per p_rok_dochadzky value, and DBNull is
            // counted as its own key. TriedaID -1 selects every class.
            int pokusy = 0;
            Hashtable h0 = new Hashtable();

            for (int s = 0; s < m_Form.GetDataSet().Student.Count; s++)
            {
                MainDataSet.StudentRow str = (MainDataSet.StudentRow)m_Form.GetDataSet().Student.Rows[s];

                if (str["TriedaID"] != DBNull.Value)
                {
                    int iTriedaID = (int)str["TriedaID"];
                    if (TriedaID == -1 || iTriedaID == TriedaID)
                    {
                        // A missing gender only adds a console warning; the student is still
                        // counted and processed.
                        if (str.Isp_pohlavieNull()) {
                            if( updateConsole )
                                m_Form.m_UserConsole.Add(str, "Žiak nemá zadané pohlavie. Nie je možné vygenerovať prospech.");
                        }

                        pokusy++;

                        if (!h0.ContainsKey(iTriedaID))
                            h0.Add(iTriedaID, new Hashtable());

                        Hashtable h1 = (Hashtable)h0[iTriedaID];

                        object oRokDochadzky = str["p_rok_dochadzky"];

                        if (h1.ContainsKey(oRokDochadzky))
                        {
                            h1[oRokDochadzky] = 1 + (int)h1[oRokDochadzky];
                        }
                        else
                        {
                            h1.Add(oRokDochadzky, 1);
                        }
                    }
                }
            }

            // uprav rok dochadzky v triede, ak vsetci maju iny rok dochadzky, ako trieda
            bool bChangedStudent = false;
            // Only classes whose students all share one p_rok_dochadzky value are considered, and
            // that value must be the int 1. The class row must also have its own p_rok_dochadzky
            // set. In that case the value is cleared on every student of the class. A class whose
            // students all have DBNull is skipped because DBNull is not an int.
            foreach (int iTriedaID in h0.Keys)
            {
                Hashtable h1 = (Hashtable)h0[iTriedaID];
                if (h1.Count == 0)
                    continue;

                if (h1.Count >= 2)
                    continue;

                object oRokDochadzky = null;
                foreach (object o in h1.Keys)
                {
                    oRokDochadzky = o;
                    break;
                }

                if (oRokDochadzky == null)
                    continue;

                if (!(oRokDochadzky is int))
                    continue;

                if ((int)oRokDochadzky != 1)
                    continue;


                MainDataSet.TriedaRow trr = m_Form.GetDataSet().Trieda.FindByTriedaIDYearID(iTriedaID, m_Form.m_CurrentYear);
                if (trr == null)
                    continue;

                if (trr.Isp_rok_dochadzkyNull())
                    continue;

                // omlatime
                DataRow[] sids = m_Form.GetDataSet().Student.Select("TriedaID = " + iTriedaID);
                foreach (MainDataSet.StudentRow sid in sids)
                {
                    sid.Setp_rok_dochadzkyNull();

                    bChangedStudent = true;
                }
                
            }

            // Collects grade-type changes made by SetVysvedcenieEntry for all students in this
            // run. It is applied to freshly loaded Znamky rows after the loop.
            Dictionary<string, int> zmenaTypuZnamky = new Dictionary<string, int>();


            progress p = new progress();

            m_Form.BeginWaitCursor();
            p.Show();
            p.SetMax(pokusy);

            for (int s = 0; s < m_Form.GetDataSet().Student.Count; s++)
            {
                MainDataSet.StudentRow str = m_Form.GetDataSet().Student[s];

                if (!str.IsTriedaIDNull())
                {
                    if (TriedaID == -1 || str.TriedaID == TriedaID)
                    {
                        MainDataSet.TriedaRow tr = m_Form.GetDataSet().Trieda.FindByTriedaIDYearID(Tools.ToInt(str["TriedaID"]), m_Form.m_CurrentYear);

                        if (tr != null)
                        {
                            // Students without a class row, or for whom no subject list can be
                            // built, are skipped. The progress bar advances only for students
                            // actually processed.
                            TriedaPredmet trPr = TriedaPredmet.InitFromStudent(m_Form, str, true);
                            if (trPr != null)
                            {
                                int nTypProspechu = GetTypProspechu(tr);

                                UpdateStudentVysvedcenieFromZnamky(str.StudentID, str.Kopia, trPr, nTypProspechu, zapocitatKomisionalneSkusky, zmenaTypuZnamky);
                                
                                p.MoveNext();
                            }
                        }
                    }
                }
            }

            // Report cards and student properties are always saved. Students are saved only if
            // attendance years were cleared above.
            Update("Vysvedcenie");
            Update("StudentProperty");

            if( bChangedStudent )
                Update("Student");

            if (zmenaTypuZnamky.Count > 0)
            {
                // Znamky is reloaded first. The recorded type values are then reapplied to the
                // fresh rows by parsing each key, and rows no longer found are skipped before
                // saving.
                FillZnamky();

                foreach (string key in zmenaTypuZnamky.Keys)
                {
                    string[] param = key.Split('#');
                    MainDataSet.ZnamkyRow r = m_Form.GetDataSet().Znamky.FindByPredmetIDStudentIDYearID(Tools.StrToInt(param[0], 0), Tools.StrToInt(param[1], 0), Tools.StrToInt(param[2], 0));
                    if (r != null)
                    {
                        r[param[3]] = zmenaTypuZnamky[key];
                    }
                }

                UpdateZnamky();
            }

            p.Close();
            m_Form.EndWaitCursor();

            if( updateConsole)
                m_Form.m_UserConsole.Show();

            // The return value is true on every path that completes.
            return true;
        }

        /// <summary>
        /// Vrati typ prospechu na zaklade triedy tr alebo defaultne
        /// </summary>
        public int GetTypProspechu(MainDataSet.TriedaRow tr)
        {
            // The fallback result type is used when the class has no value of its own and the
            // school type is neither "1" nor "5".
            int nTypProspechu = Const.TypProspechu_2_DoRocnikaGymnAzPaSOS;

            try
            {
                // Any exception while reading the class value, such as a missing column or a
                // failed cast, is swallowed and the school-type default is used instead.
                if (tr != null && tr["p_typprospech"] != DBNull.Value)
                    return (int)tr["p_typprospech"];
            }
            catch { }

            string sSchoolType = m_Form.m_DataManag.GetSchoolType();
            // For school types "1" and "5", the current year decides between the 2008 variant and
            // the older constant, with 2008 and later choosing the 2008 one.
            if (sSchoolType == "1")
            {
                if (m_Form.m_CurrentYear >= 2008)
                    nTypProspechu = Const.TypProspechu_11_2008_DoRocnikaMaturita;
                else
                    nTypProspechu = Const.TypProspechu_1_DoRocnikaMaturita;
            }

            if (sSchoolType == "5")
            {
                if (m_Form.m_CurrentYear >= 2008)
                    nTypProspechu = Const.TypProspechu_15_2008_Zakladna;
                else
                    nTypProspechu = Const.TypProspechu_3_Zakladna;
            }

            return nTypProspechu;
        }

        /// <summary>
        /// Both overloads forward to the three-argument GetAskValue, filling every omitted flag
        /// with false.
        /// </summary>
        public string GetAskValue(string sAsk)
        {
            return GetAskValue(sAsk, false, false);
        }

        public string GetAskValue(string sAsk, bool returnNull)
        {
            return GetAskValue(sAsk, returnNull, false);
        }


	}
}
