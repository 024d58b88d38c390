/*
 * Decides how one grade cell may be shown and edited, returning a TypZakazu that the grade
 * column's Paint and Edit act on. Checks run in a fixed order and the first match wins: special
 * non-subject columns, field of study, the subject not being taken, behaviour missing for the
 * study type, the teacher's own assignment, class rights, event ownership, a half-year type
 * mismatch, main and compulsory subjects, and then the student's main subject. POVOLENE is
 * returned when nothing applies. Column names carry the subject, an optional subtype after '_' and
 * an optional event ID after '#'.
 */
using System;
using System.Windows.Forms;
using MainTools;
namespace agenda2
{
    public partial class ZnamkyDataGrid : ZnamkyKruzkyCommon
    {
        /// <summary>
        /// Forbidden kinds and NESMIEM_VIDIET block editing and change how the cell is painted.
        /// READONLY blocks editing only, while PODOZRIVE and HLAVNY_PREDMET remain editable.
        /// </summary>
        public enum TypZakazu
        {
            POVOLENE = 0,
            ZAKAZANE,
            READONLY,
            PODOZRIVE,
            NESMIEM_VIDIET,
            HLAVNY_PREDMET,
            ZAKAZANE_ODBOR,
            ZAKAZANE_STUDENT,
            SPRAVANIE_NEMA,
        }

        #region policka zakazane
        /// <summary>
        /// StudentID and Kopia identify the row, and OdborID is the row's field of study (null,
        /// DBNull or a non-int means none). stlpec is the grid column name and is cut down while it
        /// is parsed.
        /// </summary>
        public TypZakazu jeZakazanePolicko(int StudentID, int Kopia, object OdborID, string stlpec)
        {
            if (stlpec == "StudentPor" || stlpec == "StudentName")
                return TypZakazu.POVOLENE;

            int predmetID = SelectedPredmet;
            int iUdalostID = 0;
            UserRights.ReadEditFlag rif;

            //specialne stlpce
            if (predmetID == -1)
            {
                // With no subject selected the grid shows all subjects, so the subject must come
                // from the column name. An empty name is allowed.
                if (stlpec == null || stlpec.Length == 0)
                    return TypZakazu.POVOLENE;
                if (!Char.IsDigit(stlpec[0]))
                {
                    // The interest-group and report-note columns follow class rights, and the
                    // absence columns follow the rights for the behaviour subject. Read without
                    // write gives READONLY, and no read right gives NESMIEM_VIDIET. Other
                    // non-digit names fall through, parse to -1 below and return POVOLENE.
                    if (stlpec == "p_zaujmovkruzok" || stlpec == "p_vysvedeniedolozka")
                    {
                        rif = m_Form.m_UserRights.GetRightZnamkyTrieda(SelectedTrieda);
                        if (UserRights.IsRead(rif))
                        {
                            if (UserRights.IsWrite(rif))
                                return TypZakazu.POVOLENE;
                            else
                                return TypZakazu.READONLY;
                        }
                        else
                            return TypZakazu.NESMIEM_VIDIET;
                    }
                    else if (stlpec == "p_ospravedlnene" || stlpec == "p_neospravedlnene"
                        || stlpec == "p_ospravedlnene_prax" || stlpec == "p_neospravedlnene_prax"
                        || stlpec == "p_ospravedlnene_teoria" || stlpec == "p_neospravedlnene_teoria")
                    {
                        rif = m_Form.m_UserRights.GetRightZnamkyTriedaPredmet(SelectedTrieda, Const.PREDMET_SPRAVANIE_ID);
                        if (UserRights.IsRead(rif))
                        {
                            if (UserRights.IsWrite(rif))
                                return TypZakazu.POVOLENE;
                            else
                                return TypZakazu.READONLY;
                        }
                        else
                            return TypZakazu.NESMIEM_VIDIET;
                    }
                }
            }

            int iDelimSharp = stlpec.IndexOf('#');
            // Strips a "#digits" event suffix: "12_3#45" sets iUdalostID to 45 and stlpec to
            // "12_3". A '#' without digits leaves the ID at 0, and a '#' at position 0 is left in
            // place.
            if (iDelimSharp > 0)
            {
                int iDelimSharpSave = iDelimSharp;
                for (++iDelimSharp; iDelimSharp < stlpec.Length; ++iDelimSharp)
                    if (!Char.IsDigit(stlpec, iDelimSharp))
                        break;
                if (iDelimSharp > iDelimSharpSave + 1)
                    iUdalostID = Tools.StrToInt(stlpec.Substring(iDelimSharpSave + 1, iDelimSharp - iDelimSharpSave - 1), 0);
                // vymazat za #, zebo vodkazuje nato cislo predmetu
                stlpec = stlpec.Substring(0, iDelimSharpSave);
            }

            int iPredmetPodTypID = 0;
            // In the all-subjects view, "12_3" yields subtype 3 and subject 12, and a non-numeric
            // subject part ends the checks with POVOLENE. With a subject selected, the subtype
            // comes from the selection instead.
            if (predmetID == -1)
            {
                int iDelim = stlpec.IndexOf('_');
                if (iDelim > 0)
                {
                    iPredmetPodTypID = Tools.StrToInt(stlpec.Substring(iDelim + 1), 0);
                    stlpec = stlpec.Substring(0, iDelim);
                }
                predmetID = Tools.StrToInt(stlpec, -1);
                if (predmetID == -1)
                    return TypZakazu.POVOLENE;
            }
            else
                iPredmetPodTypID = (int)SelectedPredmetTyp;

            // A positive int field of study that does not include the subject forbids the cell.
            if (OdborID != System.DBNull.Value && OdborID != null && OdborID is int && (int)OdborID > 0 && !MaPredmetOdbor(predmetID, (int)OdborID))
                return TypZakazu.ZAKAZANE_ODBOR;

            // A StudentPredmet row under the STUDENT_PREDMET_NEMA marker with p_uci_sa null or 0
            // marks the subject as not taken by the student.
            MainDataSet.StudentPredmetRow studpredRow = m_Form.GetDataSet().StudentPredmet.FindByPredmetIDStudentIDUcitelIDYearID(predmetID, StudentID, Const.STUDENT_PREDMET_NEMA, m_Form.m_CurrentYear);
            if (studpredRow != null)
                if (studpredRow.Isp_uci_saNull() || studpredRow.p_uci_sa == 0)
                    return TypZakazu.ZAKAZANE_STUDENT;

            // Subject 1 is checked against the student's study type for the current half-year,
            // using the same "StudentID#Kopia" key that Paint uses.
            if (predmetID == 1 && m_studentKopia2typProspechu != null && m_studentKopia2typProspechu.ContainsKey(StudentID.ToString() + "#" + Kopia.ToString()))
            {
                TypProspechuZiakRok typProspechu = m_studentKopia2typProspechu[StudentID.ToString() + "#" + Kopia.ToString()];
                int typRoka = typProspechu.GetTypProspechu(GetPolrok());
                if (!MaTypProspechuSpravanie(typRoka))
                    return TypZakazu.SPRAVANIE_NEMA;
            }
            int iLogUserID = m_Form.m_UserRights.GetUserID();
            // If the logged-in teacher has an assignment row for this student and subject with
            // p_uci_sa unset or 0, the cell is read-only when the teacher has read rights and
            // hidden when not.
            if (iLogUserID != -1)
            {
                studpredRow = m_Form.GetDataSet().StudentPredmet.FindByPredmetIDStudentIDUcitelIDYearID(predmetID, StudentID, iLogUserID, m_Form.m_CurrentYear);
                if (studpredRow != null)
                {
                    if (studpredRow.Isp_uci_saNull() || studpredRow.p_uci_sa == 0)
                    {
                        rif = m_Form.m_UserRights.GetRightZnamkyTriedaPredmet(SelectedTrieda, predmetID);
                        if (UserRights.IsRead(rif))
                            return TypZakazu.READONLY;
                        else
                            return TypZakazu.NESMIEM_VIDIET;
                    }
                }
            }

            // Read without write on the class and subject gives READONLY. Any other rights fall
            // through to the checks below.
            rif = m_Form.m_UserRights.GetRightZnamkyTriedaPredmet(SelectedTrieda, predmetID);
            if (UserRights.IsRead(rif) && !UserRights.IsWrite(rif))
                return TypZakazu.READONLY;

            if (iUdalostID != 0)
            {
                MainDataSet.ZnamkyUdalostRow z = m_Form.GetDataSet().ZnamkyUdalost.FindByUdalostID(iUdalostID);
                // Event cells made by another teacher are read-only. An event id missing from the
                // table skips both checks.
                if (z != null && !z.IsUcitelIDNull() && z.UcitelID > 0 && m_Form.m_UserRights.GetUserID() != z.UcitelID)
                    return TypZakazu.READONLY;
                // When m_ezd is set and ExistujeZnamkyUdalost is true for the event, the cell is
                // read-only as well.
                if (z != null && m_ezd != null && m_ezd.ExistujeZnamkyUdalost(z.UdalostID))
                    return TypZakazu.READONLY;
            }

            // In the report-card view, a cell with a subtype is PODOZRIVE when the stored Typ
            // column of the current half-year (for example Typ2 for polrok 2) is set and differs
            // from that subtype. DBNull or a missing grade row passes.
            if (IsPohladVysvedcenie() && iPredmetPodTypID != 0)
            {
                MainDataSet.ZnamkyRow znamkyRow = m_Form.GetDataSet().Znamky.FindByPredmetIDStudentIDYearID(predmetID, StudentID, m_Form.m_CurrentYear);
                if (znamkyRow != null)
                {
                    int polrok = GetPolrok();
                    if ((znamkyRow["Typ"+polrok] != System.DBNull.Value) && (((int)znamkyRow["Typ" + polrok]) != iPredmetPodTypID))
                        return TypZakazu.PODOZRIVE;
                }
            }

            // Main and compulsory placeholder subjects are resolved per student, and a result of 0
            // means there is no real subject, so the cell is forbidden. Otherwise the compulsory
            // one goes on to the main-subject check.
            if (predmetID == Const.PREDMET_HLAVNY_ID || predmetID == Const.PREDMET_OBLIGATNY_ID)
            {
                int predmetIDRealny = RedirectPredmetID(predmetID, StudentID, m_Form.m_CurrentYear, Kopia);
                if (predmetIDRealny == 0)
                    return TypZakazu.ZAKAZANE;
                if (predmetID == Const.PREDMET_HLAVNY_ID)
                    return TypZakazu.HLAVNY_PREDMET;
            }

            // The student's main subject is cached per "StudentID#Kopia". The first call fills the
            // cache and compares the value at once, like every later call.
            if (m_studentHlavnyPredmet != null)
            {
                string key = StudentID + "#" + Kopia;
                if (!m_studentHlavnyPredmet.ContainsKey(key))
                {
                    MainDataSet.StudentExtraRow extraRow = m_Form.GetDataSet().StudentExtra.FindByStudentIDYearIDKopia(StudentID, m_Form.m_CurrentYear, Kopia);
                    int hP = 0;
                    // A missing StudentExtra row or an unset p_hlavny_predmet is cached as 0, so
                    // the lookup is not repeated for that key.
                    if (extraRow != null && !extraRow.Isp_hlavny_predmetNull())
                        hP = extraRow.p_hlavny_predmet;
                    m_studentHlavnyPredmet[key] = hP;
                    if (hP == predmetID)
                        return TypZakazu.HLAVNY_PREDMET;
                }
                else
                {
                    if ((int)m_studentHlavnyPredmet[key] == predmetID)
                        return TypZakazu.HLAVNY_PREDMET;
                }
            }

            return TypZakazu.POVOLENE;
        }
        #endregion

        /// <summary>
        /// bol pouzity v tomto stlpci viac ako jedna udalost
        /// </summary>
        private bool ExistujeUdalostSingleColumn()
        {
            return ZnamkyDataGridStlpecUdalost.ExistujeUdalostSingleColumn(m_udalosti);
        }

        private bool ExistujeUdalostZaradena()
        {
            // Both helpers pass this grid's event list to the static checks on
            // ZnamkyDataGridStlpecUdalost.
            return ZnamkyDataGridStlpecUdalost.ExistujeUdalostZaradena(m_udalosti);
        }
    }
}
